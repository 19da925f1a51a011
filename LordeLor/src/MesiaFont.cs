/*
 * Holds the font settings of Mesia text and converts each part to Xamarin.Forms terms. Face
 * becomes a font family per platform, style becomes FontAttributes flags, and size becomes a fixed
 * number.
 */
using Xamarin.Forms;
using System;

namespace LordeLor
{
    // フォント
    class MesiaFont
    {
        public Color Color { get; set; }
        public FontFace FontFace { get; set; }
        public FontStyle FontStyle { get; set; }
        public FontSize FontSize { get; set; }
    }

    static class MesiaFontFaceExtensions
    {
        public static string FontFamily(this FontFace face)
        {
            switch (face)
            {
                case FontFace.System:
                case FontFace.Propotional:
                    // System and Propotional share the platform's default family. Only Monospace
                    // chooses a family of its own.
                    return Font.Default.FontFamily;
                case FontFace.Monospace:
                    // iOS gets Menlo, Android gets the generic monospace family, and any other
                    // platform gets Courier.
                    switch (Device.RuntimePlatform)
                    {
                        case Device.iOS:
                            return "Menlo";
                        case Device.Android:
                            return "monospace";
                        default:
                            return "Courier";
                    }
            }
            // Any face without a case above, such as an integer cast to the enum, throws.
            throw new System.NotImplementedException($"MesiaFontFace.FontFamily({face}) not implemented.");
        }
    }

    static class MesiaFontStyleExtensions
    {
        public static FontAttributes FontAttributes(this FontStyle style)
        {
            switch (style)
            {
                case FontStyle.Plain: return Xamarin.Forms.FontAttributes.None;
                case FontStyle.Bold: return Xamarin.Forms.FontAttributes.Bold;
                case FontStyle.Italic: return Xamarin.Forms.FontAttributes.Italic;
                // Both flags are combined, so BoldItalic sets bold and italic together.
                case FontStyle.BoldItalic: return Xamarin.Forms.FontAttributes.Bold | Xamarin.Forms.FontAttributes.Italic;
            }
            throw new NotImplementedException($"MesiaFontStyle.FontAttributes({style}) not implemented.");
        }
    }

    static class MesiaFontSizeExtensions
    {
        public static double RawSize(this FontSize fontSize)
        {
            switch (fontSize)
            {
                // Fixed values, the same on every platform.
                case FontSize.Large: return 24;
                case FontSize.Medium: return 16;
                case FontSize.Small: return 14;
                case FontSize.Tiny: return 10;
            }
            // As with the other extensions, a size value without a case throws instead of falling
            // back to a default.
            throw new NotImplementedException($"MesiaFontSize.Size({fontSize}) not implemented.");
        }
    }
}
