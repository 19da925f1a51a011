/*
 * Holds one parsed form: its source element, name, method, action, inherit flag and its items. It
 * fans parameter collection, reset and item search out to those items in their stored order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LordeLor
{
    internal class Form
    {
        public XElement Element { get; }
        public string Name { get; }
        public FormMethod Method { get; }
        public string Action { get; }
        public bool Inherit { get; }
        public IList<FormItem> FormItems => formItems;
        private readonly List<FormItem> formItems = new List<FormItem>();

        public Form(XElement element, string name, FormMethod method, string action, bool inherit, IEnumerable<FormItem> formItems)
        {
            Element = element;
            Name = name;
            Method = method;
            Action = action;
            Inherit = inherit;
            // Copies the given items into a private list, so later changes to the source sequence
            // do not affect the form.
            this.formItems.AddRange(formItems);
        }

        public IEnumerable<FormParameter> Parameters()
        {
            // Concatenates each item's parameters, following the order of the items.
            return FormItems.SelectMany(item => item.Parameters());
        }

        public void Reset()
        {
            FormItems.ForEach(x => x.Reset());
        }

        public FormItem FindFormItem(Func<FormItem, bool> predicate)
        {
            foreach (var formItem in FormItems)
            {
                // Delegates the match to each item's own Find and returns the first non-null
                // result.
                var item = formItem.Find(predicate);
                if (item != null)
                    return item;
            }
            return null;
        }
    }
}
