using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LordeLor {
#if false // one copy built: LayoutData.cs and Enums.cs
    internal enum LayoutState {
        NotLayouted,
        Layouting,
        Completed,
    }

    internal class LayoutData {
        public Renderer Renderer { get; set; }
        public View View { get; set; }
        public SizeRequest SizeRequest { get; set; }
    }
#endif

    internal class BlockLayout : StackLayout {
        private RenderBlock Renderer { get; }
        private IList<LayoutData> LayoutDataList { get; set; } = new List<LayoutData>();

        private LayoutState State { get; set; } = LayoutState.NotLayouted;

        public BlockLayout(RenderBlock renderer) {
            Renderer = renderer;
            Orientation = StackOrientation.Vertical;
            Spacing = 0;
        }

        /// <summary>
        /// Layout runs once: the first measure hides the block, waits off the main thread for
        /// images to finish loading, then builds the rows on the main thread and shows the block.
        /// Later measures only return the base result.
        /// </summary>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint) {
            if (State == LayoutState.NotLayouted) {
                State = LayoutState.Layouting;
                IsVisible = false;
                InitializeLayoutData();

                // The wait blocks a pool thread, not the UI thread. Size requests and row building
                // must run back on the main thread because they touch views.
                Task.Factory.StartNew(() => {
                    WaitAllImageLoading();
                    Device.BeginInvokeOnMainThread(() => {
                        UpdateSizeRequest();
                        // The width captured is the constraint from the first measure, so rows are
                        // not rebuilt if the width changes later.
                        LayoutBlock(widthConstraint);
                        IsVisible = true;
                    });
                });
            }

            return base.OnMeasure(widthConstraint, heightConstraint);
        }

        private void InitializeLayoutData() {
            foreach (Renderer renderer in Renderer.Children) {
                var view = renderer.View;
                view.VerticalOptions = LayoutOptions.Center;
                Children.Add(view);

                var data = new LayoutData() { Renderer = renderer, View = view };
                LayoutDataList.Add(data);
            }
        }

        /// <summary>
        /// Polls every 10 ms until each image reports it has loaded, so its measured size is final.
        /// An image that never finishes loading keeps this loop running.
        /// </summary>
        private void WaitAllImageLoading() {
            foreach (var data in LayoutDataList) {
                if (data.View is Image image) {
                    while (image.IsLoading) {
                        Thread.Sleep(10);
                    }
                }
            }
        }

        private void UpdateSizeRequest() {
            foreach (var data in LayoutDataList) {
                // Measured with unbounded space, so each request is the view's natural single-line
                // size. Row fitting compares these against the block width.
                data.SizeRequest = data.View.Measure(double.PositiveInfinity, double.PositiveInfinity);
            }
        }

        /// <summary>
        /// Rebuilds Children as a list of horizontal rows. Block views and anchors get rows of
        /// their own, and text labels are split across rows when they do not fit.
        /// </summary>
        private void LayoutBlock(double width) {
            Children.Clear();
            StackLayout currentRow = null;
            void EndCurrentRow() {
                // Empty rows are dropped, so consecutive breaks do not add blank rows.
                if (currentRow == null || currentRow.Children.Count == 0) return;

                currentRow.Spacing = Renderer.HorizontalSpacing;

                // A row that already has an expanding child fills the width itself, so alignment
                // spacers would have no effect.
                var isExpandsExist = currentRow.Children.FirstOrDefault(view => view.HorizontalOptions.Expands) != null;
                if (Renderer.Align == BlockAlign.FillEqually) {
                    currentRow.Children.ForEach(view => view.HorizontalOptions = LayoutOptions.FillAndExpand);
                }
                else if (!isExpandsExist) {
                    switch (Renderer.Align) {
                        case BlockAlign.Left:
                            // Zero-size expanding spacers take up the free space: one after the
                            // content for left, one on each side for center, one before it for
                            // right.
                            currentRow.Children.Add(BlockLayout.ExpandableView());
                            break;
                        case BlockAlign.Center:
                            currentRow.Children.Insert(0, BlockLayout.ExpandableView());
                            currentRow.Children.Add(BlockLayout.ExpandableView());
                            break;
                        case BlockAlign.Right:
                            currentRow.Children.Insert(0, BlockLayout.ExpandableView());
                            break;
                    }
                }
                Children.Add(currentRow);
            }
            void BeginNewRow() {
                EndCurrentRow();
                currentRow = new StackLayout() { Orientation = StackOrientation.Horizontal, Padding = 0, Spacing = 0 };
            }
            // The free space is the block width minus the widths and spacing of the views already
            // in the row. A view not in LayoutDataList, such as a split label, is measured here.
            // Example: width 320, one view of width 100, spacing 0 gives 220.
            double RestWidth() {
                var used = 0.0;
                foreach (var child in currentRow.Children) {
                    var data = LayoutDataList.FirstOrDefault(d => d.View == child);
                    var childWidth = data != null
                        ? data.SizeRequest.Request.Width
                        : child.Measure(double.PositiveInfinity, double.PositiveInfinity).Request.Width;
                    used += childWidth + Renderer.HorizontalSpacing;
                }
                return System.Math.Max(0, width - used);
            }
            bool CanFitInWidth(SizeRequest sizeRequest) {
                var restWidth = RestWidth();
                return sizeRequest.Request.Width <= restWidth;
            }

            BeginNewRow();

            foreach (var data in LayoutDataList) {
                var renderer = data.Renderer;
                var view = data.View;
                var sizeRequest = data.SizeRequest;

                switch (renderer) {
                    case RenderLabel rl: {
                            var label = view as Label;
                            var fontSize = label.FontSize;
                            var text = label.Text;
                            // Each pass puts the part that fits on the current row and carries the
                            // rest to a new row, until the remaining text fits or nothing is left
                            // over.
                            while (true) {
                                if (text == label.Text && CanFitInWidth(sizeRequest))
                                {
                                    currentRow.Children.Add(label);
                                    break;
                                }
                                else {
                                    // Separate text to fits into width
                                    var restWidth = RestWidth();
                                    var (children, separated) = text.SeparateToFitsInWidth(restWidth, fontSize);
                                    // Each piece becomes a new RenderLabel with the same node,
                                    // callback and font, so it is styled and behaves like the
                                    // original.
                                    var newRenderLabel = new RenderLabel(rl.Node, rl.Callback, children, rl.Font);
                                    newRenderLabel.InitializeView();
                                    currentRow.Children.Add(newRenderLabel.View);
                                    if (!string.IsNullOrEmpty(separated))
                                    {
                                        text = separated;
                                        BeginNewRow();
                                    }
                                    else {
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    case RenderBr _:
                        // A break right after an anchor is skipped, because an anchor already ends
                        // its row.
                        if (!(renderer.PreviousSibling is RenderAnchor)) {
                            currentRow.Children.Add(view);
                            BeginNewRow();
                        }
                        break;

                    case var _ when renderer.Display == Display.Block:
                        EndCurrentRow();
                        Children.Add(view);
                        BeginNewRow();
                        break;
                    case var _ when renderer.Display == Display.Inline: {
                            if (!CanFitInWidth(sizeRequest))
                            {
                                BeginNewRow();
                            }

                            // A minimum width equal to the whole block makes the inline view take
                            // a full row when the layout is shrunk.
                            view.MinimumWidthRequest = width;
                            currentRow.Children.Add(view);
                            break;
                        }
                    case var _ when renderer.Display == Display.Anchor:
                        // Anchors stretch across the row and always end it.
                        view.HorizontalOptions = LayoutOptions.FillAndExpand;
                        currentRow.Children.Add(view);
                        BeginNewRow();
                        break;
                }
            }

            EndCurrentRow();

            State = LayoutState.Completed;
        }

        /// <summary>
        /// Makes a copy of a label with new text while keeping its font, colors, alignment and
        /// layout options.
        /// </summary>
        private Label CopyLabel(Label label, string text) {
            return new Label() {
                Text = text,
                FontSize = label.FontSize,
                FontFamily = label.FontFamily,
                TextColor = label.TextColor,
                BackgroundColor = label.BackgroundColor,
                VerticalOptions = label.VerticalOptions,
                HorizontalOptions = label.HorizontalOptions,
                LineBreakMode = label.LineBreakMode,
                Margin = label.Margin,
                Scale = label.Scale,
                Style = label.Style,
                VerticalTextAlignment = label.VerticalTextAlignment,
            };
        }

        /// <summary>
        /// Transparent zero-size filler that only takes up spare horizontal space.
        /// </summary>
        internal static View ExpandableView() {
            return new BoxView() {
                BackgroundColor = Color.Transparent,
                WidthRequest = 0,
                HeightRequest = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
        }
    }
}
