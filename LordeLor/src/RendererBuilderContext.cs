/*
 * Holds the alignment, font and IsInPre flag in effect while renderers are built. A new context
 * starts from left alignment and a black, plain, small system font, with IsInPre false. The copy
 * constructor starts a nested context from another's values, and later property assignments on it
 * leave the source unchanged.
 */
using Xamarin.Forms;

namespace LordeLor
{
    internal class RendererBuilderContext
    {
        public BlockAlign Align { get; set; }
        public MesiaFont Font { get; set; }
        public bool IsInPre { get; set; }


        private static readonly BlockAlign DefaultAlign = BlockAlign.Left;
        private static readonly Color DefaultFontColor = Color.Black;
        private static readonly MesiaFont DefaultFont = new MesiaFont
        {
            Color = DefaultFontColor,
            FontFace = FontFace.System,
            FontStyle = FontStyle.Plain,
            FontSize = FontSize.Small
        };
        private static readonly Color DefaultBackgroundColor = Color.White;


        public RendererBuilderContext()
        {
            Align = DefaultAlign;
            Font = DefaultFont;
            IsInPre = false;
        }
        public RendererBuilderContext(RendererBuilderContext copyFrom)
        {
            Align = copyFrom.Align;
            Font = copyFrom.Font;
            IsInPre = copyFrom.IsInPre;
        }
    }
}
