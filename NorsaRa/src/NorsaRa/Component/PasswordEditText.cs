/*
 * A LinearLayout that wraps a password EditText with an eye icon as its right-hand drawable. A
 * touch listener treats a release over the icon's width at the field's right edge as a toggle. The
 * toggle switches between masked and plain text and swaps the icon. Init inflates the layout, sets
 * the icon and listener, and sets the hint.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Text;

namespace NorsaRa.Component
{
    public class PasswordEditText : LinearLayout
    {
        public EditText PasswordEdit { get; private set; }

        public PasswordEditText(Context context) : base(context)
        { }

        public PasswordEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context, attrs);
        }

        public PasswordEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(context, attrs);
        }

        public PasswordEditText(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init(context, attrs);
        }

        /// <summary>
        /// This constructor is used by the Android runtime to wrap an existing Java object. It does
        /// not run Init, so PasswordEdit stays null.
        /// </summary>
        protected PasswordEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private void Init(Context context, IAttributeSet attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.brivaren_passwordedittext, this, true);

            PasswordEdit = (EditText)FindViewById(Resource.Id.password_editText);
            // Index order is left, top, right, bottom. Only the right slot gets the show_pw icon,
            // and the touch listener reads its bounds.
            PasswordEdit.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.show_pw, 0);
            PasswordEdit.SetOnTouchListener(new OnTouchListener());

            PasswordEdit.Hint = Application.Context.GetString(Resource.String.join_input_pw_hint);
        }

        private class OnTouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            /// <summary>
            /// Returning false lets the EditText handle the touch as usual, such as placing the
            /// cursor. Returning true consumes it.
            /// </summary>
            public bool OnTouch(View v, MotionEvent e)
            {
                if(!(v is EditText))
                {
                    return false;
                }
                // Only the release counts, so one tap toggles once rather than on both press and
                // release.
                if (e.Action != MotionEventActions.Up)
                {
                    return false;
                }
                EditText editText = (v as EditText);
                // X and Width are both the field's own, so the hit area follows the field wherever
                // it is placed. With no right drawable, index 2 is null and this throws.
                if (e.GetX() >= editText.Width - editText.GetCompoundDrawables()[2].Bounds.Width())
                {
                    // A null transformation means the text is shown as typed. For example, with
                    // width 600 and a 48-wide icon, a release at x 560 is at least 552, so it
                    // lands here.
                    if (editText.TransformationMethod == null)
                    {
                        editText.TransformationMethod = PasswordTransformationMethod.Instance;
                        editText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.show_pw, 0);
                    }
                    else
                    {
                        editText.TransformationMethod = null;
                        editText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.hide_pw, 0);
                    }
                    // Consuming the release keeps the field from also treating the icon tap as a
                    // text tap.
                    return true;
                }
                return false;
            }
        }
    }
}
