/*
 * Shows the completion screen after credit card details for auto-charge are entered. Its only
 * action is the top button, which calls Finish.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using NorsaRa.Services;
using System;

#pragma warning restore 1591

namespace NorsaRa
{
	[Activity(Label = "AutoChargeCreditCardInfoInputCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class AutoChargeCreditCardInfoInputCompleteActivity : ReactiveUI.ReactiveActivity
	{
		public Android.Widget.Toolbar Toolbar { get; private set; }
		public View TopButton { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.auto_charge_credit_card_input_complete);

			Toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolBar);
			TopButton = FindViewById<View>(Resource.Id.topButton);

			Toolbar.SetTitleTextColor(Color.White);

			TopButton.Click += (object s, EventArgs e) => this.Finish();
		}

		/// <summary>
		/// Instead of closing normally, starts MainActivity with ClearTop and isNeedReload set to
		/// true. Leaving this screen therefore lands on MainActivity, and the screens above it in
		/// the task are closed.
		/// </summary>
		public override void Finish()
		{
			var intent = new Android.Content.Intent(this, typeof(MainActivity));
			intent.AddFlags(ActivityFlags.ClearTop);
			intent.PutExtra("isNeedReload", true);
			StartActivity(intent);
			ActivityAnimationService.AnimateGoTop(this);

		}
	}
}
