/*
 * Lists the secret questions as tappable rows and returns the tapped text to the caller that
 * started this screen for a result. OnCreate builds one row per entry of QuestionKeys, in array
 * order. A tap sets Result.Ok with the question under "SELECT_ITEM" and then finishes. Every close
 * goes through the Finish override, which adds the modal closing animation.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using BRIVAREN.Helper.Message;
using NorsaRa.Services;
using NorsaRa.Component;

namespace NorsaRa
{
    /// <summary>
    /// Secret question picker opened for a result; the tapped question is returned with Ok as the
    /// string extra "SELECT_ITEM". The questions are the ones the member validator accepts.
    /// </summary>
    [Activity(Label = "SecretQuestionActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SecretQuestionActivity : Activity
    {
        /// <summary>
        /// Each entry is a string resource name resolved through ResourceLoader.GetString, and the
        /// array order is the display order.
        /// </summary>
        private static readonly string[] QuestionKeys =
        {
            "secret_question_favorite_train",
            "secret_question_favorite_bus",
            "secret_question_favorite_vehicle",
            "secret_question_station_of_memories",
            "secret_question_tourist_spot_of_memories",
            "secret_question_favorite_food",
            "secret_question_hated_food",
            "secret_question_graduated_school",
            "secret_question_favorite_team",
            "secret_question_name_of_pet",
            "secret_question_maiden_name_of_parent",
        };

        private LinearLayout ItemsLayout { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SecretQuestionContainer);

            var toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.back_button);
            // Back finishes without a result, so the caller receives Canceled.
            toolbar.NavigationOnClick += (sender, e) => Finish();
            toolbar.SetTitleTextColor(Android.Graphics.Color.White);
            toolbar.Title = GetString(Resource.String.scr_secret_question_title);

            ItemsLayout = FindViewById<LinearLayout>(Resource.Id.InvestigationItems);
            foreach (var key in QuestionKeys)
            {
                // The caller receives this resolved text, not the key.
                var question = ResourceLoader.GetString(key);
                var item = new TwoColumnListItem(this);
                item.MainText = question;
                // Each foreach iteration has its own question variable, so every handler returns
                // the text of its own row.
                item.Click += (sender, e) =>
                {
                    var resultIntent = new Intent();
                    resultIntent.PutExtra("SELECT_ITEM", question);
                    SetResult(Result.Ok, resultIntent);
                    Finish();
                };
                ItemsLayout.AddView(item);
            }
        }

        /// <summary>
        /// Row taps and the back button both end here, so the closing animation plays on every
        /// exit.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }
    }
}
