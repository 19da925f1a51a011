/*
 * A form submission. FormElement picks the fields FormController supplies, Method becomes an HTTP
 * method, and Action is the target URL. WithParams are sent before the form fields, and Inherit
 * also copies the form fields into variables.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace LordeLor
{
    class SubmitAction : IMesiaAction
    {
        public SubmitAction(XElement formElement, SubmitMethod method, string action, IEnumerable<WithParam> withParams, bool inherit)
        {
            FormElement = formElement;
            Method = method;
            Action = action;
            WithParams = withParams;
            Inherit = inherit;
        }

        public XElement FormElement { get; }

        public SubmitMethod Method { get; }

        public string Action { get; }

        public IEnumerable<WithParam> WithParams { get; }

        public bool Inherit { get; }
    }
}
