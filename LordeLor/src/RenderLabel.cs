/*
 * Renders a text run as an inline Label using the font's color, size, family and attributes, with
 * the text centered vertically within the label's height. It attaches FontSizeConversionEffect
 * like the other text renderers.
 */
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    /// <summary>
    /// ラベル(文字列だけのタグ)のモデル.
    /// </summary>
    internal class RenderLabel : Renderer
    {
        public override Display Display => Display.Inline;

        public string Text { get; }
        public MesiaFont Font { get; }


        public RenderLabel(XNode node, RendererCallback callback, string text, MesiaFont font)
            : base(node, callback)
        {
            Text = text;
            Font = font;
        }

        protected override View CreateView()
        {
            var view = new Label
            {
                Text = Text,
                TextColor = Font.Color,
                FontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                FontAttributes = Font.FontStyle.FontAttributes(),
                VerticalTextAlignment = TextAlignment.Center
            };
            // The same effect the other text controls use, added after the font size is set.
            view.Effects.Add(new FontSizeConversionEffect());

            return view;
        }
    }
}
