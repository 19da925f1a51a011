// Stand-in for the Android host: namespaces that the parts import with `using` but take no type from. Each holds
// one empty type of that namespace so that the using resolves.
namespace Android.Service.Carrier { public abstract partial class CarrierService : Android.App.Service { } }
namespace Java.Text { public partial class SimpleDateFormat : Java.Lang.Object { } }
namespace Android.Nfc { public sealed partial class NfcAdapter : Java.Lang.Object { } }
namespace Android.Nfc.Tech { public sealed partial class NfcF : Java.Lang.Object { } }
namespace Java.Security { public abstract partial class MessageDigest : Java.Lang.Object { } }
namespace Android.Graphics.Drawables.Shapes { public abstract partial class Shape : Java.Lang.Object { } }
namespace Android.Graphics { public abstract partial class ColorSpace : Java.Lang.Object { } }
