/*
 * Shows one parsed XML document as a page. The full constructor reads the title and up to two soft
 * keys, and turns each soft key into a toolbar item that passes its action list to the actor. Each
 * time the page appears, a form controller and a renderer tree are rebuilt from the document.
 * Renderers are then bound to their form items, radio buttons are grouped, and the root view goes
 * into the container. Renderers reach the page through RendererCallback, which gives them the
 * actor and an overlay for the multiple selection view.
 */
using Plugin.InputKit.Shared.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LordeLor {
    public partial class MesiaPage : ContentPage, RendererCallback {
        internal MesiaClient Client { get; }
        internal XDocument Document { get; }
        internal ContentsContext Context { get; }
        private URLResolver URLResolver => Context.URLResolver;
        private VariableSet VariableSet => Context.VariableSet;
        internal ActionMap ActionMap { get; }
        internal IActor Actor { get; }
        /// <summary>
        /// Null when the document has no such soft key element, and empty when the element has no
        /// label.
        /// </summary>
        public string Soft1KeyLabel { get; private set; }
        public string Soft2KeyLabel { get; private set; }
        /// <summary>
        /// Built from the soft key element's own children, or taken from ActionMap when the element
        /// names a handler.
        /// </summary>
        private IEnumerable<IMesiaAction> Soft1KeyActions { get; set; }
        private IEnumerable<IMesiaAction> Soft2KeyActions { get; set; }
        private Renderer Renderer { get; set; }
        private FormController FormController { get; set; }
        private IEnumerable<RadioGroup> RadioGroups { get; set; }

        /// <summary>
        /// Sets no document, context or actor, so RenderDocument can only work after the other
        /// constructor.
        /// </summary>
        public MesiaPage() {
            this.InitializeComponent();
            this.InitializeCommon();
        }

        public MesiaPage(MesiaClient client, XDocument document, ContentsContext context, ActionMap actionMap, IActor actor) {
            this.InitializeComponent();
            this.InitializeCommon();
            Client = client;
            Document = document;
            Context = context;
            ActionMap = actionMap;
            Actor = actor;
            Title = document.Title();
            InitializeSoftKey();
        }

        private void InitializeCommon() {
            // Disable back button
            NavigationPage.SetHasBackButton(this, false);
        }

        /// <summary>
        /// Rendering runs on every appearance, so returning to the page rebuilds the form
        /// controller and views from Document and replaces the earlier ones.
        /// </summary>
        protected override void OnAppearing() {
            base.OnAppearing();
            RenderDocument();
        }

        public async Task ExecuteSoft1KeyActions() {
            await Actor.ActAsync(Soft1KeyActions);
        }

        public async Task ExecuteSoft2KeyActions() {
            await Actor.ActAsync(Soft2KeyActions);
        }

        private void InitializeSoftKey() {
            var soft1Element = Document.Soft1Key();
            if (soft1Element != null) {
                var soft1Label = soft1Element.AttributeAsString("label");
                Soft1KeyLabel = ReplaceSoftKeyLabelText(soft1Label);

                var handlerId = soft1Element.AttributeAsString("handler");
                // A missing handler attribute means the actions are written inline inside the soft
                // key element.
                if (handlerId == null) Soft1KeyActions = new ActionBuilder(Document, URLResolver).BuildInnerOfElement(soft1Element);
                else Soft1KeyActions = ActionMap[handlerId];

                // The comparison uses the label after replacement, so a "戻る" (back) key is shown
                // as an arrow icon with no text.
                bool isBackButton = Soft1KeyLabel == "戻る";
                var item = new ToolbarItem() {
                    Text = isBackButton ? null : Soft1KeyLabel,
                    Icon = isBackButton ? "arrow_back.png" : null
                };
                item.Clicked += async (sender, e) => await ExecuteSoft1KeyActions();
                ToolbarItems.Add(item);
            }
            var soft2Element = Document.Soft2Key();
            if (soft2Element != null) {
                var soft2Label = soft2Element.AttributeAsString("label");
                Soft2KeyLabel = ReplaceSoftKeyLabelText(soft2Label);

                var handlerId = soft2Element.AttributeAsString("handler");
                if (handlerId == null) Soft2KeyActions = new ActionBuilder(Document, URLResolver).BuildInnerOfElement(soft2Element);
                else Soft2KeyActions = ActionMap[handlerId];

                var item = new ToolbarItem() {
                    Text = Soft2KeyLabel
                };
                item.Clicked += async (sender, e) => await ExecuteSoft2KeyActions();
                ToolbarItems.Add(item);
            }
        }

        private void RenderDocument() {
            // The controller must exist before BindFormItems and InitializeRadioButtonGroups,
            // which both read it. The actor is given it even when no renderer is built.
            FormController = new FormControllerBuilder(Document, VariableSet).Build();
            Actor.FormController = FormController;

            Renderer = new RendererBuilder(Document, this, URLResolver, VariableSet, ActionMap).Build();
            // With no renderer, the container keeps whatever content it already had.
            if (Renderer == null) return;

            Renderer.InitializeView();
            BindFormItems();
            InitializeRadioButtonGroups();
            RendererContainer.Content = Renderer.View;
        }

        /// <summary>
        /// Bind actual <see cref="FormItem"/> into <see cref="Renderer"/>
        /// </summary>
        private void BindFormItems() {
            // A renderer with no matching form item stays unbound.
            Renderer.GatherWhere(r => r is IFormItemBindable).ForEach(r => {
                var formItem = FormController.FindFormItem(r.Node as XElement);
                if (formItem == null) return;
                (r as IFormItemBindable).BindFormItem(formItem);
            });
        }

        private void InitializeRadioButtonGroups() {
            // This query is lazy and is walked again for every radio button lookup below. ToArray
            // forces all groups to be built at once.
            var radioButtonRenderers = Renderer.GatherWhere(r => r is RenderRadioButton).Select(r => r as RenderRadioButton);
            // Groups of items outside any form come first, then the groups of each form in order.
            RadioGroups =
                CreateRadioGroup(FormController.RemainingFormItems, radioButtonRenderers)
                .Concat(
                    FormController.Forms.SelectMany(f => CreateRadioGroup(f.FormItems, radioButtonRenderers))
                ).ToArray();
        }

        private IEnumerable<RadioGroup> CreateRadioGroup(
            IEnumerable<FormItem> formItems,
            IEnumerable<RenderRadioButton> radioButtonRenderers
        ) {
            return formItems
                .Where(item => item is RadioButtonGroupFormItem)
                .Select(item => item as RadioButtonGroupFormItem)
                .Select(groupItem => {
                    var radioButtons = groupItem.RadioButtonFormItems.Select(radioButtonItem => {
                        // First throws InvalidOperationException if no renderer matches an item.
                        // If several match, the first one wins. Example: an item with name "q" and
                        // value "a" matches the input element whose name is "q" and whose value is
                        // "a".
                        return radioButtonRenderers.First(r => {
                            var element = r.Node as XElement;
                            if (element.Is(MesiaElementName.Input)) {
                                return radioButtonItem.Element.AttributeAsString("name") == element.AttributeAsString("name") &&
                                       radioButtonItem.Element.AttributeAsString("value") == element.AttributeAsString("value");
                            }
                            else if (element.Is(MesiaElementName.Option)) {
                                // An option element has no name of its own, so the name comes from
                                // its parent element and is compared with the item's Name.
                                return radioButtonItem.Name == element.Parent.AttributeAsString("name") &&
                                       radioButtonItem.Value == element.AttributeAsString("value");
                            }
                            else {
                                // Only input and option elements are expected among radio button
                                // renderers.
                                throw new InvalidOperationException();
                            }
                        });
                    }).Select(r => r.RadioButton).ToArray();
                    return new RadioGroup(groupItem.Name, radioButtons);
                });
        }

        /// <summary>
        /// Maps "確認" (confirm) to "次へ" (next) and the half-width "ﾒﾆｭｰ" (menu) to "TOP". Null and
        /// empty labels both become an empty string.
        /// </summary>
        private string ReplaceSoftKeyLabelText(string text) {
            if (string.IsNullOrEmpty(text)) return "";
            switch (text) {
                case "確認":
                    return "次へ";
                case "ﾒﾆｭｰ":
                    return "TOP";
                default:
                    return text;
            }
        }

        /// <summary>
        /// Any content already in the overlay is replaced, not stacked.
        /// </summary>
        private void ShowOverlay(View content) {
            Overlay.IsVisible = true;
            OverlayContent.Content = content;
        }

        private void HideOverlay() {
            Overlay.IsVisible = false;
            OverlayContent.Content = null;
        }

        /// <summary>
        /// Explicit implementation, so renderers see the actor only through the callback interface.
        /// </summary>
        IActor RendererCallback.Actor => Actor;

        public void ShowMultipleSelection(MultipleSelectionView view) {
            ShowOverlay(view);
        }

        public void HideMultipleSelection() {
            HideOverlay();
        }
    }
}
