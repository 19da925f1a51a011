/*
 * Renders a text or password input as an inline entry whose width fits Size characters and whose
 * keyboard follows the input style; once the view exists, its text can be bound two-way to a form
 * item.
 */
using System.Linq;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    class RenderTextField : Renderer, IFormItemBindable
    {
        static readonly IStringWidthCalculator StringWidthCalculator = DependencyService.Get<IStringWidthCalculator>();

        public override Display Display => Display.Inline;

        RenderTextFieldType Type { get; }
        string Name { get; }
        string InitialValue { get; }
        int Size { get; }
        InputStyle InputStyle { get; }

        Keyboard Keyboard
        {
            get
            {
                // Kana-kanji styles use the default keyboard, ASCII the email keyboard and Number
                // the numeric one; any other style falls back to the default.
                switch(InputStyle)
                {
                    case InputStyle.KanaKanji_1:
                    case InputStyle.KanaKanji_2:
                        return Keyboard.Default;
                    case InputStyle.ASCII:
                        return Keyboard.Email;
                    case InputStyle.Number:
                        return Keyboard.Numeric;
                    default:
                        return Keyboard.Default;
                }
            }
        }

        public RenderTextField(XNode node, RendererCallback callback, RenderTextFieldType type, string name, string initialValue, int size, InputStyle inputStyle)
            : base(node, callback)
        {
            Type = type;
            Name = name;
            InitialValue = initialValue;
            Size = size;
            InputStyle = inputStyle;
        }

        protected override View CreateView()
        {
            var isPassword = Type == RenderTextFieldType.Password;
            var entry = new Entry
            {
                Text = InitialValue,
                IsPassword = isPassword,
                BackgroundColor = Color.FromHex("#fce9f1"),
                Keyboard = Keyboard,
                Margin = new Thickness(0),
            };

            entry.Effects.Add(new FontSizeConversionEffect());

            // Width is measured before the password changes below, and the flag is passed in so
            // that room is left for the password button.
            entry.WidthRequest = CalculateWidthRequest(entry.FontSize, isPassword);

            if (isPassword)
            {
                entry.Effects.Add(new OptionalPasswordMaskingEffect());
                // Replaces the keyboard chosen from the input style, so password fields ignore
                // InputStyle.
                entry.Keyboard = Keyboard.Create(KeyboardFlags.None);
            }

            return entry;
        }

        double CalculateWidthRequest(double fontSize, bool isPassword)
        {
            double pwButtonWidth = isPassword ? 48 : 0;

            // Size is the count of characters, each measured as 'w': Size 3 measures "www", plus
            // 48 for a password field. A negative Size makes Enumerable.Range throw.
            var chars = Enumerable.Range(0, Size).Select(arg => 'w').ToArray();
            return StringWidthCalculator.CalculateStringWidth(new string(chars), fontSize) + pwButtonWidth;
        }

        public void BindFormItem(FormItem formItem)
        {
            // Calls before CreateView are ignored, as there is no entry to bind.
            if (formItem is null || View is null) return;

            var textFormItem = formItem as TextFormItem;
            var entry = View as Entry;

            entry.BindingContext = textFormItem;
            entry.SetBinding(Entry.TextProperty, "Text", BindingMode.TwoWay);
        }
    }
}
