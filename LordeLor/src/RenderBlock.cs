/*
 * Block-level container whose view is a BlockLayout built from this renderer itself. It exposes
 * its alignment and its horizontal spacing, which is zero by default, alongside the inherited
 * children.
 */
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal class RenderBlock : MultipleContentRenderer
    {
        public override Display Display => Display.Block;

        public BlockAlign Align { get; }

        public int HorizontalSpacing { get; }


        public RenderBlock(XNode node, RendererCallback callback, BlockAlign align, int horizontalSpacing = 0)
            : base(node, callback)
        {
            Align = align;
            HorizontalSpacing = horizontalSpacing;
        }


        protected override View CreateView()
        {
            return new BlockLayout(this);
        }
    }
}
