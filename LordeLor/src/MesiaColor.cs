/*
 * Turns Mesia color strings into Xamarin.Forms colors. Named colors are looked up in a fixed table
 * of hex values, and any other string is handed to Color.FromHex. The static fields expose the
 * named colors ready-made.
 */
using Xamarin.Forms;
using System.Collections.Generic;

namespace LordeLor
{
    // 色
    internal static class MesiaColor
    {
        /// <summary>
        /// The table must stay declared above the color fields, because static initializers run in
        /// textual order and those fields call ColorFromColorString. Lookups use the default
        /// case-sensitive comparer, so "Red" is not found and goes to Color.FromHex as it stands.
        /// </summary>
        static readonly Dictionary<string, string> ColorNameTable = new Dictionary<string, string>
        {
            { "black", "#000000" },
            { "gray", "#808080" },
            { "maroon", "#800000" },
            { "purple", "#800080" },
            { "green", "#008000" },
            { "olive", "#808000" },
            { "navy", "#000080" },
            { "teal", "#008080" },
            { "silver", "#C0C0C0" },
            { "white", "#FFFFFF" },
            { "red", "#FF0000" },
            { "fuchsia", "#FF00FF" },
            { "magenta", "#FF00FF" },
            { "lime", "#00FF00" },
            { "yellow", "#FFFF00" },
            { "blue", "#0000FF" },
            { "aqua", "#00FFFF" },
            { "cyan", "#00FFFF" },
        };

        public static Color? ColorFromColorString(string colorString)
        {
            // A null string gives null, not a color.
            if (colorString == null) return null;

            if (ColorNameTable.ContainsKey(colorString))
            {
                string hexColorString = ColorNameTable[colorString];
                return Color.FromHex(hexColorString);
            }
            else
                return Color.FromHex(colorString);
        }

        // 黒
        public static Color Black = ColorFromColorString("black").Value;
        // グレー
        public static Color Gray = ColorFromColorString("gray").Value;
        // 栗色
        public static Color Maroon = ColorFromColorString("maroon").Value;
        // 紫
        public static Color Purple = ColorFromColorString("purple").Value;
        // 緑
        public static Color Green = ColorFromColorString("green").Value;
        // オリーブ
        public static Color Olive = ColorFromColorString("olive").Value;
        // 紺
        public static Color Navy = ColorFromColorString("navy").Value;
        // 青緑
        public static Color Teal = ColorFromColorString("teal").Value;
        // 銀
        public static Color Silver = ColorFromColorString("silver").Value;
        // 白
        public static Color White = ColorFromColorString("white").Value;
        // 赤
        public static Color Red = ColorFromColorString("red").Value;
        // 赤紫
        public static Color Fuchsia = ColorFromColorString("fuchsia").Value;
        /// <summary>
        /// Shares its hex value with Fuchsia, just as Cyan shares its value with Aqua.
        /// </summary>
        public static Color Magenta = ColorFromColorString("magenta").Value;
        // ライム
        public static Color Lime = ColorFromColorString("lime").Value;
        // 黄
        public static Color Yellow = ColorFromColorString("yellow").Value;
        // 青
        public static Color Blue = ColorFromColorString("blue").Value;
        // 水色
        public static Color Aqua = ColorFromColorString("aqua").Value;
        public static Color Cyan = ColorFromColorString("cyan").Value;
    }
}
