/*
 * XML navigation helpers for the documents the program loads as XDocument. The XDocument
 * extensions test the root element against MesiaElementName and find fixed parts of an html-shaped
 * page by absolute XPath: head, body, soft keys, title and a baseVariable input. The XElement
 * extensions cover recursive collection, first-match ancestor and descendant lookup, and typed
 * attribute reads that return null instead of throwing.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;

using Xamarin.Forms;
using Plugin.InputKit.Shared.Controls;

namespace LordeLor
{
    internal static class XDocumentExtensions
    {
        public static bool IsScreenDescription(this XDocument instance) =>
            instance.Root.Is(MesiaElementName.Html);

        public static bool IsScriptDescription(this XDocument instance) =>
            instance.Root.Is(MesiaElementName.Script) ||
            instance.Root.Is(MesiaElementName.Operation);

        /// <summary>
        /// XPathSelectElement returns the first match or null. The paths carry no namespace prefix,
        /// so they only match elements with no namespace.
        /// </summary>
        public static XElement Head(this XDocument instance) =>
            (instance.XPathSelectElement("/html/head"));

        public static XElement Body(this XDocument instance) =>
            (instance.XPathSelectElement("/html/body"));

        /// <summary>
        /// The soft key is chosen by an exact match on the type attribute, "SOFT1" here and "SOFT2"
        /// below.
        /// </summary>
        public static XElement Soft1Key(this XDocument instance) =>
            (instance.XPathSelectElement("/html/head/key[@type='SOFT1']"));

        public static XElement Soft2Key(this XDocument instance) =>
            (instance.XPathSelectElement("/html/head/key[@type='SOFT2']"));

        /// <summary>
        /// XPathEvaluate returns a node-set as an IEnumerable of nodes here. A missing input or
        /// value attribute ends in null through FirstOrDefault.
        /// </summary>
        public static string BaseVariable(this XDocument instance) =>
            (instance.XPathEvaluate("/html/body/input[@name=\"baseVariable\"]/@value") as IEnumerable)?.Cast<XAttribute>()?.FirstOrDefault()?.Value;

        /// <summary>
        /// Only the first text node is read. An empty title element has no text node and gives
        /// null.
        /// </summary>
        public static string Title(this XDocument instance) =>
            (instance.XPathEvaluate("/html/head/title/text()") as IEnumerable)?.Cast<XText>()?.FirstOrDefault()?.Value;

        /// <summary>
        /// Descendants excludes the root itself, and the first form in document order with that
        /// name wins.
        /// </summary>
        public static XElement FindFormElement(this XDocument instance, string formName) =>
            instance.Root.Descendant(element => element.Is(MesiaElementName.Form) && element.AttributeAsString("name") == formName);  //第一候補
    }

    internal static class XElementCommonExtensions
    {
        public static IEnumerable<XElement> GatherElementsByName(this XElement instance, XName name) =>
            instance.GatherElementsWhere((child) => child.Name == name);

        /// <summary>
        /// Builds the list in pre-order: the element first, then each child's results from left to
        /// right. ignoreChild stops descent below an element, but that element can still match. A
        /// null ignoreChild descends everywhere.
        /// </summary>
        public static IEnumerable<XElement> GatherElementsWhere(this XElement instance, Func<XElement, bool> predicate, Func<XElement, bool> ignoreChild = null)
        {
            var results = new List<XElement>();

            if (predicate(instance)) results.Add(instance);

            if (ignoreChild?.Invoke(instance) != true)
            {
                instance.Elements().SelectMany((child) => child.GatherElementsWhere(predicate, ignoreChild))
                        .ForEach((element) => results.Add(element));
            }

            return results;
        }

        /// <summary>
        /// Ancestors runs from nearest to farthest and excludes the element itself, so this returns
        /// the closest match.
        /// </summary>
        public static XElement Ancestor(this XElement instance, XName name) => instance.Ancestors(name).FirstOrDefault();

        public static XElement Ancestor(this XElement instance, Func<XElement, bool> predicate) => instance.Ancestors().FirstOrDefault(predicate);

        public static XElement Descendant(this XElement instance, XName name) => instance.Descendants(name).FirstOrDefault();

        public static XElement Descendant(this XElement instance, Func<XElement, bool> predicate) => instance.Descendants().FirstOrDefault(predicate);

        public static string AttributeAsString(this XElement instance, XName name) => instance.Attribute(name)?.Value;

        /// <summary>
        /// The default applies only when the attribute is missing; an empty value "" is returned as
        /// is.
        /// </summary>
        public static string AttributeAsString(this XElement instance, XName name, string defaultValue) => instance.AttributeAsString(name) ?? defaultValue;

        /// <summary>
        /// Missing or unparsable values give null, e.g. "12" gives 12 and "12px" gives null.
        /// </summary>
        public static int? AttributeAsInt(this XElement instance, XName name) =>
            instance.Attribute(name) is XAttribute attr && int.TryParse(attr.Value, out var result) ? result : null;

        /// <summary>
        /// bool.TryParse accepts only "true" or "false" in any case, so "1" gives null.
        /// </summary>
        public static bool? AttributeAsBool(this XElement instance, XName name) =>
            instance.Attribute(name) is XAttribute attr && bool.TryParse(attr.Value, out var result) ? result : null;

        public static DateTime? AttributeAsDateTime(this XElement instance, XName name) =>
            instance.Attribute(name) is XAttribute attr && DateTime.TryParse(attr.Value, out var result) ? result : null;

        public static TimeSpan? AttributeAsTimeSpan(this XElement instance, XName name) =>
            instance.Attribute(name) is XAttribute attr && TimeSpan.TryParse(attr.Value, out var result) ? result : null;
    }
}
