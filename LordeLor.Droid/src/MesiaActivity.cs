/*
 * Portrait activity that shows one MesiaPage. In OnCreate it takes the page from the static
 * hand-off slot, puts the page title and soft-key buttons in the toolbar, then swaps in the
 * fragment the page builds. The soft keys run the page's own key actions, and every click passes
 * through a shared 500 ms gate, so repeated taps inside that window are ignored. It also exposes a
 * settable action that a MesiaDialogFragment attached to it runs on its positive button.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using Android.Util;
using Xamarin.Forms.Platform.Android;
using Path = System.IO.Path;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LordeLor.Droid {
  [Activity(Label = "MesiaActivity", ScreenOrientation = ScreenOrientation.Portrait)]
  public class MesiaActivity : AppCompatActivity, MesiaDialogFragmentListener {
    public Action MesiaDialogPositiveButtonClickAction { get; set; }

    private bool isBusy = false;

    private MesiaPage Page { get; set; }
    private Toolbar Toolbar { get; set; }
    private TextView TitleView { get; set; }
    private Button Soft1Button { get; set; }
    private ImageButton Soft1BackButton { get; set; }
    private Button Soft2Button { get; set; }

    /// <summary>
    /// Set just before the soft-1 actions run from the back or close button; nothing here clears it
    /// again.
    /// </summary>
    public bool IsTransitionBack { get; private set; }

    protected override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);

      SetContentView(Resource.Layout.activity_mesia);

      // Takes the page stored by AndroidMesiaClient.ShowMesiaPage; the slot must hold a page
      // before this activity is created, or the Title read below throws.
      Page = TemporalyMesiaPage.Page;

      Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
      TitleView = Toolbar.FindViewById<TextView>(Resource.Id.title);
      TitleView.Text = Page.Title;

      Soft1Button = Toolbar.FindViewById<Button>(Resource.Id.soft1_button);
      Soft1BackButton = Toolbar.FindViewById<ImageButton>(Resource.Id.soft1_back_button);
      Soft2Button = Toolbar.FindViewById<Button>(Resource.Id.soft2_button);
      InitializeSoftKey();

      var fragment = Page.CreateSupportFragment(this);
      SupportFragmentManager.BeginTransaction().Replace(Resource.Id.FragmentContainer, fragment).Commit();
    }

    /// <summary>
    /// Soft key 1 takes one of four forms: hidden for a null label, the image back button for the
    /// first fixed label, the same button with the close icon for either of the next two fixed
    /// labels, or a plain text button showing any other label.
    /// </summary>
    private void InitializeSoftKey() {
      var soft1KeyLabel = Page.Soft1KeyLabel;
      if (soft1KeyLabel == null) {
        Soft1Button.Visibility = ViewStates.Gone;
        Soft1BackButton.Visibility = ViewStates.Gone;
      } else if (soft1KeyLabel == "戻る") {
        Soft1BackButton.Click += (object sender, EventArgs e) => {
          if (CheckBusy())
            return;
          IsTransitionBack = true;
          Page.ExecuteSoft1KeyActions();
        };
        Soft1Button.Visibility = ViewStates.Gone;
        Soft1BackButton.Visibility = ViewStates.Visible;
      } else if (soft1KeyLabel == "キャンセル" || soft1KeyLabel == "ｷｬﾝｾﾙ") {
        Soft1BackButton.Click += (object sender, EventArgs e) => {
          if (CheckBusy())
            return;
          IsTransitionBack = true;
          Page.ExecuteSoft1KeyActions();
        };
        Soft1Button.Visibility = ViewStates.Gone;
        Soft1BackButton.SetImageResource(Resource.Drawable.ic_close_white_24dp);
        Soft1BackButton.Visibility = ViewStates.Visible;
      } else {
        Soft1Button.Click += (object sender, EventArgs e) => {
          if (CheckBusy())
            return;
          Page.ExecuteSoft1KeyActions();
        };
        Soft1Button.Visibility = ViewStates.Visible;
        Soft1BackButton.Visibility = ViewStates.Gone;
        Soft1Button.Text = soft1KeyLabel;
      }

      Soft2Button.Click += (object sender, EventArgs e) => {
        if (CheckBusy())
          return;
        Page.ExecuteSoft2KeyActions();
      };
      var soft2KeyLabel = Page.Soft2KeyLabel;
      if (soft2KeyLabel == null) {
        Soft2Button.Visibility = ViewStates.Gone;
      } else {
        Soft2Button.Visibility = ViewStates.Visible;
        Soft2Button.Text = soft2KeyLabel;
      }
    }

    /// <summary>
    /// Returns true while an earlier click still holds the lock. Otherwise it takes the lock and
    /// posts a Handler callback that clears it after 500 ms. Example: taps at 0 ms and 300 ms run
    /// one action, and a tap at 600 ms runs again.
    /// </summary>
    private bool CheckBusy() {
      if (isBusy) {
        return true;
      } else {
        isBusy = true;
        var delay = new Handler();
        delay.PostDelayed(() => {
          isBusy = false;
        }, 500);
        return false;
      }
    }
  }
}
