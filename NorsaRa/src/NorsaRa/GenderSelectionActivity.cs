/*
 * Modal picker that returns one of three gender labels to the activity that started it. Each
 * button puts its label into the "SELECT_GENDER" extra, sets Result.Ok and closes. Every close,
 * including the toolbar's back icon, goes through the overridden Finish, which runs
 * ActivityAnimationService.AnimateModalBack after base.Finish.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Content.PM;
using NorsaRa.Services;
using Android.Graphics;
using AndroidX.Core.Content;

namespace NorsaRa
{
    [Activity(Label = "GenderSelectionActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class GenderSelectionActivity : Activity
    {
        protected override void OnCreate(Android.OS.Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.gender_selection);
            
            var toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            
            // 戻るボタンを設定
            toolbar.SetNavigationIcon(Resource.Drawable.back_button);
            // Closing through the navigation icon sets no result, so the caller receives
            // Result.Canceled.
            toolbar.NavigationOnClick += (sender, e) => Finish();
            
            // ツールバーのテキスト色を白に
            toolbar.SetTitleTextColor(Color.White);
      

            var manwoman = FindViewById(Resource.Id.manWomanButtonUseline);
            manwoman.Click += (sender, e) =>
            {
                var resultIntent = new Intent();
                // The extra carries the display text of a string resource rather than a fixed key,
                // so the value the caller gets follows the device's language. The other two
                // buttons differ only in the resource they use.
                resultIntent.PutExtra("SELECT_GENDER", this.GetString(Resource.String.gender_selection_manWoman));
                SetResult(Result.Ok, resultIntent);
                Finish();
            };
            var man = FindViewById(Resource.Id.manButtonUseline);
            man.Click += (sender, e) =>
            {
                var resultIntent = new Intent();
                resultIntent.PutExtra("SELECT_GENDER", this.GetString(Resource.String.gender_selection_men));
                SetResult(Result.Ok, resultIntent);
                Finish();
            };
            var woman = FindViewById(Resource.Id.womenButtonUseline);
            woman.Click += (sender, e) =>
            {
                var resultIntent = new Intent();
                resultIntent.PutExtra("SELECT_GENDER", this.GetString(Resource.String.gender_selection_women));
                SetResult(Result.Ok, resultIntent);
                Finish();
            };

        }

        public override void Finish()
        {
            base.Finish();

            ActivityAnimationService.AnimateModalBack(this);
        }

    }
}
