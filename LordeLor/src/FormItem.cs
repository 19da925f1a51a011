/*
 * Abstract base shared by every form item: it keeps the source XML element and field name, and
 * leaves parameter output, reset and element matching to subclasses.
 */
using System;
using System.Xml.Linq;

namespace LordeLor
{
    internal abstract class FormItem
    {
        // フォームを構成するフォーム要素へのリファレンス
        public XElement Element { get; }
        // フォーム要素の name アトリビュート
        public string Name { get; }
        // フォーム項目の値
        public abstract System.Collections.Generic.IEnumerable<FormParameter> Parameters();

        public FormItem(XElement element, string name)
        {
            Element = element;
            Name = name;
        }

        public abstract void Reset();

        public abstract bool IsMatch(XElement element);

        /// <summary>
        /// Leaf items return themselves or null; containers override this to search their children.
        /// </summary>
        public virtual FormItem Find(Func<FormItem, bool> predicate) => predicate(this) ? this : null;
    }
}
