/*
 * Model change guide screen whose layout and close behaviour depend on the user's registration
 * type in AppState. So6 users get a modal-style layout with a close icon, and everyone else gets a
 * layout with a back arrow. Both layouts must provide the same view IDs, because the shared code
 * after the branch uses them. The main button launches an external app through OsaifuKetaiUtil
 * with identifiers from AppState, and two underlined links open help pages in a browser.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Models;
using BRIVAREN.Util;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// キャリアモデル変更
    /// </summary>
    [Activity(Label = "ModelChangeActivity", ScreenOrientation = ScreenOrientation.SensorPortrait)]
    public class ModelChangeInformationActivity : ReactiveActivity
    {
        public Toolbar Toolbar { get; private set; }
        public View ModelChangeButton { get; private set; }
        public TextView Link1 { get; private set; }
        public TextView Link2 { get; private set; }

        protected override void OnCreate(Bundle? savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// So6未登録→こちら
			if (AppState.GetInstance().GetUserRegistrationType() == AppState.UserRegistrationType.So6)
			{
				SetContentView(Resource.Layout.ModelChangeView);
				Toolbar = FindViewById<Toolbar>(Resource.Id.ModelChangeView_Toolbar);
				ModelChangeButton = FindViewById(Resource.Id.ModelChangeView_ModelChangeButton);
				Link1 = FindViewById<TextView>(Resource.Id.ModelChangeView_Link1);
				Link2 = FindViewById<TextView>(Resource.Id.ModelChangeView_Link2);

                Toolbar.SetNavigationIcon(Resource.Drawable.ic_close);
                // The close path pairs Finish with the modal back animation, which is how this
                // modal-style screen is dismissed.
                Toolbar.NavigationOnClick += (_, _) =>
                {
                    Finish();
                    ActivityAnimationService.AnimateModalBack(this);
                };
            }
			else
			{
                SetContentView(Resource.Layout.ModelChangeView_PhoneAccount);
                Toolbar = FindViewById<Toolbar>(Resource.Id.ModelChangeView_Toolbar);
                ModelChangeButton = FindViewById(Resource.Id.ModelChangeView_ModelChangeButton);
                Link1 = FindViewById<TextView>(Resource.Id.ModelChangeView_Link1);
                Link2 = FindViewById<TextView>(Resource.Id.ModelChangeView_Link2);

                Toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
                Toolbar.NavigationOnClick += (_, _) => Finish();
            }

            Toolbar.SetTitleTextColor(Color.White);

			// 端末キャリア変更開始
			ModelChangeButton.Click += (s, e) => ExecOsaifuKetaiApp();

			// アプリ入れ替えガイド
			Link1.PaintFlags = PaintFlags.UnderlineText;
			// Each link is underlined on the line above, an assignment that replaces any earlier
			// paint flags, and opens its help page through LaunchBrowserUtil with this activity as
			// context.
			Link1.Click += (_, _) => LaunchBrowserUtil.LaunchBrowser("https://ap.pitsquare.jp/osaifu/sp/help/osfcng.html", this);
			
			// おさいふケータイ機種変更操作ガイド
			Link2.PaintFlags = PaintFlags.UnderlineText;
			Link2.Click += (_, _) => LaunchBrowserUtil.LaunchBrowser("https://ap.pitsquare.jp/osaifu/sp/help/osfcng_details.html#acc", this);
        }

		//おサイフケータイアプリを開く
		private void ExecOsaifuKetaiApp()
		{
			// The registration type is read again at click time, so the identifiers passed follow
			// the current AppState and not the one used to pick the layout.
			try
			{
                var appState = AppState.GetInstance();

                // So6未登録→こちら
                if (appState.GetUserRegistrationType() == AppState.UserRegistrationType.So6)
				{
					OsaifuKetaiUtil.StartOsaifuKetaiApp(this, appState.MFIServiceId);
				}
				else
				{
                    // Non-So6 users also pass the current card's CID along with the service ID.
                    OsaifuKetaiUtil.StartOsaifuKetaiApp(this, appState.CurrentBRIVARENCardCid, appState.MFIServiceId);
                }
			}
			// アプリが開けない場合
			catch (ActivityNotFoundException e)
			{
				// When no activity can handle the launch, the stack trace is logged and a
				// non-cancelable message is shown whose OK button only dismisses it.
				BRIVARENStandardLoggerUtil.Debug("ModelChangeActivity", e.StackTrace!);
				new AlertDialog.Builder(this).SetMessage(GetText(Resource.String.ModelChangeActivity_OsaifuKetai_NotFound_Message)).SetCancelable(false).SetPositiveButton(Resource.String.OK, (s1, e1) => { }).Show();
			}
		}
        
	}
}
