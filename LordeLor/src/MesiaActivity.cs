/*
 * Shows one Mesia screen. Before this activity starts, AndroidMesiaClient stores the client,
 * document, context, action map, actor and page in static holders. OnCreate copies them into
 * properties, sets the title from the document and wires the two toolbar soft keys. OnResume hosts
 * the page's fragment in the renderer container. Soft key taps pass a 500 ms debounce and then run
 * their actions through the actor, while the radio-group and form-binding helpers pair renderers
 * with form items by XML element.
 */
using Android.App;
using Android.OS;
using Android.Text;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Android.Net;
using Android.Provider;
using AndroidX.Core.Content;
using Android.Database;
using Android.Content;
using System.Xml.Linq;
using Xamarin.Forms.Platform.Android;

namespace LordeLor
{
    [Activity(Label = "MesiaActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MesiaActivity : AppCompatActivity, MesiaDialogFragmentListener, RendererCallback
    {
        #region Properties
        /// <summary>
        /// Debounce flag shared by all soft key handlers. CheckBusy sets it, and a main-looper
        /// callback clears it 500 ms later.
        /// </summary>
        private bool isBusy = false;
        /// <summary>
        /// MesiaDialogFragment reads this through MesiaDialogFragmentListener when its positive
        /// button is tapped, so it must hold the intended action before the dialog is answered.
        /// </summary>
        public Action MesiaDialogPositiveButtonClickAction { get; set; }
        private AndroidX.AppCompat.Widget.Toolbar Toolbar { get; set; }
        private TextView TitleView { get; set; }
        private Button Soft1Button { get; set; }
        private ImageButton Soft1BackButton { get; set; }
        private Button Soft2Button { get; set; }
        private FrameLayout RendererContainer { get; set; }
        /// <summary>
        /// Set to true only when the back or close icon is tapped, just before the soft 1 actions
        /// run. Nothing in this class sets it back to false.
        /// </summary>
        public bool IsTransitionBack { get; private set; }
        public MesiaClient Client { get; private set; }
        public XDocument Document { get; private set; }
        public ContentsContext Context { get; private set; }
        /// <summary>
        /// Both delegate to Context, so they can be used only after OnCreate has filled it.
        /// </summary>
        public URLResolver URLResolver => Context.URLResolver;
        public VariableSet VariableSet => Context.VariableSet;
        public ActionMap ActionMap { get; private set; }
        public IActor Actor { get; private set; }
        /// <summary>
        /// Both stay null when the document has no matching soft key element. The button is hidden
        /// in that case, so the null list is never acted on.
        /// </summary>
        private IEnumerable<IMesiaAction> Soft1KeyActions { get; set; }
        private IEnumerable<IMesiaAction> Soft2KeyActions { get; set; }
        private Renderer Renderer { get; set; }
        private FormController FormController { get; set; }
        private IEnumerable<RadioGroup> RadioGroups { get; set; }
        private MesiaPage Page { get; set; }

        #endregion

        #region Life cycle

        /// <summary>
        /// Reads the static hand-off holders, so it shows whatever AndroidMesiaClient stored last
        /// before this activity was created.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_mesia);

            Toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            TitleView = Toolbar.FindViewById<TextView>(Resource.Id.title);
            Soft1Button = Toolbar.FindViewById<Button>(Resource.Id.soft1_button);
            Soft1BackButton = Toolbar.FindViewById<ImageButton>(Resource.Id.soft1_back_button);
            Soft2Button = Toolbar.FindViewById<Button>(Resource.Id.soft2_button);
            RendererContainer = FindViewById<FrameLayout>(Resource.Id.RendererContainer);

            Client = TemporalyMesiaPageData.Client;
            Document = TemporalyMesiaPageData.Document;
            Context = TemporalyMesiaPageData.Context;
            ActionMap = TemporalyMesiaPageData.ActionMap;
            Actor = TemporalyMesiaPageData.Actor;
            Page = LordeLor.Droid.TemporalyMesiaPage.Page;

            TitleView.Text = Document.Title();

            InitializeSoftKey();
        }

        /// <summary>
        /// Rendering happens on every resume, not only on creation.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            RenderDocument();
        }

        #endregion

        #region SoftKey

        /// <summary>
        /// Sets up each soft key from its document element. The label picks the button style, and
        /// the handler attribute picks where the actions come from: a named entry in ActionMap, or
        /// actions built from the element's children.
        /// </summary>
        private void InitializeSoftKey()
        {
            // A present element with a missing or empty label gives an empty string, not null, so
            // its button is still shown, with no text. Two labels are replaced with fixed text,
            // and all others pass through unchanged.
            string? ReplaceSoftKeyLabelText(string? text)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return "";
                }

                switch (text)
                {
                    case "確認":
                        return "次へ";
                    case "ﾒﾆｭｰ":
                        return "TOP";
                    default:
                        return text;
                }
            }

            var soft1KeyElement = Document.Soft1Key();
            string soft1KeyLabelText = null;
            if (soft1KeyElement != null)
            {
                soft1KeyLabelText = ReplaceSoftKeyLabelText(soft1KeyElement.AttributeAsString("label"));

                var soft1KeyHandlerName = soft1KeyElement.AttributeAsString("handler");
                if (soft1KeyHandlerName == null)
                {
                    Soft1KeyActions = new ActionBuilder(Document, URLResolver).BuildInnerOfElement(soft1KeyElement);
                }
                else
                {
                    Soft1KeyActions = ActionMap[soft1KeyHandlerName];
                }
            }
            // Null here means only that the document has no soft 1 element, so both soft 1 views
            // are hidden.
            if (soft1KeyLabelText == null)
            {
                Soft1Button.Visibility = Android.Views.ViewStates.Gone;
                Soft1BackButton.Visibility = Android.Views.ViewStates.Gone;
            }
            else if (soft1KeyLabelText == "戻る")
            {
                // InitializeSoftKey runs once per activity, from OnCreate, so each click handler
                // is attached once.
                Soft1BackButton.Click += async (sender, e) =>
                {
                    if (CheckBusy())
                        return;
                    // Set before the actions are awaited, so it is already true while they run.
                    IsTransitionBack = true;
                    await Soft1Button_Clicked();
                };
                Soft1Button.Visibility = Android.Views.ViewStates.Gone;
                Soft1BackButton.Visibility = Android.Views.ViewStates.Visible;
            }
            else if (soft1KeyLabelText == "キャンセル" || soft1KeyLabelText == "ｷｬﾝｾﾙ")
            {
                Soft1BackButton.Click += async (sender, e) =>
                {
                    if (CheckBusy())
                        return;
                    IsTransitionBack = true;
                    await Soft1Button_Clicked();
                };
                Soft1Button.Visibility = Android.Views.ViewStates.Gone;
                // Same as the back case, except that the icon is swapped to the close drawable.
                Soft1BackButton.SetImageResource(Resource.Drawable.ic_close_white_24dp);
                Soft1BackButton.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                Soft1Button.Click += async (sender, e) =>
                {
                    if (CheckBusy())
                        return;
                    await Soft1Button_Clicked();
                };
                Soft1Button.Visibility = Android.Views.ViewStates.Visible;
                Soft1BackButton.Visibility = Android.Views.ViewStates.Gone;
                Soft1Button.Text = soft1KeyLabelText;
            }

            var soft2KeyElement = Document.Soft2Key();
            string soft2KeyLabelText = null;
            if (soft2KeyElement != null)
            {
                soft2KeyLabelText = ReplaceSoftKeyLabelText(soft2KeyElement.AttributeAsString("label"));

                var soft2KeyHandlerName = soft2KeyElement.AttributeAsString("handler");
                if (soft2KeyHandlerName == null)
                {
                    Soft2KeyActions = new ActionBuilder(Document, URLResolver).BuildInnerOfElement(soft2KeyElement);
                }
                else
                {
                    Soft2KeyActions = ActionMap[soft2KeyHandlerName];
                }
            }
            if (soft2KeyLabelText == null)
            {
                Soft2Button.Visibility = Android.Views.ViewStates.Gone;
            }
            else
            {
                Soft2Button.Click += async (sender, e) =>
                {
                    if (CheckBusy())
                        return;
                    await Soft2Button_Clicked();
                };
                Soft2Button.Visibility = Android.Views.ViewStates.Visible;

                Soft2Button.Text = soft2KeyLabelText;
            }
        }

        /// <summary>
        /// Returns true to drop a tap. Example: a tap at 0 ms proceeds and sets the flag, a tap at
        /// 300 ms is dropped, and a tap at 600 ms proceeds because the posted callback cleared the
        /// flag at 500 ms, whether or not the first action has finished.
        /// </summary>
        private bool CheckBusy()
        {
            if (isBusy)
            {
                return true;
            }
            else
            {
                isBusy = true;
                new Android.OS.Handler(Android.OS.Looper.MainLooper).PostDelayed(() =>
                {
                    isBusy = false;
                }, 500);
                return false;
            }
        }

        private async Task Soft1Button_Clicked()
        {
            await Actor.ActAsync(Soft1KeyActions);
        }

        private async Task Soft2Button_Clicked()
        {
            await Actor.ActAsync(Soft2KeyActions);
        }

        #endregion

        #region RenderDocument

        /// <summary>
        /// Hosts the MesiaPage in the container; the page builds its form controller, renderers and
        /// bindings each time it appears.
        /// </summary>
        private void RenderDocument()
        {
            // Replace swaps out any earlier fragment in the container, so repeated resumes do not
            // stack page fragments.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.RendererContainer, Page.CreateSupportFragment(this)).Commit();
        }

        private void BindFormItems()
        {
            // Only renderers that implement IFormItemBindable are considered, and a renderer whose
            // node has no matching form item is skipped.
            Renderer.GatherWhere(r => r is IFormItemBindable).ForEach(r =>
            {
                var formItem = FormController.FindFormItem(r.Node as XElement);
                if (formItem == null)
                {
                    return;
                }
                (r as IFormItemBindable).BindFormItem(formItem);
            });
        }

        private void InitializeRadioButtonGroups()
        {
            var radioButtonRenderers = Renderer.GatherWhere(r => r is RenderRadioButton).Select(r => r as RenderRadioButton);
            // Groups come from the form items outside any form plus the items of each form.
            // ToArray runs the lazy queries once and fixes the result.
            RadioGroups = CreateRadioGroup(FormController.RemainingFormItems, radioButtonRenderers)
                .Concat(FormController.Forms.SelectMany(f => CreateRadioGroup(f.FormItems, radioButtonRenderers)))
                .ToArray();
        }

        /// <summary>
        /// Builds one RadioGroup per radio group item, pairing each of its radio items with the
        /// first renderer whose element matches.
        /// </summary>
        private IEnumerable<RadioGroup> CreateRadioGroup(IEnumerable<FormItem> formItems, IEnumerable<RenderRadioButton> radioButtonRenderers)
        {
            return formItems.Where(item => item is RadioButtonGroupFormItem).Select(item => item as RadioButtonGroupFormItem).Select(groupItem =>
            {
                var radioButtons = groupItem.RadioButtonFormItems.Select(radioButtonItem =>
                {
                    return radioButtonRenderers.First(r =>
                    {
                        var element = r.Node as XElement;
                        if (element.Is(MesiaElementName.Input))
                        {
                            // For an input element, the name and value attributes of the form
                            // item's element and of the renderer's element must both be equal.
                            return radioButtonItem.Element!.AttributeAsString("name") == element.AttributeAsString("name") &&
                                radioButtonItem.Element!.AttributeAsString("value") == element.AttributeAsString("value");
                        }
                        else if (element.Is(MesiaElementName.Option))
                        {
                            // For an option element, the name comes from the parent element and is
                            // compared with the item's Name; the option's value is compared with
                            // its Value.
                            return radioButtonItem.Name == element.Parent.AttributeAsString("name") &&
                                radioButtonItem.Value == element.AttributeAsString("value");
                        }
                        // Any other element kind is rejected; First also throws when no renderer
                        // matches a radio item.
                        throw new InvalidOperationException();
                    });
                }).Select(r => r.RadioButton).ToArray();

                return new RadioGroup(groupItem.Name!, radioButtons);
            });
        }
        #endregion

        #region RendererCallback
        IActor RendererCallback.Actor => Actor;
        public void ShowMultipleSelection(MultipleSelectionView view) => Page.ShowMultipleSelection(view);
        public void HideMultipleSelection() => Page.HideMultipleSelection();
        #endregion
    }
}
