/*
 * Masks an Entry's text as a password and adds an eye icon on the right. Releasing a touch over
 * that icon toggles between masked and plain text and swaps the icon to match.
 */
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(LordeLor.Droid.OptionalPasswordMaskingEffect), "OptionalPasswordMaskingEffect")]
namespace LordeLor.Droid {
  public class OptionalPasswordMaskingEffect : PlatformEffect {
    protected override void OnAttached() {
      var editText = Control as EditText;
      editText.TransformationMethod = PasswordTransformationMethod.Instance;
      editText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.btn_visible, 0);
      editText.SetOnTouchListener(new OnTouchListener());
    }
    protected override void OnDetached() { }
  }
  class OnTouchListener : Java.Lang.Object, View.IOnTouchListener {
    public bool OnTouch(View v, MotionEvent e) {
      if (!(v is EditText)) return false;
      // Only the release of a touch toggles, so one tap flips the state once.
      if (e.Action != MotionEventActions.Up) return false;

      var editText = v as EditText;
      // Compares the view-local X with the view's own width, so the hit area follows the view
      // wherever it is placed.
      var clicked = e.GetX() >= editText.Width - editText.GetCompoundDrawables()[2].Bounds.Width();
      // Touches outside the icon return false, so the EditText still handles them normally.
      if (!clicked) return false;

      // A null transformation means the text is shown in plain form, so this branch masks it
      // again.
      if (editText.TransformationMethod == null) {
        editText.TransformationMethod = PasswordTransformationMethod.Instance;
        editText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.btn_visible, 0);
      } else {
        editText.TransformationMethod = null;
        editText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.btn_invisible, 0);
      }
      return true;
    }
  }
}
