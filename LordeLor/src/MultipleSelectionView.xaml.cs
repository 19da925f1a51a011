/*
 * Presents a list of selectable items and reports the user's decision through the completion or
 * cancel delegate its creator supplies. Switch toggles add items to or remove them from
 * SelectedItems, and OK passes that list as it stands to the completion.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LordeLor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultipleSelectionView : ContentView
    {
        ObservableCollection<MultipleSelectionItem> Items { get; set; }
        IList<MultipleSelectionItem> SelectedItems { get; set; }
        Action<IEnumerable<MultipleSelectionItem>> Completion { get; set; }
        Action CancelHandler { get; set; }

        /// <summary>
        /// Leaves the list and delegates null, so only instances from the internal constructor can
        /// handle toggles and button presses.
        /// </summary>
        public MultipleSelectionView()
        {
            InitializeComponent();
        }

        internal MultipleSelectionView(
            IEnumerable<MultipleSelectionItem> items,
            Action<IEnumerable<MultipleSelectionItem>> completion,
            Action cancelHandler)
        {
            InitializeComponent();
            Items = items.ToObservableCollection();
            SelectedItems = new List<MultipleSelectionItem>();
            Completion = completion;
            CancelHandler = cancelHandler;
            ListView.ItemsSource = Items;
        }

        void OnChanged(object sender, ToggledEventArgs e)
        {
            var cell = sender as SwitchCell;
            // Relies on each cell's binding context being one of the MultipleSelectionItem objects
            // in Items.
            var item = (MultipleSelectionItem)cell.BindingContext;
            if (cell.On)
                SelectedItems.Add(item);
            else
                SelectedItems.Remove(item);
        }

        void CancelButtonClicked(object sender, EventArgs e)
        {
            CancelHandler();
        }

        void OkButtonClicked(object sender, EventArgs e)
        {
            Completion(SelectedItems);
        }
    }
}
