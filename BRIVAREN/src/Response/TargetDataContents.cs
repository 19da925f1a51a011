using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BRIVAREN.Response
{
    /// <summary>
    /// One element of a TargetDataContents reply. The indexer gives the first child of that name,
    /// or null when there is none.
    /// </summary>
    public class TargetDataContents
    {
        public XElement Element { get; }

        public TargetDataContents(XElement element)
        {
            Element = element;
        }

        public TargetDataContents this[string name]
        {
            get
            {
                var child = Element.Element(name);
                return child == null ? null : new TargetDataContents(child);
            }
        }

        public string Text => Element.Value;

        /// <summary>
        /// Every child of that name in document order, or null when there is none.
        /// </summary>
        public List<TargetDataContents> ChildContentsList(string name)
        {
            var list = Element.Elements(name).Select(x => new TargetDataContents(x)).ToList();
            return list.Count == 0 ? null : list;
        }

        public string ScreenID => this["CM_ScreenID"]?.Text;

        public string BaseVariable => this["baseVariable"]?.Text;
    }
}
