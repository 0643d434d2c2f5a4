// Namespaces of the maker's libraries that files of this part import and use nothing from.
namespace ManagedUI.MyDorriria { }
namespace ManagedUI.Shared { }
namespace CNCSoftware.Controls { }
namespace CNCSoftware.Controls.Commands { }
namespace QuameFen.MVVM { }
namespace QuameFen.Controls { }
namespace BridaNixBase.ViewModels { }
namespace MCCoreBase.ViewModels { }
namespace CNCSoftware.Controls.Commands { }
