/*
 * Renders an InputKit CheckBox styled from the font and starting at the given checked state.
 * BindFormItem can bind that control two-way to a CheckBoxFormItem, so the form item's IsChecked
 * and the box's state follow each other.
 */
using System.Xml.Linq;
using Plugin.InputKit.Shared.Controls;
using Xamarin.Forms;

namespace LordeLor
{
    internal class RenderCheckbox : Renderer, IFormItemBindable
    {
        public override Display Display => Display.Inline;

        private string Name { get; set; }
        private string Value { get; set; }
        private bool Checked { get; set; }
        private MesiaFont Font { get; }


        public RenderCheckbox(XNode node, RendererCallback callback, string name, string value, bool @checked, MesiaFont font)
            : base(node, callback)
        {
            Name = name;
            Value = value;
            Checked = @checked;
            Font = font;
        }

        protected override View CreateView()
        {
            var view = new CheckBox
            {
                Type = CheckBox.CheckType.Check,
                TextColor = Font.Color,
                TextFontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                Color = Color.FromRgb(227, 108, 158),
                IsChecked = Checked
            };

            return view;
        }

        public void BindFormItem(FormItem formItem)
        {
            // Binding needs the view, so call this after InitializeView. Before that, or with no
            // form item, nothing is bound.
            if (formItem == null || View == null) return;
            // A form item of another type becomes null here through as, leaving the binding
            // without a source.
            var checkboxFormItem = formItem as CheckBoxFormItem;
            var checkbox = View as CheckBox;
            checkbox.BindingContext = checkboxFormItem;
            checkbox.SetBinding(CheckBox.IsCheckedProperty, nameof(CheckBoxFormItem.IsChecked), BindingMode.TwoWay);
        }
    }
}
