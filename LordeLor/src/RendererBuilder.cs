/*
 * Turns a parsed markup document into a tree of Renderer objects for Xamarin.Forms display. Build
 * pushes a root context and hands the body to BuildElement, which dispatches on the element name
 * to one of the Build* methods. Container methods recurse through BuildInnerOfElement and
 * BuildNode, so the walk is depth-first in document order. Cascading settings (font, alignment and
 * preformatted mode) live on a stack of RendererBuilderContext objects: a container pushes a
 * derived context, builds its children while that context is on top, and pops it before returning.
 * Actions for cards, anchors and buttons come either from the shared ActionMap, by handler name,
 * or from ActionBuilder reading the element's children.
 */
using MesiaXMesiaCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    /// <summary>
    /// Each instance is bound to the document, callback, resolver, variable set and action map
    /// passed to its constructor, and every renderer it creates receives the same RendererCallback.
    /// </summary>
    internal class RendererBuilder
    {
        /// <summary>
        /// Holds the cascading style state. Every Build* method reads the top entry through
        /// CurrentContext. Container methods pair each Push with a Pop around their child building,
        /// so sibling elements never see a nested element's settings.
        /// </summary>
        Stack<RendererBuilderContext>   ContextStack { get; } = new Stack<RendererBuilderContext>();

        XDocument                       Document { get; }
        RendererCallback                RendererCallback { get; }
        URLResolver                     URLResolver { get; }

        VariableSet                     VariableSet { get; }
        ActionMap                       ActionMap { get; }
        ControlStatementAnalyzer        ControlStatementAnalyzer { get; }
        ActionBuilder                   ActionBuilder { get; }
        /// <summary>
        /// These hold the handler names of the document's two soft keys, and stay null when the
        /// corresponding key element is absent. IsRedundantAnchor compares against them.
        /// </summary>
        string                          Soft1Handler { get; }
        string                          Soft2Handler { get; }

        /// <summary>
        /// Stack.Peek throws when the stack is empty, so no Build* method may run before Build has
        /// pushed the root context.
        /// </summary>
        RendererBuilderContext          CurrentContext { get => ContextStack.Peek(); }

        public RendererBuilder(XDocument document,
                               RendererCallback rendererCallback,
                               URLResolver urlResolver,
                               VariableSet variableSet,
                               ActionMap actionMap)
        {
            Document = document;
            RendererCallback = rendererCallback;
            URLResolver = urlResolver;
            VariableSet = variableSet;
            ActionMap = actionMap;

            // Both helpers are created once and shared by the whole walk. The analyzer receives
            // the same variable set that text, format and input lookups use.
            ControlStatementAnalyzer = new ControlStatementAnalyzer(variableSet);
            ActionBuilder = new ActionBuilder(document, urlResolver);

            // The soft-key handlers are read once here, so that each anchor and button can be
            // checked against them without searching the document again.
            var soft1 = document.Soft1Key();
            if (soft1 != null)
                Soft1Handler = soft1.AttributeAsString("handler");
            var soft2 = document.Soft2Key();
            if (soft2 != null)
                Soft2Handler = soft2.AttributeAsString("handler");

        }

        /// <summary>
        /// Elements that produce nothing return this. Callers flatten their children's results, so
        /// an empty sequence simply vanishes from the parent's child list.
        /// </summary>
        IEnumerable<Renderer>   EmptyRenderers { get => Enumerable.Empty<Renderer>(); }

        /// <summary>
        /// Entry point. It pushes a default root context, from which all nested contexts derive,
        /// then builds the body element. BuildBody returns a single RenderBody, and FirstOrDefault
        /// returns that renderer.
        /// </summary>
        public Renderer Build()
        {
            var context = new RendererBuilderContext();
            ContextStack.Push(context);

            var body = Document.Body();
            return BuildElement(body).FirstOrDefault();
        }

        /// <summary>
        /// Builds each child node in order and flattens the results. ToArray forces the whole
        /// subtree to be built now, while the caller's pushed context is still on top. If the
        /// sequence stayed lazy, it would be enumerated after the caller pops and would read the
        /// wrong CurrentContext.
        /// </summary>
        IEnumerable<Renderer> BuildInnerOfElement(XElement element)
        {
            return element.Nodes().SelectMany(node => BuildNode(node)).ToArray();
        }

        /// <summary>
        /// Only element and text nodes produce renderers. Comments, processing instructions and
        /// other node kinds yield nothing, and so does CDATA, whose NodeType is not Text.
        /// </summary>
        IEnumerable<Renderer> BuildNode(XNode node)
        {
            switch (node.NodeType)
            {
            case XmlNodeType.Element:
                var elmNode = (XElement)node;
                return BuildElement(elmNode);

            case XmlNodeType.Text:
                var textNode = (XText)node;
                return BuildText(textNode);
            }
            return EmptyRenderers;
        }

        /// <summary>
        /// Central dispatch by element name. Variable, Case and Option break out to the empty
        /// result, as do head, title, script and operation. Html and Form add no wrapper of their
        /// own and pass their children's renderers straight up. Names without a case also produce
        /// nothing.
        /// </summary>
        IEnumerable<Renderer> BuildElement(XElement element)
        {
            switch (element.GetMesiaElementName())
            {
            case MesiaElementName.Variable:
            case MesiaElementName.Case:
            case MesiaElementName.Option:
                break;

            case MesiaElementName.Html:
                return BuildInnerOfElement(element);

            case MesiaElementName.Head:
                return EmptyRenderers;

            case MesiaElementName.Title:
                return EmptyRenderers;

            case MesiaElementName.Body:
                return BuildBody(element);

            case MesiaElementName.Script:
                return EmptyRenderers;

            case MesiaElementName.Operation:
                return EmptyRenderers;

            case MesiaElementName.Div:
                return BuildDiv(element);

            case MesiaElementName.H1:
            case MesiaElementName.H2:
            case MesiaElementName.H3:
            case MesiaElementName.H4:
            case MesiaElementName.H5:
            case MesiaElementName.H6:
                return BuildHeading(element);

            case MesiaElementName.P:
                return BuildP(element);

            case MesiaElementName.Br:
                return BuildBr(element);

            case MesiaElementName.Pre:
                return BuildPre(element);

            case MesiaElementName.Format:
                return BuildFormat(element);

            case MesiaElementName.Center:
                return BuildCenter(element);

            case MesiaElementName.Font:
                return BuildFont(element);

            case MesiaElementName.Img:
                return BuildImg(element);

            // The analyzer chooses which child nodes of the switch are displayed, and only those
            // are built, as ordinary nodes. The result stays lazy, but the enclosing
            // BuildInnerOfElement materializes it while the current context is still on top.
            case MesiaElementName.Switch:
                return ControlStatementAnalyzer.GetDisplayNodesFromSwitchElement(element)
                                               .SelectMany(node => BuildNode(node));

            case MesiaElementName.Input:
                return BuildInput(element);

            case MesiaElementName.Select:
                return BuildSelect(element);

            case MesiaElementName.Form:
                return BuildInnerOfElement(element);

            case MesiaElementName.Output:
                return BuildOutput(element);

            case MesiaElementName.A:
                return BuildA(element);

            case MesiaElementName.Anchor:
                return BuildAnchor(element);

            case MesiaElementName.Button:
                return BuildButton(element);

            case MesiaElementName.AnchorGroup:
                return BuildAnchorGroup(element);

            case MesiaElementName.Card:
                return BuildCard(element);

            case MesiaElementName.Accordion:
                return BuildAccordion(element);
            }

            return EmptyRenderers;
        }
        /// <summary>
        /// Wraps the element's children in a block that uses the inherited alignment and zero
        /// spacing, and places that block inside a card. The background defaults to white. No
        /// context is pushed, so the children see the same context as the card.
        /// </summary>
        IEnumerable<Renderer> BuildCard(XElement element)
        {
            var context = CurrentContext;
            Xamarin.Forms.Color backgroundColor = element.AttributeAsColor("bgcolor") ?? MesiaColor.White;
            string handler = element.AttributeAsString("handler");
            RenderBlock content = new RenderBlock(element, RendererCallback, context.Align, 0);
            content.AddChildren(BuildInnerOfElement(element));
            // A handler attribute takes precedence: its actions come from ActionMap. Without one,
            // ActionBuilder derives the actions from the card element's own children. BuildAnchor
            // and BuildButton use the same rule.
            IEnumerable<IMesiaAction> actions = handler != null ? ActionMap[handler] : ActionBuilder.BuildInnerOfElement(element);
            var renderCard = new RenderCard(element, RendererCallback, backgroundColor, actions)
            {
                Content = content
            };
            return new Renderer[] { renderCard };

        }

        /// <summary>
        /// Builds a collapsible section. The title defaults to an empty string and is drawn with
        /// the inherited font. When title-bgcolor is absent, the title bar uses a fixed colour
        /// parsed from a colour string. The children are built into one block, as in BuildCard, but
        /// no actions are attached.
        /// </summary>
        IEnumerable<Renderer> BuildAccordion(XElement element)
        {
            var context = CurrentContext;
            string title = element.AttributeAsString("title", "");
            Xamarin.Forms.Color titleBackgroundColor = element.AttributeAsColor("title-bgcolor") ?? MesiaColor.ColorFromColorString("#EEEEEE").Value;
            RenderBlock content = new RenderBlock(element, RendererCallback, context.Align, 0);
            content.AddChildren(BuildInnerOfElement(element));
            var renderAccordion = new RenderAccordion(element, RendererCallback, title, context.Font, titleBackgroundColor)
            {
                Content = content
            };
            return new Renderer[] { renderAccordion };
        }

        /// <summary>
        /// The body's text colour becomes the base font colour for the whole page, while face,
        /// style and size are copied from the root context's font. The bgcolor attribute colours
        /// the page itself. The defaults are black text on white.
        /// </summary>
        IEnumerable<Renderer> BuildBody(XElement element)
        {
            Xamarin.Forms.Color foregoundColor = element.AttributeAsColor("text") ?? MesiaColor.Black;
            Xamarin.Forms.Color backgroundColor = element.AttributeAsColor("bgcolor") ?? MesiaColor.White;

            var context = CurrentContext;
            var font = context.Font;
            var bodyContext = new RendererBuilderContext(context)
            {
                Font = new MesiaFont()
                {
                    Color = foregoundColor,
                    FontFace = font.FontFace,
                    FontStyle = font.FontStyle,
                    FontSize = font.FontSize,
                }
            };
            ContextStack.Push(bodyContext);
            // The top-level layout is always left-aligned. Nested div, p and center elements set
            // their own alignment through the context.
            var layout = new RenderBlock(element, RendererCallback, BlockAlign.Left, 0);
            var renderers = BuildInnerOfElement(element);
            layout.AddChildren(renderers);

            var renderBody = new RenderBody(element, RendererCallback, backgroundColor)
            {
                Content = layout
            };

            // The pop comes only after BuildInnerOfElement has materialized every descendant, so
            // all of them were built with the body font.
            ContextStack.Pop();
            return new Renderer[] { renderBody };
        }

        /// <summary>
        /// Text nodes become labels in the current font. In both branches, backslashes are replaced
        /// with the yen sign before the text is used.
        /// </summary>
        IEnumerable<Renderer> BuildText(XText textNode)
        {
            var context = CurrentContext;
            var font = context.Font;

            // Inside pre, the line structure is kept. CRLF is normalized to LF, and each line
            // becomes a label followed by a break. DropLast is applied to that sequence to trim
            // its final element, the trailing break. Example: "a\r\nb" splits into "a" and "b",
            // giving label a, break, label b.
            if (context.IsInPre)
            {
                return textNode.Value.Replace('\\', '¥')
                                     .Replace("\r\n", "\n")
                                     .Split('\n')
                                     .SelectMany((text) => new Renderer[] { new RenderLabel(textNode, RendererCallback, text, font),
                                                                            new RenderBr(textNode, RendererCallback) })
                                     .DropLast();
            }
            else
            {
                // Outside pre, the node's normalized value becomes a single label. Visible line
                // breaks then come only from elements such as br and p.
                string text = textNode.NormalizedValue().Replace('\\', '¥');
                return new Renderer[] { new RenderLabel(textNode, RendererCallback, text, font) };
            }
        }

        /// <summary>
        /// An img without src produces nothing. The alt text is optional and is passed as null when
        /// the attribute is absent. The URL is turned into an image source by ImageSourceService,
        /// which receives the resolver and the variable set.
        /// </summary>
        IEnumerable<Renderer> BuildImg(XElement element)
        {
            var src = element.Attribute("src");
            var alt = element.Attribute("alt");
            if (src == null)
                return EmptyRenderers;

            var url = src.Value;
            string altStr = null;
            if (alt != null)
                altStr = alt.Value;

            var context = CurrentContext;
            var imageSource = new ImageSourceService(URLResolver, VariableSet).ImageSourceFromURL(url);

            return new Renderer[] { new RenderImage(element, RendererCallback, imageSource, altStr)};
        }

        /// <summary>
        /// A non-empty name is required; without one nothing is rendered. Value, min and max are
        /// all optional. If both bounds are present but min is later than max, both are discarded
        /// rather than swapped, which leaves the control without bounds.
        /// </summary>
        IEnumerable<Renderer> BuildInputDate(XElement element)
        {
            var name = element.AttributeAsString("name");
            if (string.IsNullOrEmpty(name)) return EmptyRenderers;
            var value = element.AttributeAsDateTime("value");
            var min = element.AttributeAsDateTime("min");
            var max = element.AttributeAsDateTime("max");
            if ((min != null) && (max != null) && (min.Value > max.Value))
            {
                min = null;
                max = null;
            }

            var renderer = new RenderDate(element, RendererCallback, name, value, min, max, CurrentContext.Font);
            return new Renderer[] { renderer };
        }

        /// <summary>
        /// Follows the same steps as BuildInputDate, but with TimeSpan values. For example, min
        /// 18:00 with max 09:00 drops both bounds, because min &gt; max.
        /// </summary>
        IEnumerable<Renderer> BuildInputTime(XElement element)
        {
            var name = element.AttributeAsString("name");
            if (string.IsNullOrEmpty(name)) return EmptyRenderers;
            var value = element.AttributeAsTimeSpan("value");
            var min = element.AttributeAsTimeSpan("min");
            var max = element.AttributeAsTimeSpan("max");
            if ((min != null) && (max != null) && (min.Value > max.Value))
            {
                min = null;
                max = null;
            }

            var renderer = new RenderTime(element, RendererCallback, name, value, min, max, CurrentContext.Font);
            return new Renderer[] { renderer };
        }

        /// <summary>
        /// Parses the attributes as DateTime exactly as BuildInputDate does. Only the renderer type
        /// differs.
        /// </summary>
        IEnumerable<Renderer> BuildInputDateTime(XElement element)
        {
            var name = element.AttributeAsString("name");
            if (string.IsNullOrEmpty(name)) return EmptyRenderers;
            var value = element.AttributeAsDateTime("value");
            var min = element.AttributeAsDateTime("min");
            var max = element.AttributeAsDateTime("max");
            if ((min != null) && (max != null) && (min.Value > max.Value))
            {
                min = null;
                max = null;
            }

            var renderer = new RenderDateTime(element, RendererCallback, name, value, min, max, CurrentContext.Font);
            return new Renderer[] { renderer };
        }

        /// <summary>
        /// The values still parse as full DateTime values, and the same name requirement and
        /// min/max check apply.
        /// </summary>
        IEnumerable<Renderer> BuildInputYearMonth(XElement element)
        {
            var name = element.AttributeAsString("name");
            if (string.IsNullOrEmpty(name)) return EmptyRenderers;
            var value = element.AttributeAsDateTime("value");
            var min = element.AttributeAsDateTime("min");
            var max = element.AttributeAsDateTime("max");
            if ((min != null) && (max != null) && (min.Value > max.Value))
            {
                min = null;
                max = null;
            }
            var renderer = new RenderYearMonth(element, RendererCallback, name, value, min, max, CurrentContext.Font);
            return new Renderer[] { renderer };
        }

        /// <summary>
        /// The type defaults to text whenever AttributeAsInputType yields null. Reset and hidden
        /// inputs render nothing, as does any type without a case.
        /// </summary>
        IEnumerable<Renderer> BuildInput(XElement element)
        {
            var type = element.AttributeAsInputType("type") ?? InputType.Text;
            switch (type)
            {
            case InputType.Text:
                return BuildInputText(element);

            case InputType.Password:
                return BuildInputPassword(element);

            case InputType.Checkbox:
                return BuildInputCheckbox(element);

            case InputType.Radio:
                return BuildInputRadio(element);

            case InputType.Submit:
                return BuildInputSubmit(element);

            case InputType.Reset:
                break;

            case InputType.Hidden:
                break;

            case InputType.Date:
                return BuildInputDate(element);
            case InputType.Time:
                return BuildInputTime(element);
            case InputType.DateTime:
                return BuildInputDateTime(element);
            case InputType.YearMonth:
                return BuildInputYearMonth(element);
            }

            return EmptyRenderers;
        }

        /// <summary>
        /// A name is required. The size is clamped to the range 1..127 and defaults to 8:
        /// size="200" gives 127, size="0" gives 1, and no attribute gives 8. When ref is set,
        /// VariableSet.Get supplies the initial text, with the value attribute as its fallback
        /// argument. Otherwise the value attribute, default empty, is used.
        /// </summary>
        IEnumerable<Renderer> BuildInputText(XElement element)
        {
            var name = element.AttributeAsString("name");
            if (string.IsNullOrEmpty(name)) return EmptyRenderers;
            var value = element.AttributeAsString("value", "");
            var outlen = 1;
            var outhlen = 127;
            var size = Math.Max(outlen, Math.Min(outhlen, element.AttributeAsInt("size") ?? 8));
            var inputStyle = element.AttributeAsInputStyle("istyle") ?? InputStyle.Default;
            var refStr = element.AttributeAsString("ref");
            var text = string.IsNullOrEmpty(refStr) ? value : VariableSet.Get(refStr, value);

            var renderer = new RenderTextField(element, RendererCallback, RenderTextFieldType.Text, name, text, size, inputStyle);
            return new Renderer[] { renderer };
        }

        /// <summary>
        /// Identical to BuildInputText, except that the field is of the Password type and the input
        /// style defaults to NumericSingle instead of Default.
        /// </summary>
        IEnumerable<Renderer> BuildInputPassword(XElement element)
        {
            var name = element.AttributeAsString("name");
            if (string.IsNullOrEmpty(name)) return EmptyRenderers;
            var value = element.AttributeAsString("value", "");
            var outlen = 1;
            var outhlen = 127;
            var size = Math.Max(outlen, Math.Min(outhlen, element.AttributeAsInt("size") ?? 8));
            var inputStyle = element.AttributeAsInputStyle("istyle") ?? InputStyle.NumericSingle;
            var refStr = element.AttributeAsString("ref");
            var text = string.IsNullOrEmpty(refStr) ? value : VariableSet.Get(refStr, value);

            var renderer = new RenderTextField(element, RendererCallback, RenderTextFieldType.Password, name, text, size, inputStyle);
            return new Renderer[] { renderer };
        }

        /// <summary>
        /// Requires a non-empty name and a non-empty value that contains no space; failing any
        /// check renders nothing. The box starts checked only when the attribute reads exactly
        /// checked="checked", so checked="true" leaves it unchecked.
        /// </summary>
        IEnumerable<Renderer> BuildInputCheckbox(XElement element)
        {
            var name = element.AttributeAsString("name");
            var value = element.AttributeAsString("value");

            if (string.IsNullOrEmpty(name)) return EmptyRenderers;
            if (string.IsNullOrEmpty(value)) return EmptyRenderers;
            if (value.Contains(" ")) return EmptyRenderers;
            var selected = element.AttributeAsString("checked", "") == "checked";
            var LValueRef = element.AttributeAsString("ref");

            var renderer = new RenderCheckbox(element, RendererCallback, name, value, selected, CurrentContext.Font);
            return new Renderer[] { renderer };
        }

        /// <summary>
        /// Applies the same checks as the checkbox. A missing checked attribute compares unequal to
        /// "checked", so the button starts unselected.
        /// </summary>
        IEnumerable<Renderer> BuildInputRadio(XElement element)
        {
            var name = element.AttributeAsString("name");
            var value = element.AttributeAsString("value");

            if (string.IsNullOrEmpty(name)) return EmptyRenderers;
            if (string.IsNullOrEmpty(value)) return EmptyRenderers;
            if (value.Contains(" ")) return EmptyRenderers;
            var selected = element.AttributeAsString("checked") == "checked";
            var LValueRef = element.AttributeAsString("ref");

            var renderer = new RenderRadioButton(element, RendererCallback, name, value, selected, CurrentContext.Font);
            return new Renderer[] { renderer };
        }

        /// <summary>
        /// A non-empty value is required, and it becomes the button's label. Without a value, no
        /// button is produced.
        /// </summary>
        IEnumerable<Renderer> BuildInputSubmit(XElement element)
        {
            var value = element.AttributeAsString("value");
            if (string.IsNullOrEmpty(value)) return EmptyRenderers;
            var name = element.AttributeAsString("name");

            IEnumerable<IMesiaAction> actions = Enumerable.Empty<IMesiaAction>();
            // The submit action comes from the enclosing form. Method defaults to GET and inherit
            // defaults to false. Without a form or its action attribute, the button carries no actions.
            var form = element.Ancestor(MesiaElementName.Form);
            var action = form?.AttributeAsString("action");
            if (action != null)
            {
                var method = form.AttributeAsSubmitMethod("method") ?? SubmitMethod.Get;
                var inherit = form.AttributeAsBool("inherit") ?? false;

                // The form element itself is passed to the action, and no WithParam entries are
                // attached here.
                var submit = new SubmitAction(form, method, action, Enumerable.Empty<WithParam>(), inherit);
                actions = new IMesiaAction[] { submit };
            }

            var renderer = new RenderButton(element, RendererCallback, CurrentContext.Font, ButtonBorderStyle.RoundedRect, value, null, actions);
            return new Renderer[] { renderer };
        }

        /// <summary>
        /// The options are read from the direct option children through Option.From. The type
        /// chooses the control and defaults to Single: Single and Multiple become drop-downs, while
        /// Checkbox and Radio become a block holding a control, a label and a break for each
        /// option.
        /// </summary>
        IEnumerable<Renderer> BuildSelect(XElement element)
        {
            var name = element.AttributeAsString("name");
            var type = element.AttributeAsSelectType("type") ?? SelectType.Single;
            var multiple = element.AttributeAsString("multiple") == "multiple";
            var refStr = element.AttributeAsString("ref");

            var options = element.Elements("option").Select(Option.From).ToArray();

            switch (type)
            {
            case SelectType.Single:
                return new Renderer[] { new RenderSingleDropDown(element, RendererCallback, name, options, CurrentContext.Font)};

            case SelectType.Multiple:
                return new Renderer[] { new RenderMultipleDropDown(element, RendererCallback, name, options, CurrentContext.Font)};

            // Each option yields a checkbox, a label and a break, and DropLast trims the final
            // break. So two options give checkbox, label, break, checkbox, label.
            case SelectType.Checkbox:
                {
                    var font = CurrentContext.Font;
                    var renderBlock = new RenderBlock(element, RendererCallback, CurrentContext.Align, 0);
                    var optRenderers = options.SelectMany((option) =>
                                            {
                                                var checkbox = new RenderCheckbox(option.Element, RendererCallback, name, option.Value, option.Selected, CurrentContext.Font);
                                                var label = new RenderLabel(option.Element, RendererCallback, option.Text, font);
                                                var br = new RenderBr(option.Element, RendererCallback);
                                                return new Renderer[] { checkbox, label, br };
                                            })
                                              .DropLast();

                    renderBlock.AddChildren(optRenderers);
                    return new Renderer[] { renderBlock };
                }

            // Every radio button receives the select's name. The layout and the trimming of the
            // last break match the checkbox case.
            case SelectType.Radio:
                {
                    var font = CurrentContext.Font;
                    var renderBlock = new RenderBlock(element, RendererCallback, CurrentContext.Align, 0);
                    var optRenderers = options.SelectMany((option) =>
                                            {
                                                var radio = new RenderRadioButton(option.Element, RendererCallback, name, option.Value, option.Selected, CurrentContext.Font);
                                                var label = new RenderLabel(option.Element, RendererCallback, option.Text, font);
                                                var br = new RenderBr(option.Element, RendererCallback);
                                                return new Renderer[] { radio, label, br };
                                            })
                                              .DropLast();

                    renderBlock.AddChildren(optRenderers);
                    return new Renderer[] { renderBlock };
                }
            }

            return EmptyRenderers;
        }

        /// <summary>
        /// Alignment comes from the align attribute or is inherited. The horizontal-spacing value
        /// defaults to 0 and goes only to this block; it is not stored in the context. The children
        /// are built under the new alignment and then wrapped in one block.
        /// </summary>
        IEnumerable<Renderer> BuildDiv(XElement element)
        {
            var context = CurrentContext;
            var align = element.AttributeAsBlockAlign("align") ?? context.Align;
            var spacing = element.AttributeAsInt("horizontal-spacing") ?? 0;

            var innerContext = new RendererBuilderContext(CurrentContext)
            {
                Align = align,
            };
            innerContext.Align = align;

            ContextStack.Push(innerContext);
            var renderers = BuildInnerOfElement(element);
            var renderBlock = new RenderBlock(element, RendererCallback, innerContext.Align, spacing);
            renderBlock.AddChildren(renderers);

            ContextStack.Pop();
            return new Renderer[] { renderBlock };
        }

        /// <summary>
        /// Works like div without spacing, but the block is framed by a break before and after it.
        /// As a result, the paragraph's content starts and ends on a line of its own, even between
        /// inline siblings.
        /// </summary>
        IEnumerable<Renderer> BuildP(XElement element)
        {
            var context = CurrentContext;
            var align = element.AttributeAsBlockAlign("align") ?? context.Align;
            var innerContext = new RendererBuilderContext(context)
            {
                Align = align,
            };

            ContextStack.Push(innerContext);
            var renderers = BuildInnerOfElement(element);
            var renderBlock = new RenderBlock(element, RendererCallback, innerContext.Align, 0);
            renderBlock.AddChildren(renderers);
            ContextStack.Pop();

            return new Renderer[] { new RenderBr(element, RendererCallback), renderBlock, new RenderBr(element, RendererCallback) };
        }

        /// <summary>
        /// Each br element yields a single break renderer; it has no children to build.
        /// </summary>
        IEnumerable<Renderer> BuildBr(XElement element)
        {
            return new Renderer[] { new RenderBr(element, RendererCallback) };
        }

        /// <summary>
        /// Sets IsInPre so that BuildText keeps the line breaks of descendant text. No wrapper
        /// block is made: the children are returned directly and join the parent's child list.
        /// </summary>
        IEnumerable<Renderer> BuildPre(XElement element)
        {
            var innerContext = new RendererBuilderContext(CurrentContext)
            {
                IsInPre = true,
            };

            ContextStack.Push(innerContext);
            var renderers = BuildInnerOfElement(element);

            ContextStack.Pop();
            return renderers;
        }

        /// <summary>
        /// Headings switch to the system font face and keep the inherited colour. Odd levels are
        /// bold and even levels plain; the sizes are Large for H1–H2, Medium for H3–H4 and Small
        /// for H5–H6. The children are built under that font and wrapped in a block with the
        /// inherited alignment.
        /// </summary>
        IEnumerable<Renderer> BuildHeading(XElement element)
        {
            var context = CurrentContext;

            var color = context.Font.Color;
            var face = FontFace.System;

            var font = FontForElement();

            var innerContext = new RendererBuilderContext(context)
            {
                Font = font
            };

            ContextStack.Push(innerContext);
            var renderers = BuildInnerOfElement(element);

            var renderBlock = new RenderBlock(element, RendererCallback, innerContext.Align, 0);
            renderBlock.AddChildren(renderers);

            ContextStack.Pop();
            return new Renderer[] { renderBlock };

            // This local function uses element, color, face and context captured from the
            // enclosing method. Its fallback to the inherited font is reached only for names other
            // than H1–H6, and BuildElement sends only those six names here.
            MesiaFont FontForElement()
            {
                switch (element.GetMesiaElementName())
                {
                case MesiaElementName.H1: return new MesiaFont { Color = color, FontFace = face, FontStyle = FontStyle.Bold, FontSize = FontSize.Large };
                case MesiaElementName.H2: return new MesiaFont { Color = color, FontFace = face, FontStyle = FontStyle.Plain, FontSize = FontSize.Large };
                case MesiaElementName.H3: return new MesiaFont { Color = color, FontFace = face, FontStyle = FontStyle.Bold, FontSize = FontSize.Medium };
                case MesiaElementName.H4: return new MesiaFont { Color = color, FontFace = face, FontStyle = FontStyle.Plain, FontSize = FontSize.Medium };
                case MesiaElementName.H5: return new MesiaFont { Color = color, FontFace = face, FontStyle = FontStyle.Bold, FontSize = FontSize.Small };
                case MesiaElementName.H6: return new MesiaFont { Color = color, FontFace = face, FontStyle = FontStyle.Plain, FontSize = FontSize.Small };
                }
                return context.Font;
            }
        }

        /// <summary>
        /// The string is produced from the element and the variable set. A null or empty result
        /// renders nothing.
        /// </summary>
        IEnumerable<Renderer> BuildFormat(XElement element)
        {
            var str = element.StringFromFormatElement(VariableSet);
            if (string.IsNullOrEmpty(str)) return EmptyRenderers;

            return new Renderer[] { new RenderLabel(element, RendererCallback, str, CurrentContext.Font) };
        }

        /// <summary>
        /// Only direct Anchor children are used; other children are ignored. Soft-key anchors are
        /// filtered out here, and BuildAnchor would reject them again anyway. The anchors go into a
        /// block inside an accordion, whose title and default bar colour are handled as in
        /// BuildAccordion.
        /// </summary>
        IEnumerable<Renderer> BuildAnchorGroup(XElement element)
        {
            var context = CurrentContext;
            string title = element.AttributeAsString("title", "");
            Xamarin.Forms.Color titleBackgroundColor = element.AttributeAsColor("title-bgcolor") ?? MesiaColor.ColorFromColorString("#EEEEEE").Value;
            var anchorRenderers = element.Elements()
                                         .Where(e => e.Is(MesiaElementName.Anchor))
                                         .Where(e => !IsRedundantAnchor(e))
                                         .SelectMany(e => BuildAnchor(e));
            RenderBlock content = new RenderBlock(element, RendererCallback, context.Align, 0);
            content.AddChildren(anchorRenderers);
            var renderAccordion = new RenderAccordion(element, RendererCallback, title, context.Font, titleBackgroundColor)
            {
                Content = content
            };
            return new Renderer[] { renderAccordion };
        }

        /// <summary>
        /// The label is the element's normalized inner text, including text-class elements,
        /// resolved against the variable set. An optional img child supplies an image source. With
        /// href, the single action is a LoadAction for that target that carries the inherit flag,
        /// which defaults to false. Without href, actions stays null.
        /// </summary>
        IEnumerable<Renderer> BuildA(XElement element)
        {
            var href = element.AttributeAsString("href");
            var inherit = element.AttributeAsBool("inherit") ?? false;
            var label = element.NormalizedInnerTextIncludesTextClassElement(VariableSet);

            // An anchor whose label is exactly this fixed string renders nothing at all.
            // BuildAnchor and BuildButton apply the same test.
            if (label == "メニュー")
                return EmptyRenderers;

            var imgElm = element.Element(MesiaElementName.Img);
            var src = imgElm?.AttributeAsString("src", "");
            IMesiaImageSource imageSource = imgElm == null ? null : new ImageSourceService(URLResolver, VariableSet).AnchorImageSourceFromURL(src);

            IMesiaAction[] actions = href != null  ? new IMesiaAction[] { new LoadAction(href, inherit, false) } : null;

            // When display="inline", a rounded button is created with the same label, image and
            // actions; otherwise a RenderAnchor is created.
            var inline = element.AttributeAsString("display", "") == "inline";

            if (inline)
            {
                var renderButton = new RenderButton(element, RendererCallback, CurrentContext.Font, ButtonBorderStyle.RoundedRect, label, imageSource, actions);
                return new Renderer[] { renderButton };
            }
            else
            {
                var renderAnchor = new RenderAnchor(element, RendererCallback, CurrentContext.Font, label, imageSource, actions);
                return new Renderer[] { renderAnchor };
            }
        }

        /// <summary>
        /// Anchors tied to a soft-key handler are skipped. The label comes only from a Label child
        /// and is empty when there is none. Actions follow the same rule as BuildCard: a handler
        /// attribute looks them up in ActionMap, and otherwise ActionBuilder reads the element's
        /// children. The display attribute selects a button or an anchor, as in BuildA.
        /// </summary>
        IEnumerable<Renderer> BuildAnchor(XElement element)
        {
            if (IsRedundantAnchor(element))
                return EmptyRenderers;

            var handler = element.AttributeAsString("handler");
            var labelElm = element.Element(MesiaElementName.Label);
            var label = labelElm == null ? "" : labelElm.NormalizedInnerTextIncludesTextClassElement(VariableSet);
            if (label == "メニュー")
                return EmptyRenderers;
            var src = element.Element(MesiaElementName.Img)?.AttributeAsString("src", "") ?? "";
            var imageSource = element.Element(MesiaElementName.Img) == null ? null : new ImageSourceService(URLResolver, VariableSet).AnchorImageSourceFromURL(src);

            IEnumerable<IMesiaAction> actions = handler != null ? ActionMap[handler] : ActionBuilder.BuildInnerOfElement(element);

            var inline = element.AttributeAsString("display", "") == "inline";

            if (inline)
            {
                var renderButton = new RenderButton(element, RendererCallback, CurrentContext.Font, ButtonBorderStyle.RoundedRect, label, imageSource, actions);
                return new Renderer[] { renderButton };
            }
            else
            {
                var renderAnchor = new RenderAnchor(element, RendererCallback, CurrentContext.Font, label, imageSource, actions);
                return new Renderer[] { renderAnchor };
            }
        }

        /// <summary>
        /// Applies the same filtering, label and action rules as BuildAnchor, plus a border-style
        /// attribute that defaults to RoundedRect. When an img child exists, the button shows only
        /// the image and the label is dropped; otherwise it shows only the label.
        /// </summary>
        IEnumerable<Renderer> BuildButton(XElement element)
        {
            if (IsRedundantAnchor(element))
                return EmptyRenderers;

            var handler = element.AttributeAsString("handler");
            var border = element.AttributeAsButtonBorderStyle("border-style") ?? ButtonBorderStyle.RoundedRect;
            var labelElm = element.Element(MesiaElementName.Label);
            var label = labelElm == null ? "" : labelElm.NormalizedInnerTextIncludesTextClassElement(VariableSet);
            if (label == "メニュー")
                return EmptyRenderers;
            var imgElm = element.Element(MesiaElementName.Img);
            var src = imgElm?.AttributeAsString("src", "") ?? "";
            var imageSource = imgElm == null ? null : new ImageSourceService(URLResolver, VariableSet).AnchorImageSourceFromURL(src);

            IEnumerable<IMesiaAction> actions = handler != null ? ActionMap[handler] : ActionBuilder.BuildInnerOfElement(element);

            var renderButton = imageSource != null
                             ? new RenderButton(element, RendererCallback, CurrentContext.Font, border, null, imageSource, actions)
                             : new RenderButton(element, RendererCallback, CurrentContext.Font, border, label, null, actions);
            return new Renderer[] { renderButton };
        }

        /// <summary>
        /// Returns true when the element has an Action child whose name equals one of the soft-key
        /// handlers. A missing Action child or a missing name returns false early, so a null
        /// handler field can never match a null name.
        /// </summary>
        bool IsRedundantAnchor(XElement element)
        {
            var action = element.Element(MesiaElementName.Action);
            if (action == null) return false;

            var name = action.AttributeAsString("name");
            if (name == null) return false;

            return name == Soft1Handler || name == Soft2Handler;
        }

        /// <summary>
        /// Unlike BuildFormat, a label is created even when the output string is empty.
        /// </summary>
        IEnumerable<Renderer> BuildOutput(XElement element)
        {
            var str = element.StringFromOutputElement(VariableSet);
            var renderer = new RenderLabel(element, RendererCallback, str, CurrentContext.Font);
            return new Renderer[] { renderer };
        }

        /// <summary>
        /// Forces center alignment on all descendants until a nested element sets another, and
        /// wraps them in one block.
        /// </summary>
        IEnumerable<Renderer> BuildCenter(XElement element)
        {
            var innerContext = new RendererBuilderContext(CurrentContext)
            {
                Align = BlockAlign.Center,
            };
            ContextStack.Push(innerContext);
            var renderers = BuildInnerOfElement(element);
            var renderBlock = new RenderBlock(element, RendererCallback, innerContext.Align, 0);
            renderBlock.AddChildren(renderers);
            ContextStack.Pop();
            return new Renderer[] { renderBlock };
        }

        /// <summary>
        /// Each of color, face, style and size overrides the inherited value independently. For
        /// example, a font element with only a colour keeps the inherited face, style and size. No
        /// block is created, so the children are returned flat and join the parent's child list
        /// directly.
        /// </summary>
        IEnumerable<Renderer> BuildFont(XElement element)
        {
            var context = CurrentContext;
            var font = context.Font;
            var color = element.AttributeAsColor("color");
            var face = element.AttributeAsFontFace("face");
            var style = element.AttributeAsFontStyle("style");
            var size = element.AttributeAsFontSize("size");

            var innerContext = new RendererBuilderContext(context)
            {
                Font = new MesiaFont
                {
                    Color = color ?? font.Color,
                    FontFace = face ?? font.FontFace,
                    FontStyle = style ?? font.FontStyle,
                    FontSize = size ?? font.FontSize,
                }
            };
            ContextStack.Push(innerContext);
            var renderers = BuildInnerOfElement(element);
            // The pop comes after BuildInnerOfElement has materialized the children, so every one
            // of them was built with the font above.
            ContextStack.Pop();

            return renderers;
        }
    }
}
