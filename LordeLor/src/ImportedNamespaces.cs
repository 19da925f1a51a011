// Namespaces that files import and that hold nothing they use.
namespace MesiaXMesiaCommon { }
namespace LanneTia.Utilities { }
namespace LanneTia.Controls { }
namespace LanneTia.Security { }
