/*
 * Renders its content as a collapsible panel: a framed vertical stack with a full-width header
 * button over a padded content view. The panel starts closed with the content hidden. Each header
 * click flips IsOpen, swapping the header image and showing or hiding the content. The open state
 * is held on the renderer, not on the view.
 */
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal class RenderAccordion : ContentRenderer
    {
        public override Display Display => Display.Block;

        private string Title { get; set; }
        private MesiaFont TitleFont { get; set; }
        private Color TitleBackgroundColor { get; set; }
        private bool IsOpen { get; set; }
        private static readonly string HeaderImageOpen = "baseline_expand_more_black_24.png";
        private static readonly string HeaderImageClose = "baseline_expand_less_black_24.png";


        public RenderAccordion(XNode node, RendererCallback callback, string title, MesiaFont titleFont, Color titleBackgroundColor)
            : base(node, callback)
        {
            Title = title;
            TitleFont = titleFont;
            TitleBackgroundColor = titleBackgroundColor;
            // Starts closed, matching the hidden content view and the HeaderImageOpen icon set in
            // CreateView.
            IsOpen = false;
        }

        protected override View CreateView()
        {
            var frame = new Frame
            {
                BorderColor = MesiaColor.Gray,
                Padding = 0,
                Margin = 4,
                CornerRadius = 4
            };
            var stackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = 0,
                Margin = 0,
                Spacing = 0
            };
            frame.Content = stackLayout;

            var header = new Button
            {
                Text = Title,
                TextColor = TitleFont.Color,
                FontSize = TitleFont.FontSize.RawSize(),
                FontFamily = TitleFont.FontFace.FontFamily(),
                FontAttributes = TitleFont.FontStyle.FontAttributes(),
                BackgroundColor = TitleBackgroundColor,
                HorizontalOptions = LayoutOptions.Fill,
                Image = (FileImageSource)HeaderImageOpen,
                CornerRadius = 0,
            };
            header.Effects.Add(new FontSizeConversionEffect());
            header.Effects.Add(new AccordionHeaderEffect());
            stackLayout.Children.Add(header);
            
            var content = new ContentView
            {
                Padding = 8,
                Margin = 0,
                Content = Content.View,
                IsVisible = false
            };
            stackLayout.Children.Add(content);

            // The handler captures these two views, so Toggle always acts on the controls built by
            // this CreateView call.
            header.Clicked += (sender, e) => Toggle(header, content);

            return frame;
        }

        private void Toggle(Button header, View content)
        {
            // Closed shows HeaderImageOpen and open shows HeaderImageClose. After each click, the
            // content's visibility equals IsOpen.
            IsOpen = !IsOpen;
            header.Image = (FileImageSource)(IsOpen ? HeaderImageClose : HeaderImageOpen);
            content.IsVisible = IsOpen;
        }
    }
}
