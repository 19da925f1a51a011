/*
 * Renders an InputKit RadioButton carrying the option's Value and initial checked state, styled
 * from the font. BindFormItem ties IsChecked two-way to a RadioButtonFormItem once the view
 * exists.
 */
using System.Xml.Linq;
using Plugin.InputKit.Shared.Controls;
using Xamarin.Forms;

namespace LordeLor
{
    internal class RenderRadioButton : Renderer, IFormItemBindable
    {
        public override Display Display => Display.Inline;

        private string Name { get; set; }
        private string Value { get; set; }
        private bool Checked { get; set; }
        private MesiaFont Font { get; }

        /// <summary>
        /// Null until InitializeView has run, or when View holds something other than a
        /// RadioButton.
        /// </summary>
        public RadioButton RadioButton => View as RadioButton;


        public RenderRadioButton(XNode node, RendererCallback callback, string name, string value, bool @checked, MesiaFont font)
            : base(node, callback)
        {
            Name = name;
            Value = value;
            Checked = @checked;
            Font = font;
        }

        protected override View CreateView()
        {
            var view = new RadioButton
            {
                IsChecked = Checked,
                Value = Value,
                TextColor = Font.Color,
                TextFontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                Color = Color.FromRgb(227, 108, 158)
            };

            return view;
        }

        public void BindFormItem(FormItem formItem)
        {
            // Without a form item, or before the view is built, this returns without binding. A
            // form item of another type becomes a null binding context.
            if (formItem == null || View == null) return;
            var radiobuttonFormItem = formItem as RadioButtonFormItem;
            var radiobutton = View as RadioButton;
            radiobutton.BindingContext = radiobuttonFormItem;
            radiobutton.SetBinding(RadioButton.IsCheckedProperty, nameof(RadioButtonFormItem.IsChecked), BindingMode.TwoWay);
        }
    }
}
