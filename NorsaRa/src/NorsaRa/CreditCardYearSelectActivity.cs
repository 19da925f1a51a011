/*
 * Builds the list of card expiry years at runtime and returns the chosen year to the caller as an
 * activity result. The caller has to start this screen for a result to read SELECT_ITEM. Leaving
 * with the back arrow finishes without setting a result.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using NorsaRa.Services;
using NorsaRa.Component;

namespace NorsaRa
{
    /// <summary>
    /// Screen that lists the two-digit years from this year on and returns the tapped one as the
    /// string extra "SELECT_ITEM".
    /// </summary>
    [Activity(Label = "CreditCardYearSelectActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CreditCardYearSelectActivity : Activity
    {
        /// <summary>
        /// 選べる年数（今年を含む）
        /// </summary>
        private const int YearCount = 20;

        private LinearLayout ItemsLayout { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CreditCardYearSelectContainer);

            var toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.back_arrow);
            toolbar.NavigationOnClick += (sender, e) => Finish();
            toolbar.SetTitleTextColor(Android.Graphics.Color.White);
            toolbar.Title = GetString(Resource.String.scr_credit_card_year_select_title);

            ItemsLayout = FindViewById<LinearLayout>(Resource.Id.InvestigationItems);
            // MakeList_ runs only after ItemsLayout has been looked up, because every row is added
            // to that layout.
            MakeList_();
        }

        /// <summary>
        /// Both the back arrow and a row tap call Finish, so each of those exits plays the
        /// modal-back animation after base.Finish.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        private void MakeList_()
        {
            // The expiry year is entered as the last two digits, for example "27" for 2027.
            var thisYear = DateTime.Now.Year;
            // Covers this year and the next 19. The two-digit label wraps at a century boundary,
            // so a year ending in 99 is followed by one shown as 00.
            for (var year = thisYear; year < thisYear + YearCount; year++)
            {
                // The "00" format pads to two digits, so a remainder of 5 shows as "05".
                var item = (year % 100).ToString("00");
                var twoColumnListItem = new TwoColumnListItem(this);
                twoColumnListItem.MainText = item;
                // Each handler captures its own item, because item is declared inside the loop
                // body.
                twoColumnListItem.Click += (sender, e) =>
                {
                    var intent = new Intent();
                    intent.PutExtra("SELECT_ITEM", item);
                    // Returns Ok with the chosen two-digit label, which the caller reads under
                    // SELECT_ITEM.
                    SetResult(Result.Ok, intent);
                    Finish();
                };
                ItemsLayout.AddView(twoColumnListItem);
            }
        }
    }
}
