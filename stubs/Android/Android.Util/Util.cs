// Stand-in for the Android host: android.util (attribute sets read from layout XML, display metrics of a
// 360x640 dp phone at density 3, sizes, units, Base64).
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/AttributeSet", DoNotGenerateAcw = true)]
	public partial interface IAttributeSet : IJavaObject
	{
		/// <summary>The attribute of that name (any namespace prefix), or null.</summary>
		string GetAttributeValue (string namespaceUri, string name);
	}

	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public partial class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 3;
		public float ScaledDensity { get; set; } = 3;
		public int WidthPixels { get; set; } = 1080;
	}

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	[Register ("android/util/TypedValue", DoNotGenerateAcw = true)]
	public partial class TypedValue : Java.Lang.Object
	{
		/// <summary>
		/// Pt, In and Mm come back unscaled here, unlike Android, which scales them by the
		/// display's xdpi (1/72 inch, 1 inch and 1/25.4 inch).
		/// </summary>
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch {
			ComplexUnitType.Dip => value * metrics.Density,
			ComplexUnitType.Sp => value * metrics.ScaledDensity,
			_ => value,
		};

		public static float DeriveDimension (ComplexUnitType unit, float px, DisplayMetrics metrics)
			=> px / ApplyDimension (unit, 1, metrics);
	}

	[Register ("android/util/Size", DoNotGenerateAcw = true)]
	public sealed partial class Size : Java.Lang.Object
	{
		public Size (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }
	}

	[Flags]
	public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8 }

	public static partial class Base64
	{
		public static string EncodeToString (byte [] input, Base64Flags flags)
		{
			var s = Convert.ToBase64String (input);
			if (flags.HasFlag (Base64Flags.UrlSafe))
				s = s.Replace ('+', '-').Replace ('/', '_');
			if (flags.HasFlag (Base64Flags.NoPadding))
				s = s.TrimEnd ('=');
			if (!flags.HasFlag (Base64Flags.NoWrap)) {
				var sb = new System.Text.StringBuilder ();
				for (int i = 0; i < s.Length; i += 76)
					sb.Append (s, i, Math.Min (76, s.Length - i)).Append (flags.HasFlag (Base64Flags.Crlf) ? "\r\n" : "\n");
				s = sb.ToString ();
			}
			return s;
		}

	}

	[Register ("android/util/AndroidRuntimeException", DoNotGenerateAcw = true)]
	public partial class AndroidRuntimeException : Java.Lang.RuntimeException
	{
		public AndroidRuntimeException (string message) : base (message) { }
	}
}
