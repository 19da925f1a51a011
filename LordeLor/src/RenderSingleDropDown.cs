/*
 * Renders a single-choice drop-down as an inline picker styled by the given font and sized to fit
 * its longest option; once the view exists, its selected index can be bound two-way to a form
 * item.
 */
using System.Linq;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    class RenderSingleDropDown : Renderer, IFormItemBindable
    {
        public override Display Display => Display.Inline;

        static readonly IStringWidthCalculator StringWidthCalculator = DependencyService.Get<IStringWidthCalculator>();

        string Name { get; set; }
        System.Collections.Generic.IEnumerable<Option> Options { get; set; }
        public MesiaFont Font { get; }

        public RenderSingleDropDown(XNode node, RendererCallback callback, string name, System.Collections.Generic.IEnumerable<Option> options, MesiaFont font)
            : base(node, callback)
        {
            Name = name;
            Options = options;
            Font = font;
        }

        protected override View CreateView()
        {
            // The preselected item is the first option marked Selected, or none if no option is
            // marked.
            var picker = new Picker
            {
                ItemsSource = Options.ToList(),
                SelectedItem = Options.FirstOrDefault(option => option.Selected),
                TextColor = Font.Color,
                FontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                FontAttributes = Font.FontStyle.FontAttributes(),
                BackgroundColor = Color.FromHex("#fce9f1"),
            };

            // Options must hold at least one entry, since Max on an empty sequence throws.
            var maxWidth = Options.Select(option => option.ToString())
                                  .Select(str => StringWidthCalculator.CalculateStringWidth(str, picker.FontSize))
                                  .Max();

            // A fixed 32 is added beyond the widest text, so a widest option measuring 68 gives a
            // width of 100.
            picker.WidthRequest = maxWidth + 32;

            return picker;
        }

        public void BindFormItem(FormItem formItem)
        {
            // Binding needs the view, so calls made before CreateView are ignored.
            if (formItem is null || View is null) return;

            var singleDropDownFormItem = formItem as SingleDropDownFormItem;
            var picker = View as Picker;

            picker.BindingContext = singleDropDownFormItem;
            picker.SetBinding(Picker.SelectedIndexProperty, "SelectedIndex", BindingMode.TwoWay);
        }
    }
}
