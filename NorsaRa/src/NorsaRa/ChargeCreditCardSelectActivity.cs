/*
 * Lets the user pick one of the view model's credit cards and hands it back to the calling
 * activity. OnCreate binds the views, creates the view model, wires the handlers and then fills
 * the list. The Next button stays hidden until an item is checked, and pressing it returns the
 * checked card as JSON with Result.Ok.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN;
using BRIVAREN.Models;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.Utils;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
	[Activity(Label = "ChargeCreditCardSelectActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ChargeCreditCardSelectActivity : BrivarenReactiveActivityBase<ChargeCreditCardSelectViewModel>
	{
		public Toolbar Toolbar { get; private set; }
		public CheckListItemRadioGroup CreditCardListLayout { get; set; }
		public TextView NextButton { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			SetContentView(Resource.Layout.ChargeCreditCardSelectContainer);
			base.OnCreate(savedInstanceState);
			Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			CreditCardListLayout = FindViewById<CheckListItemRadioGroup>(Resource.Id.creditCardList);
			NextButton = FindViewById<TextView>(Resource.Id.nextButton);
			Toolbar.SetNavigationIcon(Resource.Drawable.back_arrow);
			Toolbar.NavigationOnClick += (sender, e) =>
			{
				Finish();
			};
			Toolbar.SetTitleTextColor(Color.White);
			// Made visible only by the CheckEvent handler below, so Next can't be pressed before a
			// row has been checked.
			NextButton.Visibility = ViewStates.Invisible;
			ViewModel = new ChargeCreditCardSelectViewModel();
			CreditCardListLayout.CheckEvent += (sender, e) =>
			{
				NextButton.Visibility = ViewStates.Visible;
			};
			NextButton.Click += (s, e) =>
			{
				// Serializes the card object that ShowCreditCardList stored on the row as
				// ValueObj; the caller reads it back under CreditCardInfo.Intent_EXTRA_NAME.
				string creditCardInfoJson = Newtonsoft.Json.JsonConvert.SerializeObject(CreditCardListLayout.CheckedItem.ValueObj);
				var intent = new Intent();
				intent.PutExtra(CreditCardInfo.Intent_EXTRA_NAME, creditCardInfoJson);
				SetResult(Result.Ok, intent);
				Finish();
			};
			ShowCreditCardList();
		}

		private void ShowCreditCardList()
		{
			CreditCardListLayout.RemoveAllViews();
			// A null card list leaves the group empty, so no row can be checked and Next stays
			// hidden.
			if (ViewModel.CreditCardInfoList != null)
			{
				foreach (var creditCardInfo in ViewModel.CreditCardInfoList)
				{
					var item_No = CreditCardUtil.ToMaskedNumberShort(creditCardInfo.AccountNumber);
					var item_Resource = CreditCardUtil.GetCreditCardResouce(creditCardInfo.AccountNumber);
					string item_Label = creditCardInfo.AccountLabel;
					// An empty or missing label is replaced by a fixed placeholder, so each row
					// reads as the short masked number, a space, then a label.
					if (string.IsNullOrEmpty(item_Label))
					{
						item_Label = "（用途未設定）";
					}
					var item = new CheckListItem(this);
					item.MainText = item_No + " " + item_Label;
					item.IconId = item_Resource;
					item.ValueObj = creditCardInfo;
					CreditCardListLayout.AddView(item);
				}
			}
		}

		public override void Finish()
		{
			base.Finish();
			ActivityAnimationService.AnimateModalBack(this);
		}
	}
}
