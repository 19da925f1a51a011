/*
 * Renders a MesiaButton whose text, image and font come from the constructor arguments. The border
 * style picks extra effects, and a click passes the stored actions to Callback.Actor to run
 * asynchronously.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    /// <summary>
    /// ボタンタグのモデル.
    /// </summary>
    internal class RenderButton : Renderer
    {
        public override Display Display => Display.Inline;

        private MesiaFont Font { get; }
        private ButtonBorderStyle BorderStyle { get; }
        private string Text { get; }
        private IMesiaImageSource ImageSource { get; }
        private IEnumerable<IMesiaAction> Actions { get; }


        public RenderButton(XNode node, RendererCallback callback, MesiaFont font, ButtonBorderStyle borderStyle, string text, IMesiaImageSource imageSource, IEnumerable<IMesiaAction> actions)
            : base(node, callback)
        {
            Font = font;
            BorderStyle = borderStyle;
            Text = text;
            ImageSource = imageSource;
            Actions = actions;
        }

        protected override View CreateView()
        {
            var view = new MesiaButton
            {
                Text = Text,
                TextColor = Font.Color,
                FontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                FontAttributes = Font.FontStyle.FontAttributes(),
                Padding = new Thickness(8, 0),
                ImageSource = ImageSource
            };
            // Only None adds TextButtonEffect; every other style adds nothing here.
            switch (BorderStyle)
            {
                case ButtonBorderStyle.None:
                    view.Effects.Add(new TextButtonEffect());
                    break;
                default:
                    break;
            }
            // FontSizeConversionEffect is added for every border style, after any style effect.
            view.Effects.Add(new FontSizeConversionEffect());

            // Callback is read when clicked, not when the view is created.
            view.Clicked += async (sender, e) => { await Callback.Actor.ActAsync(Actions); };

            return view;
        }
    }
}
