/*
 * Shows a wheel picker over item titles and returns the chosen index to the parent fragment
 * manager. NewInstance stores the items as JSON and the starting index as an int in the arguments.
 * OnCreateDialog reads both from one bundle and sizes the picker range to the item count. OK posts
 * the picker's current index under RequestKey/ResultKey; cancel posts nothing.
 */
using Android.OS;
using AndroidX.Fragment.App;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace LordeLor
{
    /// <summary>
    /// Only Title is carried; the picker shows it as the label for that item's index.
    /// </summary>
    public class SingleSelectionItem
    {
        public string? Title { get; set; }
    }


    public class SingleSelectionDialogFragment : DialogFragment
    {
        public const string RequestKey = $"{nameof(SingleSelectionDialogFragment)}.Request";
        public const string ResultKey = $"{nameof(SingleSelectionDialogFragment)}.Result";

        private static class ArgumentName
        {
            public const string Items = nameof(Items);
            public const string CurrentSelectedIndex = nameof(CurrentSelectedIndex);
        }

        public static SingleSelectionDialogFragment NewInstance(IList<SingleSelectionItem> items, int currentSelectedIndex)
        {
            var frag = new SingleSelectionDialogFragment();

            var bundle = new Bundle();
            bundle.PutString(ArgumentName.Items, JsonSerializer.Serialize(items));
            bundle.PutInt(ArgumentName.CurrentSelectedIndex, currentSelectedIndex);
            frag.Arguments = bundle;

            return frag;
        }


        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Saved state is used only when it holds the items key, so the items and the index
            // always come from the same bundle.
            var bundle = savedInstanceState?.ContainsKey(ArgumentName.Items) == true ? savedInstanceState : Arguments;

            var items = JsonSerializer.Deserialize<IList<SingleSelectionItem>>(bundle.GetString(ArgumentName.Items));
            // GetInt returns 0 when the key is absent, which selects the first entry.
            var currentSelectedIndex = bundle.GetInt(ArgumentName.CurrentSelectedIndex);

            var picker = new NumberPicker(Context)
            {
                MinValue = 0,
                MaxValue = Math.Max(items.Count - 1, 0),
                Value = currentSelectedIndex,
                WrapSelectorWheel = false,
            };
            // Displayed values need one entry per value in the range, so an empty list shows a
            // single blank row; e.g. three items give range 0..2 with one title per index.
            picker.SetDisplayedValues(items.Count > 0 ? items.Select(item => item.Title).ToArray() : new[] { string.Empty });

            return new Android.App.AlertDialog.Builder(Context)
                .SetView(picker)
                .SetPositiveButton("OK", (s, e) =>
                {
                    MesiaLogger.Debug($"SingleSelectionDialog selected: {items?.ToString()}");

                    // The result is the index, not the item; e.g. choosing the third title posts
                    // 2.
                    var newSelectedIndex = picker.Value;
                    var result = new Bundle();
                    result.PutInt(ResultKey, newSelectedIndex);
                    ParentFragmentManager.SetFragmentResult(RequestKey, result);
                })
                .SetNegativeButton("キャンセル", (s, e) => { })
                .Create();
        }
    }
}
