// Stand-in for the Android host: android.text (input types, text watchers, spannable text, transformation
// methods). Text keeps its characters; spans are kept but draw nothing.
using Android.Runtime;

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
		TextVariationEmailAddress = 32, TextVariationPassword = 128, TextVariationVisiblePassword = 144,
		NumberVariationPassword = 16, NumberFlagDecimal = 8192, NumberFlagSigned = 4096, TextFlagMultiLine = 131072,
	}

	public enum SpanTypes { ExclusiveExclusive = 33, InclusiveExclusive = 17, ExclusiveInclusive = 34, InclusiveInclusive = 18 }

	[Register ("android/text/Spanned", DoNotGenerateAcw = true)]
	public partial interface ISpanned : Java.Lang.ICharSequence { }

	[Register ("android/text/Editable", DoNotGenerateAcw = true)]
	public partial interface IEditable : ISpanned { }

	[Register ("android/text/SpannableString", DoNotGenerateAcw = true)]
	public partial class SpannableString : Java.Lang.Object, ISpanned
	{
		readonly string text;
		readonly List<(Java.Lang.Object what, int start, int end)> spans = new ();

		public SpannableString (string source) => text = source ?? "";
		public SpannableString (Java.Lang.ICharSequence source) : this (source?.ToString ()) { }

		public int Length () => text.Length;
		/// <summary>
		/// The flags are ignored and the span is only stored, and nothing reads the list back,
		/// where Android applies the span to the text and keeps its flags.
		/// </summary>
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) => spans.Add ((what, start, end));
		public override string ToString () => text;
		public IEnumerator<char> GetEnumerator () => text.GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
	}

	[Register ("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
	public partial class SpannableStringBuilder : Java.Lang.Object, IEditable
	{
		readonly System.Text.StringBuilder text;
		public SpannableStringBuilder (string text) => this.text = new System.Text.StringBuilder (text ?? "");
		public int Length () => text.Length;
		public override string ToString () => text.ToString ();
		public IEnumerator<char> GetEnumerator () => text.ToString ().GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
	}

	[Register ("android/text/TextWatcher", DoNotGenerateAcw = true)]
	public partial interface ITextWatcher : IJavaObject
	{
		void AfterTextChanged (IEditable s);
		void BeforeTextChanged (Java.Lang.ICharSequence s, int start, int count, int after);
		void OnTextChanged (Java.Lang.ICharSequence s, int start, int before, int count);
	}

	public partial class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (IEnumerable<char> text, int start, int before, int after)
		{
			Text = text;
			Start = start;
			BeforeCount = before;
			AfterCount = after;
		}

		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public partial class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs (IEditable editable) => Editable = editable;
		public IEditable Editable { get; }
	}

}

namespace Android.Text.Method
{
	[Register ("android/text/method/TransformationMethod", DoNotGenerateAcw = true)]
	public partial interface ITransformationMethod : IJavaObject { }

	[Register ("android/text/method/PasswordTransformationMethod", DoNotGenerateAcw = true)]
	public partial class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod ();
	}

	[Register ("android/text/method/HideReturnsTransformationMethod", DoNotGenerateAcw = true)]
	public partial class HideReturnsTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		public static HideReturnsTransformationMethod Instance { get; } = new HideReturnsTransformationMethod ();
	}

}

namespace Android.Text.Style
{
	[Register ("android/text/style/UnderlineSpan", DoNotGenerateAcw = true)]
	public partial class UnderlineSpan : Java.Lang.Object { }
}

namespace Android.Views.InputMethods
{
	public enum ImeAction { None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }

	[Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
	public partial class InputMethodManager : Java.Lang.Object
	{
	}

}

namespace Android.Animation
{
	[Register ("android/animation/TimeInterpolator", DoNotGenerateAcw = true)]
	public partial interface ITimeInterpolator : IJavaObject { }

	/// <summary>Animations end at once: the end value is set.</summary>
	[Register ("android/animation/ObjectAnimator", DoNotGenerateAcw = true)]
	public sealed partial class ObjectAnimator : Java.Lang.Object
	{
		Java.Lang.Object target;
		string property;
		float [] values;

		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float [] values)
			=> new ObjectAnimator { target = target, property = propertyName, values = values };

		public int RepeatCount { get; set; }
		/// <summary>
		/// Duration, interpolator, repeat count and Pause change nothing, unlike Android; Start
		/// finds the property by upper-casing the first letter of the name, where Android calls the
		/// set method of that name.
		/// </summary>
		public ObjectAnimator SetDuration (long duration) => this;
		public void SetInterpolator (ITimeInterpolator value) { }
		public void Pause () { }

		public void Start ()
		{
			if (values?.Length > 0)
				target?.GetType ().GetProperty (char.ToUpperInvariant (property [0]) + property.Substring (1))?.SetValue (target, values [^1]);
		}
	}
}

namespace Android.Views.Animations
{
	[Android.Runtime.Register ("android/view/animation/LinearInterpolator", DoNotGenerateAcw = true)]
	public partial class LinearInterpolator : Java.Lang.Object, Android.Animation.ITimeInterpolator { }
}
