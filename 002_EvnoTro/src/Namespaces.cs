// Namespaces the pages import that hold nothing of their own.
namespace EvnoTro.Core { }
namespace EvnoTro.Msgs { }
namespace EvnoTro.Screens { }
namespace EvnoTro.Models.Charge { }
namespace EvnoTro.Models.Setup { }
namespace EvnoTro.Resources.Strings { }
