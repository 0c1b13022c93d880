// Namespaces that the scripts import and that hold nothing they use here.
namespace mc.main { }
namespace CEvent { }
namespace ilruntime.Logic.Module.Card { }
namespace EPProtocol { }
namespace Stable { }
