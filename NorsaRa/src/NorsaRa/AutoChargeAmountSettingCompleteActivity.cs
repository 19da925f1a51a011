/*
 * Shows the result screen after an auto-charge amount change. The confirmation screen builds the
 * launching Intent through GetTransitionIntent, which stores a TransitionArgs object as JSON.
 * OnCreate reads that object back and hides each error label whose flag is false. Leaving the
 * screen through the top button or any other call to Finish goes to MainActivity rather than back
 * to the previous screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Newtonsoft.Json;
using NorsaRa.Services;
using System;

#pragma warning restore 1591

namespace NorsaRa
{
	[Activity(Label = "AutoChargeAmountSettingCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class AutoChargeAmountSettingCompleteActivity : ReactiveUI.ReactiveActivity
	{
		public Android.Widget.Toolbar Toolbar { get; private set; }
		public View TopButton { get; private set; }
		public View ErrorLabel1 { get; private set; }
		public View ErrorLabel2 { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.auto_charge_amount_setting_complete);

			Toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolBar);
			TopButton = FindViewById<View>(Resource.Id.topButton);
			ErrorLabel1 = FindViewById<View>(Resource.Id.errorLabel1);
			ErrorLabel2 = FindViewById<View>(Resource.Id.errorLabel2);

			Toolbar.SetTitleTextColor(Color.White);

			TopButton.Click += (object s, EventArgs e) => this.Finish();
			// Runs after the views are looked up, since Init_ changes the error labels'
			// visibility.
			Init_(GetFromIntent_TransitionArgs(this.Intent));
		}

		/// <summary>
		/// Does not call base.Finish. It starts MainActivity with ClearTop, which closes this
		/// screen and any others above MainActivity in the task, and passes isNeedReload as true.
		/// </summary>
		public override void Finish()
		{
			var intent = new Android.Content.Intent(this, typeof(MainActivity));
			intent.AddFlags(ActivityFlags.ClearTop);
			intent.PutExtra("isNeedReload", true);
			StartActivity(intent);
			ActivityAnimationService.AnimateGoTop(this);
		}

		private void Init_(TransitionArgs transitionArgs)
		{
			// Labels start visible as laid out and stay shown only when the matching total was
			// over. For example, day over and month not over leaves only ErrorLabel1 shown.
			if (! transitionArgs.IsTotalOfDayResultOver)
			{
				ErrorLabel1.Visibility = ViewStates.Gone;
			}
			if (! transitionArgs.IsTotalOfMonthResultOver)
			{
				ErrorLabel2.Visibility = ViewStates.Gone;
			}
		}

		/// <summary>
		/// Pairs with GetFromIntent_TransitionArgs: both use TransitionArgs.Intent_ExtraName as the
		/// key and JSON as the format.
		/// </summary>
		public static Android.Content.Intent GetTransitionIntent(Android.App.Activity activity, TransitionArgs transitionArgs)
		{
			var intent = new Android.Content.Intent(activity, typeof(AutoChargeAmountSettingCompleteActivity));
			var jsonString = JsonConvert.SerializeObject(transitionArgs);
			intent.PutExtra(TransitionArgs.Intent_ExtraName, jsonString);
			return intent;
		}
		private TransitionArgs GetFromIntent_TransitionArgs(Android.Content.Intent intent)
		{
			return JsonConvert.DeserializeObject<TransitionArgs>(intent.GetStringExtra(TransitionArgs.Intent_ExtraName));
		}

		// 表示するデータ用のハブモデル
		public class TransitionArgs
		{
			public bool IsTotalOfDayResultOver{get; set;}
			public bool IsTotalOfMonthResultOver{get; set;}
			/// <summary>
			/// Extra key for the serialized arguments, written by GetTransitionIntent and read in
			/// OnCreate.
			/// </summary>
			public static string Intent_ExtraName = "AutoChargeAmountSettingCompleteActivity";
		}
	}
}
