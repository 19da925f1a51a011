/*
 * Base for renderers with an ordered list of child renderers. AddChild appends a child and links
 * it to the previous last child through the sibling properties. View initialization and gathering
 * then recurse over the list in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal abstract class MultipleContentRenderer : Renderer
    {
        public IList<Renderer> Children { get; set; }


        protected MultipleContentRenderer(XNode node, RendererCallback callback)
            : base(node, callback)
        {
            Children = new List<Renderer>();
        }

        public void AddChild(Renderer child)
        {
            // Example: adding A then B sets A.NextSibling to B and B.PreviousSibling to A. The
            // first child gets no previous link.
            var lastOfChildren = Children.LastOrDefault();
            if (lastOfChildren != null)
            {
                lastOfChildren.NextSibling = child;
                child.PreviousSibling = lastOfChildren;
            }
            Children.Add(child);
        }

        public void AddChildren(IEnumerable<Renderer> children)
        {
            foreach (var child in children)
            {
                AddChild(child);
            }
        }

        public override void InitializeView()
        {
            // Children build their views before this renderer, so CreateView can use them.
            Children.ForEach(child => child.InitializeView());
            base.InitializeView();
        }

        public override IEnumerable<Renderer> GatherWhere(Func<Renderer, bool> predicate)
        {
            // Pre-order: this renderer first, then each child's subtree in list order.
            return base.GatherWhere(predicate).Concat(Children.SelectMany(child => child.GatherWhere(predicate)));
        }
    }
}
