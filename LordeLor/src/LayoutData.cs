/*
 * Bundles a renderer, the view it created and that view's measured size request.
 */
using Xamarin.Forms;

namespace LordeLor
{
    class LayoutData
    {
        public Renderer Renderer { get; set; }
        public View View { get; set; }
        public SizeRequest SizeRequest { get; set; }
    }
}
