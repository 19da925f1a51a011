/*
 * Lets the user change the two auto-charge amounts: the auto-charge execution amount and the
 * auto-charge amount. The current settings arrive as JSON in the AC_INFO extra. parseJson builds
 * each spinner's choices from the first control entry's range and step, then preselects the
 * current values. Pressing next reads both spinner selections and takes the expiry from the same
 * payload. It then sends all three as JSON to the confirmation screen. The toolbar's back arrow
 * either goes to the main screen or just closes, depending on the BACK_TO_MAIN extra.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using BRIVAREN.Dependency;
using BRIVAREN.WebAPI;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using NorsaRa.ViewModels.Model;
using System;
using System.Collections.Generic;

#pragma warning restore 1591

namespace NorsaRa
{
	// 金額変更 - 負荷金額選択
	[Activity(Label = "AutoChargeAmountChangeActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class AutoChargeAmountChangeActivity : BrivarenReactiveActivityBase<AutoChargeAmountChangeViewModel>
	{
		/// <summary>
		/// Extra key under which the caller passes the CheckACRequestStatus response payload as
		/// JSON. Both parseJson and the next-button handler read it.
		/// </summary>
		static public String Intent_AC_INFO = "AC_INFO";
		/// <summary>
		/// Boolean extra. When true, the back arrow opens MainActivity instead of just finishing
		/// this screen.
		/// </summary>
		static public String Intent_BACK_TO_MAIN = "Intent_BACK_TO_MAIN";
		
		public Android.Widget.Toolbar Toolbar { get; private set; }
		public TextView NextButton { get; private set; }
		public Spinner SfBounseSpinner { get; private set; }
		public Spinner ChargeBounceAmountSpinner { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.auto_charge_amount_change_forms);

			Toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolBar);
			NextButton = FindViewById<TextView>(Resource.Id.nextButton);
			SfBounseSpinner = FindViewById<Spinner>(Resource.Id.sf_bounce_amount_spinner);
			ChargeBounceAmountSpinner = FindViewById<Spinner>(Resource.Id.charge_bounce_amount_spinner);

			Toolbar.SetNavigationIcon(Resource.Drawable.back_arrow);
			Toolbar.NavigationOnClick += (sender, e)
			=> {
				// A missing Intent or a missing extra counts as false, so the default is to call
				// Finish.
				if(Intent?.GetBooleanExtra(Intent_BACK_TO_MAIN, false) ?? false){
					var intent = new Android.Content.Intent(this, typeof(MainActivity));
					// ClearTop brings an existing MainActivity forward and closes the screens
					// above it in the task; isNeedReload is passed as true for MainActivity to
					// read.
					intent.AddFlags(ActivityFlags.ClearTop);
					intent.PutExtra("isNeedReload", true);
					StartActivity(intent);
					ActivityAnimationService.AnimateGoTop(this);
				}else {
					Finish();
				}
			};
			Toolbar.SetTitleTextColor(Color.White);

			var container = BRIVARENStandardDIContainer.Container;
			ViewModel = new AutoChargeAmountChangeViewModel();

			// The click handler below captures this same json string and parses it again.
			string json = Intent.GetStringExtra(Intent_AC_INFO);
			parseJson(json);

			//ボタン押下
			NextButton.Click += (sender, e) =>
			{
				ViewModel.ExecuteTransitTask(() =>
				{
					// The payload is parsed again here only for the expiry, taken from the first
					// AutoChargeInfos entry. The amounts come from the spinners.
					var payload = JsonConvert.DeserializeObject<CheckACRequestStatus.ResponsePayload>(json);
					// Spinner items are the strings MakeAmountList built from ints, so Int32.Parse
					// turns them back into the same numbers.
					string jsonstr = Newtonsoft.Json.JsonConvert.SerializeObject(new AutoChargeAmountSettingInfo{
						AutoChargeExecutionAmount =  Int32.Parse(SfBounseSpinner.SelectedItem.ToString()),
						AutoChargeAmount = Int32.Parse(ChargeBounceAmountSpinner.SelectedItem.ToString()),
						Expire = payload.AutoChargeInfos[0].GoodThru,
					});
					var intent = new Android.Content.Intent(this, typeof(AutoChargeAmountSettingConfirmActivity));
					intent.PutExtra(AutoChargeAmountSettingInfo.Intent_ExtraName, jsonstr);
					StartActivity(intent);
				});
			};
		}

		/// <summary>
		/// Fills both spinners from the payload. Only the first ControlInfos and AutoChargeInfos
		/// entries are used, and one step size, Unit, is shared by both lists.
		/// </summary>
		private void parseJson(string json)
		{
			var payload = JsonConvert.DeserializeObject<CheckACRequestStatus.ResponsePayload>(json);

			int unit = payload.ControlInfos[0].Unit;
			int storesFareMax = payload.ControlInfos[0].StoresFareMax;

			// SF増額
			int chargeBounce = payload.AutoChargeInfos[0].AutoChargeAmount;
			int sfExecBounceMoney = payload.AutoChargeInfos[0].AutoChargeExecutionAmount;
			int sfBounceMin = payload.ControlInfos[0].ExecJudgeAmountFrom;
			int sfBounceMax = payload.ControlInfos[0].ExecJudgeAmountTo;
			List<String> sfAmountList =  MakeAmountList(sfBounceMin, sfBounceMax, unit, storesFareMax);
			SetSpinner(SfBounseSpinner, sfAmountList.ToArray());
			// Preselects the current execution amount. If it is not one of the generated steps,
			// SetSelection falls back to the first item.
			SetSelection(SfBounseSpinner, sfExecBounceMoney.ToString());
			
			// チャージ増額
			int chargeBounceMin = payload.ControlInfos[0].AutoChargeAmountFrom;
			int chargeBounceMax = payload.ControlInfos[0].AutoChargeAmountTo;
			List<String> chargeAmountList =  MakeAmountList(chargeBounceMin, chargeBounceMax, unit, storesFareMax);
			SetSpinner(ChargeBounceAmountSpinner, chargeAmountList.ToArray());
			SetSelection(ChargeBounceAmountSpinner, chargeBounce.ToString());
		}

		/// <summary>
		/// 指定した開始値、終了値に対して、差分の刻みに対する配列を返します
		/// </summary>
		private List<String> MakeAmountList(int from, int to, int unit, int storesFareMax)
		{
			var list = new List<string>();
			// Counts up from from by unit while not past to, so the end value is included only
			// when it lies on a step. For example, from 1000, to 2500, unit 1000 gives 1000 and
			// 2000. If from is greater than to, the list is empty.
			for (var i = from; i <= to; i += unit)
			{
					list.Add(i.ToString());
			}
			return list;
		}

		private void SetSpinner(Spinner spinner,string[] arr)
		{
			var adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, arr);
			adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
			spinner.Adapter = adapter;
		}

		/// <summary>
		/// Selects the first adapter item whose string equals item. With no match, or with an empty
		/// adapter, position 0 is selected.
		/// </summary>
		public void SetSelection(Spinner spinner, string item)
		{
			ISpinnerAdapter adapter = spinner.Adapter;
			int pos = 0;
			for (int i = 0; i < adapter.Count; i++)
			{
				if ((string)adapter.GetItem(i) == item)
				{
					pos = i;
					break;
				}
			}
			spinner.SetSelection(pos);
		}
	}
}
