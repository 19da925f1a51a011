// Stand-in for the Android host: namespaces that the parts import with `using` but take no type from. Each holds
// one empty type of that namespace so that the using resolves.
namespace Android.Service.Carrier { public abstract partial class CarrierService : Android.App.Service { } }
namespace Java.Text { public partial class SimpleDateFormat : Java.Lang.Object { } }
