// Stand-in for the Android host: android.graphics. Colours are real ARGB values; bitmaps keep their size and
// the bytes they were decoded from; drawing does nothing (there is no screen).
using Android.Runtime;

namespace Android.Graphics
{
	public partial struct Color
	{
		readonly int argb;
		public Color (int argb) => this.argb = argb;
		public Color (byte r, byte g, byte b) : this (r, g, b, 255) { }
		public Color (byte r, byte g, byte b, byte a) => argb = a << 24 | r << 16 | g << 8 | b;
		public Color (int r, int g, int b) : this ((byte) r, (byte) g, (byte) b) { }

		public byte A => (byte) (argb >> 24);
		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;
		public int ToArgb () => argb;

		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));
		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color Transparent => new Color (0);
		public static Color Red => new Color (unchecked ((int) 0xFFFF0000));
		public static Color Gray => new Color (unchecked ((int) 0xFF888888));

		public static Color Argb (int alpha, int red, int green, int blue) => new Color ((byte) red, (byte) green, (byte) blue, (byte) alpha);
		public static Color Rgb (int red, int green, int blue) => Argb (255, red, green, blue);

		/// <summary>"#RRGGBB" or "#AARRGGBB" (and the short #RGB / #ARGB forms of resources).</summary>
		public static Color ParseColor (string colorString)
		{
			// Android's ParseColor needs the '#' with six or eight digits and also knows colour
			// names such as "red". Here a name throws, while short forms and a missing '#' are
			// accepted.
			var s = colorString?.Trim ().TrimStart ('#') ?? throw new Java.Lang.IllegalArgumentException ("Unknown color");
			if (s.Length == 3 || s.Length == 4)
				s = string.Concat (s.Select (c => new string (c, 2)));
			if (s.Length == 6)
				s = "FF" + s;
			if (s.Length != 8 || !uint.TryParse (s, System.Globalization.NumberStyles.HexNumber, null, out var v))
				throw new Java.Lang.IllegalArgumentException ("Unknown color");
			return new Color (unchecked ((int) v));
		}

		public static implicit operator int (Color c) => c.argb;
		public override string ToString () => "#" + argb.ToString ("X8");
	}

	[Flags]
	public enum PaintFlags { AntiAlias = 1, UnderlineText = 8, StrikeThruText = 16, FakeBoldText = 32 }

	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public partial class Paint : Java.Lang.Object
	{
		public Paint () { }
		public Paint (PaintFlags flags) => Flags = flags;
		public PaintFlags Flags { get; set; }
		public Color Color { get; set; }
		public float TextSize { get; set; } = 12;
		public Xfermode Xfermode { get; private set; }
		public Xfermode SetXfermode (Xfermode xfermode) => Xfermode = xfermode;

		/// <summary>An estimate: half the text size for a narrow character, the text size for a wide one.</summary>
		public float MeasureText (string text) => (text ?? "").Sum (c => c < 0x100 || (c >= 0xFF61 && c <= 0xFF9F) ? TextSize / 2 : TextSize);

	}

	[Register ("android/text/TextPaint", DoNotGenerateAcw = true)]
	public partial class TextPaint : Paint { }

	[Register ("android/graphics/Xfermode", DoNotGenerateAcw = true)]
	public partial class Xfermode : Java.Lang.Object { }

	[Register ("android/graphics/PorterDuffXfermode", DoNotGenerateAcw = true)]
	public partial class PorterDuffXfermode : Xfermode
	{
		public PorterDuffXfermode (PorterDuff.Mode mode) => Mode = mode;
		public PorterDuff.Mode Mode { get; }
	}

	[Register ("android/graphics/PorterDuff", DoNotGenerateAcw = true)]
	public partial class PorterDuff : Java.Lang.Object
	{
		public enum Mode { Clear = 0, Src = 1, Dst = 2, SrcOver = 3, SrcIn = 5, SrcAtop = 9, Multiply = 13 }
	}

	[Register ("android/graphics/ColorFilter", DoNotGenerateAcw = true)]
	public partial class ColorFilter : Java.Lang.Object { }

	[Register ("android/graphics/Point", DoNotGenerateAcw = true)]
	public partial class Point : Java.Lang.Object
	{
		public Point () { }
		public Point (int x, int y)
		{
			X = x;
			Y = y;
		}

		public int X { get; set; }
		public int Y { get; set; }
	}

	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public partial class Rect : Java.Lang.Object
	{
		public Rect () { }
		public Rect (int left, int top, int right, int bottom) => Set (left, top, right, bottom);

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width () => Right - Left;
		public int Height () => Bottom - Top;

		public void Set (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	[Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
	public partial class Canvas : Java.Lang.Object
	{
		public Canvas () { }
		public Canvas (Bitmap bitmap)
		{
			Width = bitmap.Width;
			Height = bitmap.Height;
		}

		public int Width { get; }
		public int Height { get; }
		public void DrawRect (Rect r, Paint paint) { }
		public void DrawRect (float left, float top, float right, float bottom, Paint paint) { }
		public void DrawRoundRect (float left, float top, float right, float bottom, float rx, float ry, Paint paint) { }
	}

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed partial class Bitmap : Java.Lang.Object
	{
		internal Bitmap (int width, int height, byte [] data)
		{
			Width = width;
			Height = height;
			Data = data;
		}

		public int Width { get; }
		public int Height { get; }
		/// <summary>The encoded bytes the bitmap was decoded from.</summary>
		internal byte [] Data { get; }
		public bool IsRecycled { get; private set; }
		public void Recycle () => IsRecycled = true;

		/// <summary>
		/// Only the size changes here: the bytes stay those of the source, so Compress writes the
		/// unscaled image, where Android scales the pixels.
		/// </summary>
		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap (dstWidth, dstHeight, src.Data);

		/// <summary>Writes the bytes the bitmap came from (no re-encoding here).</summary>
		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			stream.Write (Data, 0, Data.Length);
			return true;
		}


		public sealed partial class CompressFormat : Java.Lang.Object
		{
			CompressFormat () { }
			public static CompressFormat Jpeg { get; } = new CompressFormat ();
		}
	}

	public static partial class BitmapFactory
	{
		/// <summary>Reads the size from a PNG or JPEG header; null for bytes that are no image.</summary>
		public static Bitmap DecodeByteArray (byte [] data, int offset, int length)
		{
			var d = data.Skip (offset).Take (length).ToArray ();
			// Formats other than PNG and JPEG give null here, where Android also decodes others
			// such as GIF, WebP and BMP.
			if (d.Length > 24 && d [0] == 0x89 && d [1] == 'P' && d [2] == 'N' && d [3] == 'G')
				return new Bitmap (d [16] << 24 | d [17] << 16 | d [18] << 8 | d [19], d [20] << 24 | d [21] << 16 | d [22] << 8 | d [23], d);
			if (d.Length > 4 && d [0] == 0xFF && d [1] == 0xD8) {
				for (int i = 2; i + 8 < d.Length;) {
					if (d [i] != 0xFF) { i++; continue; }
					int marker = d [i + 1];
					int len = d [i + 2] << 8 | d [i + 3];
					if (marker >= 0xC0 && marker <= 0xC3)
						return new Bitmap (d [i + 7] << 8 | d [i + 8], d [i + 5] << 8 | d [i + 6], d);
					i += 2 + len;
				}
				// A JPEG with no frame header found gives a 0 by 0 bitmap here, where Android
				// returns null for data it cannot decode.
				return new Bitmap (0, 0, d);
			}
			return null;
		}

		public static Task<Bitmap> DecodeByteArrayAsync (byte [] data, int offset, int length) => Task.FromResult (DecodeByteArray (data, offset, length));
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public partial class Drawable : Java.Lang.Object
	{
		/// <summary>The resource it was loaded from ("drawable/name"), if any.</summary>
		public string ResourceName { get; internal set; }
		/// <summary>
		/// Android's default bounds are empty (all zero), while here a new drawable starts at 72 by
		/// 72.
		/// </summary>
		public Rect Bounds { get; set; } = new Rect (0, 0, 72, 72);
		public void SetColorFilter (Color color, PorterDuff.Mode mode) { }
	}

	[Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
	public partial class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color) => Color = color;
		public Color Color { get; set; }
	}

	[Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
	public partial class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Android.Content.Res.Resources res, Bitmap bitmap)
		{
			Bitmap = bitmap;
			Bounds = new Rect (0, 0, bitmap?.Width ?? 0, bitmap?.Height ?? 0);
		}

		public Bitmap Bitmap { get; }
	}
}
