// Namespaces that files of this part import and use nothing from.
namespace MCCore.ViewModels.Data { }
