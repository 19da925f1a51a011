/*
 * Renders its single child inside a bordered card: a Frame with the card background, rounded
 * corners and outer margin, holding a padded ContentView around the child's view. When actions are
 * given, a single tap on the frame runs them through Callback.Actor.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal class RenderCard : ContentRenderer
    {
        public override Display Display => Display.Block;

        private Color BackgroundColor { get; set; }
        private IEnumerable<IMesiaAction> Actions { get; }


        public RenderCard(XNode node, RendererCallback callback, Color backgroundColor, IEnumerable<IMesiaAction> actions)
            : base(node, callback)
        {
            BackgroundColor = backgroundColor;
            Actions = actions;
        }

        protected override View CreateView()
        {
            var frame = new Frame
            {
                BorderColor = MesiaColor.Gray,
                BackgroundColor = BackgroundColor,
                Padding = 0,
                Margin = 8,
                CornerRadius = 4
            };

            var innerContent = new ContentView
            {
                Padding = 8,
                Margin = 0,
                Content = Content.View
            };
            frame.Content = innerContent;

            // With null actions no gesture recognizer is added, so the card does not respond to
            // taps.
            if (Actions != null)
            {
                frame.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(async () =>
                    {
                        // A card without a callback accepts taps but does nothing.
                        if (Callback != null)
                        {
                            await Callback.Actor.ActAsync(Actions);
                        }
                    }),
                    NumberOfTapsRequired = 1
                });
            }

            return frame;
        }
    }
}
