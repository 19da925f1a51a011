/*
 * Shows the twelve months as a tappable list and returns the tapped month to the caller. Each
 * row's click handler puts its two-digit month string under the "SELECT_ITEM" extra with Result.Ok
 * and closes. Leaving through the toolbar arrow sets no result, so the caller gets the default
 * canceled result.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using NorsaRa.Services;
using NorsaRa.Component;

namespace NorsaRa
{
    [Activity(Label = "CreditCardMonthSelectActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CreditCardMonthSelectActivity : Activity
    {
        #region コントロール

        private LinearLayout ItemsLayout { get; set; }

        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CreditCardMonthSelectContainer);

            //ツールバー
            var toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.back_arrow);
            toolbar.NavigationOnClick += (sender, e) =>{
                Finish();
            };
            toolbar.SetTitleTextColor(Android.Graphics.Color.White);
            toolbar.Title = Android.App.Application.Context.GetString(Resource.String.creditCard_expirationDateSelectHeader);

            //物の用意
            ItemsLayout = FindViewById<LinearLayout>(Resource.Id.InvestigationItems);

            //作成
            MakeList_();
        }

        /// <summary>
        /// Plays the modal-back transition after finishing, so both ways out, a row tap or the
        /// toolbar arrow, use the same animation.
        /// </summary>
        public override void Finish() {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        private void MakeList_()
        {
            // The months are zero-padded strings, so the caller receives "01" through "12" as text
            // rather than as numbers.
            var items = new List<string>() { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12" };
            foreach (var item in items)
            {
                var twoColumnListItem = new TwoColumnListItem(this);
                twoColumnListItem.MainText = item;
                // Each handler captures its own loop item, so tapping the third row returns "03".
                twoColumnListItem.Click += (sender, e) =>
                {
                    var intent = new Intent();
                    intent.PutExtra("SELECT_ITEM", item);
                    SetResult(Result.Ok, intent);
                    Finish();
                };
                ItemsLayout.AddView(twoColumnListItem);
            }
        }
    }
}
