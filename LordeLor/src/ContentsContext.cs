/*
 * Holds the URI of the current contents, a URL resolver built from that URI, and the variable set
 * that can be carried into the next context.
 */
using System;

namespace LordeLor
{
    public class ContentsContext
    {
        public Uri Uri { get; }
        public URLResolver URLResolver { get; }
        public VariableSet VariableSet { get; set; } = new VariableSet();

        public ContentsContext(Uri uri)
        {
            Uri = uri;
            URLResolver = new URLResolver(uri);
        }

        public ContentsContext NextContext(Uri uri, bool inherit)
        {
            var context = new ContentsContext(uri);
            // Without inherit, the new context keeps the VariableSet created by its own property
            // initializer.
            if (inherit)
            {
                context.VariableSet = VariableSet;
            }
            return context;
        }
    }
}
