/*
 * Renders an inline Xamarin.Forms Image whose Source is the image source given at construction,
 * with no size, aspect or styling set here.
 */
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal class RenderImage : Renderer
    {
        public override Display Display => Display.Inline;

        private ImageSource ImageSource { get; }
        private string Alt { get; }


        public RenderImage(XNode node, RendererCallback callback, ImageSource imageSource, string alt)
            : base(node, callback)
        {
            ImageSource = imageSource;
            Alt = alt;
        }

        protected override View CreateView()
        {
            var view = new Image
            {
                Source = ImageSource
            };

            return view;
        }
    }
}
