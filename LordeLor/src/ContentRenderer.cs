/*
 * Base for renderers wrapping a single child renderer in Content. Content must be assigned before
 * InitializeView or GatherWhere is called, since both recurse into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal abstract class ContentRenderer : Renderer
    {
        public Renderer Content { get; set; }


        protected ContentRenderer(XNode node, RendererCallback callback)
            : base(node, callback)
        {
        }

        public override IEnumerable<Renderer> GatherWhere(Func<Renderer, bool> predicate)
        {
            return base.GatherWhere(predicate).Concat(Content.GatherWhere(predicate));
        }

        public override void InitializeView()
        {
            // The child view is built first so the subclass CreateView can place Content.View.
            Content.InitializeView();
            base.InitializeView();
        }
    }
}
