/*
 * Shows a dialog with one on/off switch per item and returns the edited list to the parent
 * fragment manager. NewInstance stores the items as JSON in the fragment arguments. OnCreateDialog
 * rebuilds the list from that JSON and builds a vertical layout of switches. Each switch writes
 * its state straight into its item. OK serializes the whole list back under RequestKey/ResultKey,
 * while cancel sends nothing, so toggles made before cancelling are lost.
 */
using Android.OS;
using AndroidX.Fragment.App;
using Android.Widget;
using System.Collections.Generic;
using System.Text.Json;

namespace LordeLor
{
    public class MultipleSelectionDialogFragment : DialogFragment
    {
        /// <summary>
        /// Receivers listen for this request key on the parent fragment manager and read the JSON
        /// string stored under ResultKey.
        /// </summary>
        public const string RequestKey = $"{nameof(MultipleSelectionDialogFragment)}.Request";
        public const string ResultKey = $"{nameof(MultipleSelectionDialogFragment)}.Result";


        private static class ArgumentName
        {
            public const string Items = nameof(Items);
        }

        public static MultipleSelectionDialogFragment NewInstance(IList<MultipleSelectionItem> items)
        {
            var frag = new MultipleSelectionDialogFragment();

            var bundle = new Bundle();
            // The list travels as a JSON string in the arguments so OnCreateDialog can rebuild it
            // when the fragment is recreated.
            var json = JsonSerializer.Serialize(items);
            bundle.PutString(ArgumentName.Items, json);
            frag.Arguments = bundle;

            return frag;
        }


        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // A value in saved state is used first; otherwise the construction arguments supply
            // the JSON.
            var json = savedInstanceState?.GetString(ArgumentName.Items) ?? Arguments.GetString(ArgumentName.Items);
            var items = JsonSerializer.Deserialize<IList<MultipleSelectionItem>>(json);

            var layout = new LinearLayout(Context)
            {
                Orientation = Orientation.Vertical,
                ShowDividers = ShowDividers.Middle | ShowDividers.Beginning | ShowDividers.End,
            };
            layout.SetDividerDrawable(Context.GetDrawable(Resource.Drawable.abc_list_divider_material));
            layout.SetGravity(global::Android.Views.GravityFlags.Top | global::Android.Views.GravityFlags.FillHorizontal);

            items.ForEach(item =>
            {
                var sw = new Switch(Context)
                {
                    Text = item.Title,
                    Checked = item.IsSelected,
                };
                sw.SetPaddingDp(16, 16, 16, 16);

                // The handler mutates the deserialized item itself, so the list serialized on OK
                // reflects every toggle made while the dialog was open.
                sw.CheckedChange += (s, e) => { item.IsSelected = e.IsChecked; };

                layout.AddView(sw);
            });

            return new Android.App.AlertDialog.Builder(Context)
                .SetView(layout)
                .SetPositiveButton("OK", (s, e) =>
                {
                    MesiaLogger.Debug($"MultipleSelectionDialog selected: {items?.ToString()}");

                    var result = new Bundle();
                    // The full list goes back, not only the selected entries; e.g. three items
                    // where the second was switched on come back as three items, with only that
                    // one flagged.
                    var resultJson = JsonSerializer.Serialize(items);
                    result.PutString(ResultKey, resultJson);
                    ParentFragmentManager.SetFragmentResult(RequestKey, result);
                })
                .SetNegativeButton("キャンセル", (s, e) => { })
                .Create();
        }
    }
}
