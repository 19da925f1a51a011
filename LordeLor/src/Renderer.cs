/*
 * Base of the renderer tree: each renderer keeps its source XML node and shared callback, links to
 * its siblings and builds its Xamarin.Forms view on demand. InitializeView stores the result of
 * CreateView in View, and GatherWhere collects matching renderers. Container subclasses extend
 * both to recurse into their children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xamarin.Forms;


namespace LordeLor
{
    /// <summary>
    /// DOMからViewへの描画操作をするクラス.
    /// </summary>
    internal abstract class Renderer
    {
        public abstract Display Display { get; }

        /// <summary>
        /// Viewを生成する.
        /// </summary>
        protected abstract View CreateView();

        public XNode Node { get; }
        public RendererCallback Callback { get; }
        public Renderer PreviousSibling { get; set; }
        public Renderer NextSibling { get; set; }
        public View View { get; set; }


        public Renderer(XNode node, RendererCallback callback)
        {
            Node = node;
            Callback = callback;
        }

        /// <summary>
        /// CreateView()から生成したViewを、自身のViewプロパティに設定する.
        /// </summary>
        public virtual void InitializeView()
        {
            View = CreateView();
        }

        /// <summary>
        /// 条件により、自身のオブジェクトと子要素を集める
        /// </summary>
        public virtual IEnumerable<Renderer> GatherWhere(Func<Renderer, bool> predicate)
        {
            // A leaf returns itself alone when the predicate holds, otherwise an empty sequence.
            return predicate.Invoke(this) ? new[] { this } : Enumerable.Empty<Renderer>();
        }
    }
}
