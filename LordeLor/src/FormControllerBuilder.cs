/*
 * Turns an XML document into a FormController by walking its body for form elements and for input
 * and select elements that sit outside any form. Both walks recurse through child elements and, at
 * switch elements, descend only into the nodes that ControlStatementAnalyzer reports as displayed
 * for the current VariableSet. Gathered item elements are grouped by element kind plus name
 * attribute, and each group is sent by its Type to a builder that creates the matching FormItem
 * objects. Initial values and check states come from "ref" attributes resolved through
 * VariableSet, falling back to the markup's own value, checked or selected data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace LordeLor
{
    internal class FormControllerBuilder
    {
        private XDocument Document { get; }
        private VariableSet VariableSet { get; }
        /// <summary>
        /// Built in the constructor from the same VariableSet this builder uses for ref lookups, so
        /// switch branches and initial values agree on one set of variables.
        /// </summary>
        private ControlStatementAnalyzer ControlStatementAnalyzer { get; }

        /// <summary>
        /// Yields a fresh empty sequence on each read; used for group types that produce no items.
        /// </summary>
        private IEnumerable<FormItem> EmptyFormItems => Enumerable.Empty<FormItem>();

        public FormControllerBuilder(XDocument document, VariableSet variableSet)
        {
            Document = document;
            VariableSet = variableSet;
            ControlStatementAnalyzer = new ControlStatementAnalyzer(variableSet);
        }

        public FormController Build()
        {
            // Document.Body() is the root of both walks; forms and the leftover items outside
            // forms are gathered separately from it.
            var (forms, formItems) = BuildBody(Document.Body());
            return new FormController
            {
                Forms = forms,
                RemainingFormItems = formItems
            };
        }

        private (IEnumerable<Form>, IEnumerable<FormItem>) BuildBody(XElement element)
        {
            // BuildForm returns null for a form without an action attribute; those results pass
            // through WhereNotNull before the array is made.
            var forms = GatherForm(element)
                .Select(BuildForm)
                .WhereNotNull()
                .ToArray();

            // GatherFormItems stops at form elements, so this collects only items outside every
            // form, which end up in RemainingFormItems.
            var formItems = CreateFormItemGroups(GatherFormItems(element))
                .SelectMany(BuildFormItemGroup)
                .WhereNotNull()
                .ToArray();

            return (forms, formItems);
        }

        /// <summary>
        /// Returns null when the action attribute is missing; method defaults to Get and inherit to
        /// false when absent or not parsed.
        /// </summary>
        private Form BuildForm(XElement element)
        {
            var action = element.AttributeAsString("action");
            var name = element.AttributeAsString("name");
            var method = element.AttributeAsFormMethod("method") ?? FormMethod.Get;
            var inherit = element.AttributeAsBool("inherit") ?? false;

            if (action == null)
                return null;

            // Walks the form's children rather than the form element itself, because
            // GatherFormItems returns nothing for a form element and would yield no items if given
            // it.
            var itemElements = element.Elements().SelectMany(GatherFormItems);
            // Left lazy; the Form constructor receives an unevaluated sequence, so the walk and
            // item creation run when it is enumerated.
            var formItems = CreateFormItemGroups(itemElements)
                .SelectMany(BuildFormItemGroup)
                .WhereNotNull();

            var form = new Form(element, name, method, action, inherit, formItems);

            return form;
        }

        /// <summary>
        /// Dispatches on the group's type; reset inputs and any type not listed produce no items,
        /// so they never reach the controller.
        /// </summary>
        private IEnumerable<FormItem> BuildFormItemGroup(FormItemElementGroup group)
        {
            switch(group.Type)
            {
                case FormItemType.InputText:
                    return BuildInputTextGroup(group);
                case FormItemType.InputPassword:
                    return BuildInputPasswordGroup(group);
                case FormItemType.InputCheckBox:
                    return BuildInputCheckBoxGroup(group);
                case FormItemType.InputRadio:
                    return BuildInputRadioGroup(group);
                case FormItemType.InputSubmit:
                    return BuildInputSubmitGroup(group);
                case FormItemType.InputReset:
                    return EmptyFormItems;
                case FormItemType.InputHidden:
                    return BuildInputHiddenGroup(group);
                case FormItemType.InputDate:
                    return BuildInputDateGroup(group);
                case FormItemType.InputTime:
                    return BuildInputTimeGroup(group);
                case FormItemType.InputDateTime:
                    return BuildInputDateTimeGroup(group);
                case FormItemType.InputYearMonth:
                    return BuildInputYearMonthGroup(group);

                case FormItemType.SelectSingle:
                    return BuildSelectSingleGroup(group);
                case FormItemType.SelectMultiple:
                    return BuildSelectMultipleGroup(group);
                case FormItemType.SelectCheckBox:
                    return BuildSelectCheckBoxGroup(group);
                case FormItemType.SelectRadio:
                    return BuildSelectRadioGroup(group);

                default:
                    return EmptyFormItems;
            }
        }

        /// <summary>
        /// Returns a form element as is without descending, so a form nested inside another form is
        /// not collected as a separate form.
        /// </summary>
        private IEnumerable<XElement> GatherForm(XElement element)
        {
            switch(element.GetMesiaElementName())
            {
                case MesiaElementName.Form:
                    return new[] { element };
                case MesiaElementName.Switch:
                    // Only element nodes among the displayed switch nodes are followed; text and
                    // other node kinds are dropped before the recursive call.
                    return ControlStatementAnalyzer.GetDisplayNodesFromSwitchElement(element)
                        .Where(node => node.NodeType == XmlNodeType.Element)
                        .SelectMany(node => GatherForm(node as XElement));
            }

            return element.Elements().SelectMany(GatherForm);
        }

        /// <summary>
        /// Collects input and select elements in document order, skipping whole form subtrees and
        /// hidden switch branches.
        /// </summary>
        private IEnumerable<XElement> GatherFormItems(XElement element)
        {
            switch(element.GetMesiaElementName())
            {
                case MesiaElementName.Input:
                case MesiaElementName.Select:
                    return new[] { element };

                case MesiaElementName.Form:
                    return Enumerable.Empty<XElement>();

                case MesiaElementName.Switch:
                    return ControlStatementAnalyzer.GetDisplayNodesFromSwitchElement(element)
                        .Where(node => node.NodeType == XmlNodeType.Element)
                        .SelectMany(node => GatherFormItems(node as XElement));
            }

            return element.Elements().SelectMany(GatherFormItems);
        }

        /// <summary>
        /// Groups by element kind and name attribute, with a missing name treated as "", so every
        /// unnamed input shares one group and an input and a select with the same name stay apart.
        /// The Where filter guarantees that GetMesiaElementName has a value before .Value is read
        /// in the key.
        /// </summary>
        private IEnumerable<FormItemElementGroup> CreateFormItemGroups(IEnumerable<XElement> elements)
        {
            return elements
                .Where(e => e.Is(MesiaElementName.Input) || e.Is(MesiaElementName.Select))
                .GroupBy(e => new FormItemElementGroup.Key(e.GetMesiaElementName().Value, e.AttributeAsString("name", "")))
                .Select(group => new FormItemElementGroup(group))
                .ToArray();
        }

        private IEnumerable<FormItem> BuildInputTextGroup(FormItemElementGroup group)
        {
            var name = group.Name;

            return group
                .Elements
                .Select(element => {
                    var value = element.AttributeAsString("value", "");

                    var formItem = new TextFormItem(element, name, value);
                    return formItem;
                })
                .ToArray();
        }

        /// <summary>
        /// Password inputs are built as TextFormItem, the same as text inputs, with a missing value
        /// read as "".
        /// </summary>
        private IEnumerable<FormItem> BuildInputPasswordGroup(FormItemElementGroup group)
        {
            var name = group.Name;

            return group
                .Elements
                .Select(element => {
                    var value = element.AttributeAsString("value", "");

                    var formItem = new TextFormItem(element, name, value);
                    return formItem;
                })
                .ToArray();
        }

        /// <summary>
        /// Produces one CheckBoxGroupFormItem that holds a CheckBoxFormItem per input in the group,
        /// with a null element because the group spans several inputs.
        /// </summary>
        private IEnumerable<FormItem> BuildInputCheckBoxGroup(FormItemElementGroup group)
        {
            var refValues = RefValues(group);
            // selectedIndexes is a lazy query, so each Contains call below evaluates it again
            // against the group's elements.
            var selectedIndexes = SelectedIndexesForCheckBox(refValues, group.Elements);

            var formItems = group
                .Elements
                .Select((element, index) => {
                    // No default is given, so a checkbox without a value attribute gets whatever
                    // AttributeAsString returns for a missing attribute.
                    var value = element.AttributeAsString("value");
                    var @checked = selectedIndexes.Contains(index);

                    return new CheckBoxFormItem(element, group.Name, value, @checked);
                })
                .ToArray();

            var groupItem = new CheckBoxGroupFormItem(null, group.Name, formItems);

            return new FormItem[] { groupItem };
        }

        /// <summary>
        /// At most one radio in the group is checked: the one at the index picked by
        /// SelectedIndexForRadio, or none if that index is -1.
        /// </summary>
        private IEnumerable<FormItem> BuildInputRadioGroup(FormItemElementGroup group)
        {
            var refValue = RefValue(group);
            var selectedIndex = SelectedIndexForRadio(refValue, group.Elements);

            var formItems = group
                .Elements
                .Select((element, index) => {
                    var value = element.AttributeAsString("value");
                    var @checked = selectedIndex == index;

                    return new RadioButtonFormItem(element, group.Name, value, @checked);
                })
                .ToArray();

            var groupItem = new RadioButtonGroupFormItem(null, group.Name, formItems);

            return new FormItem[] { groupItem };
        }

        private IEnumerable<FormItem> BuildInputSubmitGroup(FormItemElementGroup group)
        {
            var name = group.Name;

            return group
                .Elements
                .Select(element => {
                    var value = element.AttributeAsString("value", "");

                    var formItem = new SubmitFormItem(element, name, value);
                    return formItem;
                })
                .ToArray();
        }

        private IEnumerable<FormItem> BuildInputHiddenGroup(FormItemElementGroup group)
        {
            var name = group.Name;

            return group
                .Elements
                .Select(element => {
                    var value = element.AttributeAsString("value", "");

                    var formItem = new HiddenFormItem(element, name, value);
                    return formItem;
                })
                .ToArray();
        }

        /// <summary>
        /// Each date starts from the value attribute or today, then is raised to min and lowered to
        /// max. max is applied second, so if min is later than max, the result is max.
        /// </summary>
        private IEnumerable<FormItem> BuildInputDateGroup(FormItemElementGroup group)
        {
            var name = group.Name;

            return group
                .Elements
                .Select(element => {
                    var value = element.AttributeAsDateTime("value") ?? DateTime.Today;
                    var min = element.AttributeAsDateTime("min");
                    var max = element.AttributeAsDateTime("max");

                    if (min.HasValue && min.Value > value)
                        value = min.Value;

                    if (max.HasValue && max.Value < value)
                        value = max.Value;

                    var formItem = new DateFormItem(element, name, value);
                    return formItem;
                })
                .ToArray();
        }

        private IEnumerable<FormItem> BuildInputTimeGroup(FormItemElementGroup group)
        {
            var name = group.Name;

            return group
                .Elements
                .Select(element => {
                    // A missing time becomes TimeSpan.Zero before clamping; with min 09:00 and no
                    // value, the result is 09:00.
                    var value = element.AttributeAsTimeSpan("value") ?? TimeSpan.Zero;
                    var min = element.AttributeAsTimeSpan("min");
                    var max = element.AttributeAsTimeSpan("max");

                    if (min.HasValue && min.Value > value)
                        value = min.Value;

                    if (max.HasValue && max.Value < value)
                        value = max.Value;

                    var formItem = new TimeFormItem(element, name, value);
                    return formItem;
                })
                .ToArray();
        }

        private IEnumerable<FormItem> BuildInputDateTimeGroup(FormItemElementGroup group)
        {
            var name = group.Name;

            return group
                .Elements
                .Select(element => {
                    var value = element.AttributeAsDateTime("value") ?? DateTime.Today;
                    var min = element.AttributeAsDateTime("min");
                    var max = element.AttributeAsDateTime("max");

                    if (min.HasValue && min.Value > value)
                        value = min.Value;

                    if (max.HasValue && max.Value < value)
                        value = max.Value;

                    // The clamped DateTime's time of day is passed separately alongside the full
                    // value.
                    var time = value.TimeOfDay;

                    var formItem = new DateTimeFormItem(element, name, value, time);
                    return formItem;
                })
                .ToArray();
        }

        private IEnumerable<FormItem> BuildInputYearMonthGroup(FormItemElementGroup group)
        {
            var name = group.Name;

            return group
                .Elements
                .Select(element => {
                    // Same clamping as dates; only the resulting DateTime goes to
                    // YearMonthFormItem, which decides what part it keeps.
                    var value = element.AttributeAsDateTime("value") ?? DateTime.Today;
                    var min = element.AttributeAsDateTime("min");
                    var max = element.AttributeAsDateTime("max");

                    if (min.HasValue && min.Value > value)
                        value = min.Value;

                    if (max.HasValue && max.Value < value)
                        value = max.Value;

                    var formItem = new YearMonthFormItem(element, name, value);
                    return formItem;
                })
                .ToArray();
        }

        /// <summary>
        /// With a ref value, returns the index of the first radio whose value matches it exactly,
        /// or -1 when none match, even if some radio has checked="checked". Example: values x, y, z
        /// and ref value "y" give 1. Without a ref value, returns the first radio whose checked
        /// attribute equals "checked", or -1.
        /// </summary>
        private int SelectedIndexForRadio(string refValue, IEnumerable<XElement> radioElements)
        {
            var values = radioElements.Select(element => element.AttributeAsString("value"));

            if (refValue != null)
            {
                var index = values.ToList().IndexOf(refValue);
                return index;
            }
            else
            {
                var index = radioElements.ToList().FindIndex(element => element.AttributeAsString("checked") == "checked");
                return index;
            }
        }

        /// <summary>
        /// Returns the indexes of every checkbox whose value is among the resolved ref values when
        /// any exist; otherwise the indexes whose checked attribute is exactly "checked". Example:
        /// values a, b, c with ref values b and c give 1 and 2.
        /// </summary>
        private IEnumerable<int> SelectedIndexesForCheckBox(IEnumerable<string> refValues, IEnumerable<XElement> checkBoxElements)
        {
            // values is built here but the branches below repeat the selection on their own.
            var values = checkBoxElements.Select(element => element.AttributeAsString("value"));

            IEnumerable<int> indexes;
            if (refValues.Any())
            {
                indexes = checkBoxElements
                    .Select(element => element.AttributeAsString("value"))
                    .Select((value, index) => new { index, value })
                    .Where(x => refValues.Contains(x.value))
                    .Select(x => x.index);
            }
            else
            {
                indexes = checkBoxElements
                    .Select(element => element.AttributeAsString("checked") == "checked")
                    .Select((@checked, index) => new { index, @checked })
                    .Where(x => x.@checked == true)
                    .Select(x => x.index);
            }

            return indexes;
        }

        /// <summary>
        /// Builds one SingleDropDownFormItem per select element in the group, all sharing the
        /// group's single ref value. The result is not materialized, so each enumeration recreates
        /// the items and re-reads the options.
        /// </summary>
        private IEnumerable<FormItem> BuildSelectSingleGroup(FormItemElementGroup group)
        {
            var refValue = RefValue(group);

            var formItems = group
                .Elements
                .Select(element => {
                    var options = element.Elements("option")
                        .Select(Option.From);

                    var values = options
                        .Select(option => option.Value);

                    var selectedIndex = SelectedIndexForSingleSelection(refValue, options);
                    // When nothing matches or nothing is marked selected, the first option is
                    // used, so a single drop-down always has a selection, unlike radio buttons.
                    if (selectedIndex < 0)
                        selectedIndex = 0;

                    return new SingleDropDownFormItem(element, group.Name, values, selectedIndex);
                });

            return formItems;
        }

        /// <summary>
        /// Each select element in the group becomes one MultipleDropDownFormItem whose selected
        /// indexes come from the shared ref values or from the options' own selected state.
        /// </summary>
        private IEnumerable<FormItem> BuildSelectMultipleGroup(FormItemElementGroup group)
        {
            var refValues = RefValues(group);

            var formItems = group
                .Elements
                .Select(element => {
                    var options = element.Elements("option")
                        .Select(Option.From);

                    var values = options
                        .Select(option => option.Value);

                    var selectedIndexes = SelectedIndexesForMultipleSelection(refValues, options);

                    return new MultipleDropDownFormItem(element, group.Name, values, selectedIndexes);
                });

            return formItems;
        }

        /// <summary>
        /// Spreads the options of every select element in the group into one flat list of
        /// checkboxes, each tied to its option element. Indexes restart at 0 for each select,
        /// because SelectedIndexesForMultipleSelection runs per element.
        /// </summary>
        private IEnumerable<FormItem> BuildSelectCheckBoxGroup(FormItemElementGroup group)
        {
            var refValues = RefValues(group);

            var formItems = group
                .Elements
                .SelectMany(element => {
                    var options = element.Elements("option")
                        .Select(Option.From);

                    var selectedIndexes = SelectedIndexesForMultipleSelection(refValues, options);

                    return options
                        .Select((option, index) => {
                            var @checked = selectedIndexes.Contains(index);

                            return new CheckBoxFormItem(option.Element, group.Name, option.Value, @checked);
                        });
                });

            // The group item keeps the group's first element, unlike the input checkbox group,
            // which passes null.
            var groupItem = new CheckBoxGroupFormItem(group.FirstElemnet, group.Name, formItems);

            return new FormItem[] { groupItem };
        }

        /// <summary>
        /// Each select's options become radio buttons under one RadioButtonGroupFormItem. An
        /// unmatched index of -1 leaves that select's options all unchecked, since no option index
        /// equals -1.
        /// </summary>
        private IEnumerable<FormItem> BuildSelectRadioGroup(FormItemElementGroup group)
        {
            var refValue = RefValue(group);

            var formItems = group
                .Elements
                .SelectMany(element => {
                    var options = element.Elements("option")
                        .Select(Option.From);

                    var selectedIndex = SelectedIndexForSingleSelection(refValue, options);

                    return options
                        .Select((option, index) => {
                            var @checked = selectedIndex == index;

                            return new RadioButtonFormItem(option.Element, group.Name, option.Value, @checked);
                        });
                });

            var groupItem = new RadioButtonGroupFormItem(group.FirstElemnet, group.Name, formItems);

            return new FormItem[] { groupItem };
        }

        /// <summary>
        /// A ref value takes priority: the first option whose value equals it wins, or -1. Without
        /// a ref value, the first option marked Selected wins, or -1.
        /// </summary>
        private int SelectedIndexForSingleSelection(string refValue, IEnumerable<Option> options)
        {
            var values = options.Select(option => option.Value);

            if (refValue != null)
            {
                var index = values.ToList().IndexOf(refValue);
                return index;
            }
            else
            {
                var index = options.ToList().FindIndex(option => option.Selected);
                return index;
            }
        }

        /// <summary>
        /// A non-empty ref value list replaces the options' Selected flags entirely; an option is
        /// chosen only if its value appears among the ref values.
        /// </summary>
        private IEnumerable<int> SelectedIndexesForMultipleSelection(IEnumerable<string> refValues, IEnumerable<Option> options)
        {
            IEnumerable<int> indexes;
            if (refValues.Any())
            {
                indexes = options
                    .Select((option, index) => new { index, option })
                    .Where(x => refValues.Contains(x.option.Value))
                    .Select(x => x.index);
            }
            else
            {
                indexes = options
                    .Select((option, index) => new { index, option.Selected })
                    .Where(x => x.Selected == true)
                    .Select(x => x.index);
            }

            return indexes;
        }

        /// <summary>
        /// Uses only the first element in the group that has a ref attribute. If that variable's
        /// lookup gives null, FirstOrDefault returns null and later refs in the group are not
        /// tried.
        /// </summary>
        private string RefValue(FormItemElementGroup group)
        {
            return group.Elements
                .Select(e => e.AttributeAsString("ref"))
                .WhereNotNull()
                .Select(@ref => VariableSet.GetOrDefault(@ref))
                .FirstOrDefault();
        }

        /// <summary>
        /// Takes the first ref attribute found in the group and splits it on single spaces, so "a
        /// b" looks up variables a and b. Names that resolve to null are dropped, and with no ref
        /// attribute the result is empty, which makes callers fall back to checked or selected
        /// markup.
        /// </summary>
        private IEnumerable<string> RefValues(FormItemElementGroup group)
        {
            var refs = group.Elements
                .Select(e => e.AttributeAsString("ref"))
                .WhereNotNull()
                .FirstOrDefault();

            var values = refs == null ? Enumerable.Empty<string>()
                                      : refs.Split(' ')
                                            .Select(token => VariableSet.GetOrDefault(token))
                                            .WhereNotNull();

            return values;
        }
    }
}
