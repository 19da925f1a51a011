/*
 * Picks the enter and exit animation pair for an activity change, with one static method per
 * navigation style: push, push back, modal, modal back, go to top and go back. Each wraps
 * Activity.OverridePendingTransition, so it takes effect only when called right after
 * StartActivity or Finish.
 */
using Android.App;

namespace NorsaRa.Services
{
    class ActivityAnimationService
    {
        public static void AnimatePush(Activity activity)
        {
            activity.OverridePendingTransition(Resource.Animation.activity_push_enter, Resource.Animation.activity_push_exit);
        }
        public static void AnimatePushBack(Activity activity)
        {
            activity.OverridePendingTransition(Resource.Animation.activity_push_back_enter, Resource.Animation.activity_push_back_exit);
        }
        public static void AnimateModal(Activity activity)
        {
            activity.OverridePendingTransition(Resource.Animation.activity_modal_enter, Resource.Animation.activity_modal_exit);
        }
        public static void AnimateModalBack(Activity activity)
        {
            activity.OverridePendingTransition(Resource.Animation.activity_modal_exit, Resource.Animation.activity_modal_back_exit);
        }
        public static void AnimateGoTop(Activity activity)
        {
            // The exit animation is the same modal back exit resource that AnimateModalBack uses,
            // paired with its own go-top enter animation.
            activity.OverridePendingTransition(Resource.Animation.activity_gotop_enter, Resource.Animation.activity_modal_back_exit);
        }
        public static void AnimateGoBack(Activity activity)
        {
            activity.OverridePendingTransition(Resource.Animation.activity_goback_enter, Resource.Animation.activity_goback_exit);
        }
    }
}
