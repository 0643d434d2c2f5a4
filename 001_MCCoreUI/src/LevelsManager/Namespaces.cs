// Namespaces of the maker's libraries that the levels manager's files import and use nothing from.
namespace MCCoreBase.Framework { }
namespace MCCoreBase.Services.Common { }
namespace MCCoreBase.Services.Selection { }
namespace MCCoreBase.ViewModels.Blocks.Add { }
namespace MCCoreBase.ViewModels.Common.Measure { }
namespace MCCoreBase.ViewModels.PropEditor { }
namespace MCCore.ViewModels.Levels { }
