/*
 * Wraps its single child's view in a ScrollView with the given background color and 8-unit
 * padding, so content taller than the available space can scroll.
 */
using Xamarin.Forms;
using System.Xml.Linq;

namespace LordeLor
{
    internal class RenderBody : ContentRenderer
    {
        public override Display Display => Display.Block;

        public Color BackgroundColor { get; }


        public RenderBody(XNode node, RendererCallback callback, Color backgroundColor)
            : base(node, callback)
        {
            BackgroundColor = backgroundColor;
        }

        protected override View CreateView()
        {
            var view = new ScrollView
            {
                BackgroundColor = BackgroundColor,
                Content = Content.View,
                Padding = 8
            };

            return view;
        }
    }
}
