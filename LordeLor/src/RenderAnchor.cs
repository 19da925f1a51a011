/*
 * Renders a tappable anchor: a MesiaAnchor styled from the given font and image source, with a
 * transparent background and 8-unit horizontal padding. Clicking it hands the stored action list
 * to Callback.Actor, which runs them asynchronously.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal class RenderAnchor : Renderer
    {
        /// <summary>
        /// Anchor display, unlike the Inline display of buttons and labels.
        /// </summary>
        public override Display Display => Display.Anchor;

        private MesiaFont Font { get; }
        private string Text { get; }
        private IMesiaImageSource ImageSource { get; }
        private IEnumerable<IMesiaAction> Actions { get; }


        public RenderAnchor(XNode node, RendererCallback callback, MesiaFont font, string text, IMesiaImageSource imageSource, IEnumerable<IMesiaAction> actions)
            : base(node, callback)
        {
            Font = font;
            Text = text;
            ImageSource = imageSource;
            Actions = actions;
        }

        protected override View CreateView()
        {
            var view = new MesiaAnchor
            {
                Text = Text,
                TextColor = Font.Color,
                FontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                FontAttributes = Font.FontStyle.FontAttributes(),
                BackgroundColor = Color.Transparent,
                Margin = 0,
                Padding = new Thickness(8, 0),
                ImageSource = ImageSource
            };
            view.Effects.Add(new FontSizeConversionEffect());

            // Callback and Actions are read at click time, not when the view is built, and each
            // click calls ActAsync again.
            view.Clicked += async (sender, e) => { await Callback.Actor.ActAsync(Actions); };

            return view;
        }
    }
}
