/*
 * Lists the top-up amounts a card can still take, based on a balance passed in the starting
 * intent. OnCreate sets up the toolbar, then MakeList_ adds one tappable row per amount. Tapping a
 * row returns that amount to the caller and closes the screen through Finish.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using NorsaRa.Component;
using BRIVAREN.Models;
using NorsaRa.Services;

namespace NorsaRa
{
    [Activity(Label = "MainChargeAmountActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainChargeAmountActivity : Activity
    {
        private LinearLayout ItemsLayout { get; set; }
        public static string Intent_CARD_BALANCE = "CARD_BALANCE";

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.MainChargeAmountActivity);

            var toolbar = (Android.Widget.Toolbar)FindViewById(Resource.Id.tool_bar_main_charge_amount_activity);
            toolbar.SetNavigationIcon(Resource.Drawable.arrow_left);
            toolbar.NavigationOnClick += delegate { Finish(); };
            toolbar.SetTitleTextColor(Android.Graphics.Color.White);

            ItemsLayout = FindViewById<LinearLayout>(Resource.Id.MainChargeAmountActivity_ItemsLayout)!;

            // A missing extra yields -1, which makes the gap 20001, so every amount up to the
            // 10000 cap is still listed.
            var cardBalance = Intent.GetIntExtra(MainChargeAmountActivity.Intent_CARD_BALANCE, -1);

            MakeList_(cardBalance);
        }

        public override void Finish()
        {
            base.Finish();
            // The modal-back animation plays after finishing, both for the toolbar arrow and for a
            // selected row.
            ActivityAnimationService.AnimateModalBack(this);
        }

        private void MakeList_(int cardBalance)
        {
            var state = AppState.GetInstance();

            var list = new List<int>();

            // 20000を超えるとチャージ出来ないので、差額を求めてそれで出来間をかんすをする
            var targetAmount = (20000 - cardBalance);

            // A single top-up is capped at 10000; for example, a balance of 3000 leaves 17000,
            // which is cut to 10000.
            if (targetAmount > 10000)
            {
                targetAmount = 10000;
            }
            
            // 500 is the only amount below 1000; a balance of 19600 leaves 400, so no rows are
            // shown.
            if (targetAmount >= 500)
            {
                list.Add(500);
            }
            
            // Steps in whole thousands up to the gap: a balance of 12300 leaves 7700, giving 500,
            // then 1000 through 7000.
            for (var i = 1000; i <= targetAmount; i += 1000)
            {
                list.Add(i);
            }

            foreach (var amount in list)
            {
                var v = new TwoColumnListItem(this);
                var text = $"￥{amount:#,0}";
                v.MainText = text;

                v.Click += delegate {
                    var intent = new Intent();
                    // The caller reads the chosen amount under SELECT_ITEM; each delegate keeps
                    // its own loop value.
                    intent.PutExtra("SELECT_ITEM", amount);
                    SetResult(Result.Ok, intent);
                    Finish();
                };

                ItemsLayout.AddView(v);
            }
        }
    }
}
