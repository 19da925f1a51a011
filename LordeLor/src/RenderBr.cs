/*
 * Renders an invisible, zero-width box as tall as the Tiny font size, so it takes height but no
 * width in the inline flow.
 */
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    /// <summary>
    /// 改行描画用.
    /// </summary>
    internal class RenderBr : Renderer
    {
        public override Display Display => Display.Inline;

        public RenderBr(XNode node, RendererCallback callback)
            : base(node, callback)
        {
        }

        protected override View CreateView()
        {
            var view = new BoxView
            {
                WidthRequest = 0,
                HeightRequest = FontSize.Tiny.RawSize(),
                BackgroundColor = Color.Transparent
            };

            return view;
        }
    }
}
