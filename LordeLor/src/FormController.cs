/*
 * Looks up forms and form items for XML elements. Items that sit inside a form are reached through
 * that form's object, matched by element reference. Items with no form ancestor live in
 * RemainingFormItems. Forms and RemainingFormItems must be assigned before any lookup is made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LordeLor
{
    internal class FormController : IFormController
    {
        public IEnumerable<Form> Forms { get; set; }
        public IEnumerable<FormItem> RemainingFormItems { get; set; }
        public IEnumerable<RadioGroup> RemainingRadioGroup { get; set; }

        public IEnumerable<FormParameter> ParametersByFormElement(XElement formElement)
        {
            Form form = formElement == null ? null : FindForm(formElement);
            // A null element, or an element that matches no known form, falls back to the
            // parameters of the items outside any form.
            return form?.Parameters() ?? RemainingParameters();
        }

        public IEnumerable<FormParameter> RemainingParameters()
        {
            return RemainingFormItems.SelectMany(item => item.Parameters());
        }

        public void ResetRemainingFormItems()
        {
            RemainingFormItems.ForEach(item => item.Reset());
        }

        public Form FindForm(XElement element)
        {
            if (element == null)
                return null;
            // Compares XElement references, so only the exact element object that was used to
            // build the form will match.
            return Forms.FirstOrDefault(f => f.Element == element);
        }

        public Form FindBelongingForm(FormItem formItem)
        {
            if (formItem == null)
                return null;

            // Takes the nearest form ancestor. If there is none, FindForm receives null and
            // returns null.
            var formElement = formItem.Element.Ancestor(MesiaElementName.Form);
            return FindForm(formElement);
        }

        public FormItem FindFormItem(XElement element)
        {
            var name = element.AttributeAsString("name");
            var formElement = element.Ancestor(MesiaElementName.Form);
            if (formElement == null)
            {
                // An element outside every form can only match one of the remaining items.
                return RemainingFormItems.FirstOrDefault(formItem => formItem.IsMatch(element));
            }
            else
            {
                var form = FindForm(formElement);
                // Yields null when the ancestor form element is not among the known forms.
                return form?.FindFormItem(formItem => formItem.IsMatch(element));
            }
        }

        public FormItem FindFormItem(Func<FormItem, bool> predicate)
        {
            // Remaining items are matched directly with the predicate, while each form's items go
            // through FindFormItem, which uses the items' own Find.
            var item = RemainingFormItems.FirstOrDefault(predicate);
            if (item != null)
                return item;
            foreach (var form in Forms)
            {
                var formItem = form.FindFormItem(predicate);
                if (formItem != null)
                    return formItem;
            }
            return null;
        }
    }
}
