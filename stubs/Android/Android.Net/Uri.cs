// Stand-in for the Android host: android.net.Uri over System.Uri.
namespace Android.Net
{
	[Android.Runtime.Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public partial class Uri : Java.Lang.Object
	{
		readonly string text;
		Uri (string text) => this.text = text;

		public static Uri Parse (string uriString) => new Uri (uriString);
		/// <summary>
		/// Android leaves ! * ' ( ) as they are, but this escapes them.
		/// </summary>
		public static string Encode (string s) => System.Uri.EscapeDataString (s ?? "");

		System.Uri Parsed => System.Uri.TryCreate (text, UriKind.Absolute, out var u) ? u : null;
		public string Scheme => Parsed?.Scheme ?? (text.Contains (':') ? text.Substring (0, text.IndexOf (':')) : null);
		public string Host => Parsed?.Host;
		public string Path => Parsed?.AbsolutePath;
		public override string ToString () => text;
	}
}
