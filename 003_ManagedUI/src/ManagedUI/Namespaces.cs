// Namespaces of the maker's libraries that files of this part import and use nothing from.
namespace ManagedUI.MyDorriria { }
namespace ManagedUI.Shared { }
namespace CNCSoftware.Controls { }
namespace QuameFen.MVVM { }
namespace MCCoreBase.ViewModels.Shared { }
namespace MCCoreBase.ViewModels.UI { }
