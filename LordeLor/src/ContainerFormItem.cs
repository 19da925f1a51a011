/*
 * Base for form items that own a list of child items, filled once from the constructor argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LordeLor
{
    internal abstract class ContainerFormItem : FormItem
    {
        public IList<FormItem> Children
        {
            get { return children; }
        }
        readonly List<FormItem> children = new List<FormItem>();

        public ContainerFormItem(XElement element, string name, IEnumerable<FormItem> children)
            : base(element, name)
        {
            this.children.AddRange(children);
        }

        public override FormItem Find(Func<FormItem, bool> predicate)
        {
            // Tests the container itself first, then only its direct children; a grandchild is not
            // reached because the children's own Find is not called.
            return predicate(this) ? this : Children.FirstOrDefault(predicate);
        }
    }
}
