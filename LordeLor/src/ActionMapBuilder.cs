/*
 * Collects every element named action in the document, builds its actions, and files them in an
 * ActionMap under that element's name attribute.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace LordeLor
{
    internal class ActionMapBuilder
    {
        public ActionMapBuilder(XDocument document, URLResolver uRLResolver)
        {
            Document = document;
            this.URLResolver = uRLResolver;
        }

        private XDocument Document { get; }
        private URLResolver URLResolver { get; }

        public ActionMap Build()
        {
            var map = new ActionMap();

            var builder = new ActionBuilder(Document, URLResolver);
            // The plain string matches only action elements in no namespace. Nested ones get their
            // own entries too, unnamed ones are skipped, and a repeated name keeps the last.
            foreach (var element in Document.Descendants("action"))
            {
                var name = element.AttributeAsString("name");
                if (name == null) continue;
                IEnumerable<IMesiaAction> actions = builder.Build(element);
                map[name] = actions;
            }

            return map;
        }
    }
}
