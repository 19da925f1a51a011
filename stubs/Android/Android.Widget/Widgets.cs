// Stand-in for the Android host: the widgets of android.widget. Each keeps what it is given (text, checked state,
// selection, value, adapter) and raises its events when that changes; a click on a check box, switch or radio
// button toggles it as Android does.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) => ReadText (attrs);
		/// <summary>
		/// defStyleAttr is ignored in this stub, as in the other three-argument constructors here.
		/// </summary>
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		string text = "";

		void ReadText (IAttributeSet attrs)
		{
			if (attrs == null)
				return;
			if (attrs.GetAttributeValue (null, "text") is string t)
				text = Context?.Resources?.ResolveString (t) ?? t;
			if (attrs.GetAttributeValue (null, "hint") is string h)
				Hint = Context?.Resources?.ResolveString (h) ?? h;
		}

		public virtual string Text {
			get => text;
			set => SetText (value);
		}

		public Java.Lang.ICharSequence TextFormatted {
			get => new Java.Lang.String (text);
			set => SetText (value?.ToString ());
		}

		public string Hint { get; set; }
		public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
		public Android.Text.InputTypes InputType { get; set; }
		public Android.Graphics.PaintFlags PaintFlags { get; set; }
		public Android.Graphics.Color CurrentTextColor { get; private set; }
		public GravityFlags Gravity { get; set; }
		public int MaxLines { get; private set; } = int.MaxValue;
		public bool AllCaps { get; private set; }
		public int CompoundDrawablePadding { get; set; }
		/// <summary>The paint the text is measured with (at this view's text size).</summary>
		public Android.Graphics.TextPaint Paint => new Android.Graphics.TextPaint { TextSize = TextSize * (Resources?.DisplayMetrics.ScaledDensity ?? 1) };
		public void SetAllCaps (bool allCaps) => AllCaps = allCaps;
		public float TextSize { get; set; } = 14;
		public int Length () => text.Length;

		public event EventHandler<Android.Text.TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
		public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;


		public void SetText (string value)
		{
			value ??= "";
			var old = text;
			// Setting the same text returns without raising any event. Android's TextView calls
			// its text watchers on every SetText, even when the text is unchanged.
			if (old == value)
				return;
			BeforeTextChanged?.Invoke (this, new Android.Text.TextChangedEventArgs (new Java.Lang.String (old), 0, old.Length, value.Length));
			text = value;
			TextChanged?.Invoke (this, new Android.Text.TextChangedEventArgs (new Java.Lang.String (value), 0, old.Length, value.Length));
			var editable = new Android.Text.SpannableStringBuilder (value);
			AfterTextChanged?.Invoke (this, new Android.Text.AfterTextChangedEventArgs (editable));
		}

		public void SetText (int resid) => SetText (Context.GetString (resid));
		public void SetText (Java.Lang.ICharSequence value, BufferType type) => SetText (value?.ToString ());
		public void SetText (string value, BufferType type) => SetText (value);
		public void SetTextColor (Android.Graphics.Color color) => CurrentTextColor = color;
		/// <summary>
		/// Only the default colour of the list is kept; the colours for each state are dropped.
		/// </summary>
		public void SetTextColor (Android.Content.Res.ColorStateList colors) => CurrentTextColor = new Android.Graphics.Color (colors.DefaultColor);
		/// <summary>
		/// The unit is ignored and the size is stored as given. Paint later scales it by
		/// ScaledDensity as though it were in sp. Android converts the size using the unit it is
		/// given.
		/// </summary>
		public void SetTextSize (ComplexUnitType unit, float size) => TextSize = size;
		public void SetMaxLines (int maxLines) => MaxLines = maxLines;

		readonly Android.Graphics.Drawables.Drawable [] compound = new Android.Graphics.Drawables.Drawable [4];
		public Android.Graphics.Drawables.Drawable [] GetCompoundDrawables () => compound;

		public void SetCompoundDrawablesWithIntrinsicBounds (Android.Graphics.Drawables.Drawable left, Android.Graphics.Drawables.Drawable top,
			Android.Graphics.Drawables.Drawable right, Android.Graphics.Drawables.Drawable bottom)
		{
			compound [0] = left;
			compound [1] = top;
			compound [2] = right;
			compound [3] = bottom;
		}

		public void SetCompoundDrawablesWithIntrinsicBounds (int left, int top, int right, int bottom)
			=> SetCompoundDrawablesWithIntrinsicBounds (Draw (left), Draw (top), Draw (right), Draw (bottom));

		Android.Graphics.Drawables.Drawable Draw (int id) => id == 0 ? null : Context.GetDrawable (id);


		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

	}

	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public partial class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int SelectionStart { get; private set; }
		/// <summary>
		/// Any index is stored, with no check against the text length. Android throws
		/// IndexOutOfBoundsException when the index lies outside the text.
		/// </summary>
		public void SetSelection (int index) => SelectionStart = index;
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public partial class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Button (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/CompoundButton", DoNotGenerateAcw = true)]
	public abstract partial class CompoundButton : Button
	{
		protected CompoundButton (Context context) : base (context) { }
		protected CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs)
			=> isChecked = attrs?.GetAttributeValue (null, "checked") == "true";
		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		bool isChecked;
		IOnCheckedChangeListener listener;

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				listener?.OnCheckedChanged (this, value);
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
				(Parent as RadioGroup)?.ChildChecked (this, value);
			}
		}

		public void SetOnCheckedChangeListener (IOnCheckedChangeListener l) => listener = l;
		public virtual void Toggle () => Checked = !Checked;

		public override bool PerformClick ()
		{
			Toggle ();
			return base.PerformClick ();
		}

		public partial interface IOnCheckedChangeListener : IJavaObject
		{
			void OnCheckedChanged (CompoundButton buttonView, bool isChecked);
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) => IsChecked = isChecked;
			public bool IsChecked { get; }
		}
	}

	[Register ("android/widget/CheckBox", DoNotGenerateAcw = true)]
	public partial class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CheckBox (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected CheckBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/Switch", DoNotGenerateAcw = true)]
	public partial class Switch : CompoundButton
	{
		public Switch (Context context) : base (context) { }
		public Switch (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Switch (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected Switch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/RadioButton", DoNotGenerateAcw = true)]
	public partial class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context) { }
		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RadioButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected RadioButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>A checked radio button stays checked when clicked.</summary>
		public override void Toggle ()
		{
			if (!Checked)
				Checked = true;
		}
	}

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public partial class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs)
			=> Orientation = attrs?.GetAttributeValue (null, "orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Orientation Orientation { get; set; }
		public GravityFlags Gravity { get; set; }
		public ShowDividers ShowDividers { get; set; }
		public Android.Graphics.Drawables.Drawable DividerDrawable { get; set; }
		public void SetGravity (GravityFlags gravity) => Gravity = gravity;
		public void SetDividerDrawable (Android.Graphics.Drawables.Drawable divider) => DividerDrawable = divider;

		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) => Weight = weight;
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public enum Orientation { Horizontal = 0, Vertical = 1 }

	[Flags]
	public enum ShowDividers { None = 0, Beginning = 1, Middle = 2, End = 4 }

	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public partial class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, GravityFlags gravity) : base (width, height) => Gravity = gravity;
			public GravityFlags Gravity { get; set; }
		}
	}


	[Register ("android/widget/ScrollView", DoNotGenerateAcw = true)]
	public partial class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ScrollY { get; private set; }
		/// <summary>
		/// The x offset is ignored, and y is stored as given. Android clamps the scroll to the size
		/// of the content.
		/// </summary>
		public void ScrollTo (int x, int y) => ScrollY = y;
	}


	[Register ("android/widget/RadioGroup", DoNotGenerateAcw = true)]
	public partial class RadioGroup : LinearLayout
	{
		public RadioGroup (Context context) : base (context) { }
		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected RadioGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int CheckedRadioButtonId { get; private set; } = -1;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public void Check (int id)
		{
			if (id == -1)
				ClearCheck ();
			else if (FindViewById (id) is RadioButton r)
				r.Checked = true;
		}

		public void ClearCheck ()
		{
			foreach (var r in Descendants ().OfType<RadioButton> ())
				r.Checked = false;
		}

		internal override void OnChildAdded (View child)
		{
			if (child is RadioButton { Checked: true } r)
				ChildChecked (r, true);
		}

		/// <summary>Only one button of the group is checked: checking one unchecks the others.</summary>
		internal void ChildChecked (CompoundButton button, bool isChecked)
		{
			// Unchecking a button never raises CheckedChange, including through ClearCheck.
			// Android reports -1 to its listener when the group is cleared.
			if (!isChecked) {
				if (CheckedRadioButtonId == button.Id && !Descendants ().OfType<RadioButton> ().Any (x => x.Checked))
					CheckedRadioButtonId = -1;
				return;
			}
			foreach (var other in Descendants ().OfType<RadioButton> ().Where (x => x != button && x.Checked).ToList ())
				other.Checked = false;
			CheckedRadioButtonId = button.Id;
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (button.Id));
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (int checkedId) => CheckedId = checkedId;
			public int CheckedId { get; }
		}
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public partial class ImageView : View
	{
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ImageResource { get; private set; }
		public Android.Graphics.Bitmap ImageBitmap { get; private set; }
		public Android.Graphics.Drawables.Drawable Drawable { get; private set; }
		public Android.Graphics.ColorFilter ColorFilter { get; private set; }

		public void SetImageResource (int resId) => ImageResource = resId;
		/// <summary>
		/// Only the given value is stored here: Drawable is never updated, in this overload or in
		/// SetImageResource. Android replaces the view's drawable in both cases.
		/// </summary>
		public void SetImageBitmap (Android.Graphics.Bitmap bm) => ImageBitmap = bm;
		/// <summary>
		/// The colour and mode are dropped: an empty ColorFilter is stored instead of a filter made
		/// from them.
		/// </summary>
		public void SetColorFilter (Android.Graphics.Color color, Android.Graphics.PorterDuff.Mode mode) => ColorFilter = new Android.Graphics.ColorFilter ();
		public void SetColorFilter (Android.Graphics.Color color) => ColorFilter = new Android.Graphics.ColorFilter ();
		public void SetColorFilter (Android.Graphics.ColorFilter cf) => ColorFilter = cf;
		public void ClearColorFilter () => ColorFilter = null;
	}

	[Register ("android/widget/ImageButton", DoNotGenerateAcw = true)]
	public partial class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/TextClock", DoNotGenerateAcw = true)]
	public partial class TextClock : TextView
	{
		public TextClock (Context context) : base (context) { }
		public TextClock (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected TextClock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// The formats are only stored; the text is never set to the time, as it is on Android.
		/// </summary>
		public string Format12Hour { get; set; }
		public string Format24Hour { get; set; }
	}

	[Register ("android/widget/NumberPicker", DoNotGenerateAcw = true)]
	public partial class NumberPicker : LinearLayout
	{
		public NumberPicker (Context context) : base (context) { }
		public NumberPicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected NumberPicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		int value;
		public int MinValue { get; set; }
		public int MaxValue { get; set; }
		public bool WrapSelectorWheel { get; set; }
		public DescendantFocusability DescendantFocusability { get; set; }
		string [] displayed;
		public void SetDisplayedValues (string [] displayedValues) => displayed = displayedValues;
		public event EventHandler<ValueChangeEventArgs> ValueChanged;

		public int Value {
			get => value;
			set {
				// The value is always clamped to MinValue..MaxValue, even when WrapSelectorWheel
				// is set. ValueChanged is then raised for this programmatic set. Android wraps the
				// value when WrapSelectorWheel is set, and it does not notify its value-change
				// listener from setValue.
				var v = Math.Min (Math.Max (value, MinValue), Math.Max (MinValue, MaxValue));
				if (v == this.value)
					return;
				var old = this.value;
				this.value = v;
				ValueChanged?.Invoke (this, new ValueChangeEventArgs (old, v));
			}
		}

		public partial class ValueChangeEventArgs : EventArgs
		{
			public ValueChangeEventArgs (int oldVal, int newVal)
			{
				OldVal = oldVal;
				NewVal = newVal;
			}

			public int OldVal { get; }
			public int NewVal { get; }
		}
	}

	public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

	[Register ("android/widget/DatePicker", DoNotGenerateAcw = true)]
	public partial class DatePicker : FrameLayout
	{
		public DatePicker (Context context) : base (context) { }
		public DatePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected DatePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Milliseconds since the epoch, as in Java; a new bound pulls the shown date into range, as on Android.</summary>
		public long MinDate { get => minDate; set { minDate = value; UpdateDate (Year, Month, DayOfMonth); } }
		public long MaxDate { get => maxDate; set { maxDate = value; UpdateDate (Year, Month, DayOfMonth); } }
		long minDate = new DateTimeOffset (new DateTime (1900, 1, 1)).ToUnixTimeMilliseconds (), maxDate = new DateTimeOffset (new DateTime (2100, 12, 31)).ToUnixTimeMilliseconds ();
		public int Year { get; private set; } = DateTime.Today.Year;
		public int Month { get; private set; } = DateTime.Today.Month - 1;
		public int DayOfMonth { get; private set; } = DateTime.Today.Day;
		public DateTime DateTime => new DateTime (Year, Month + 1, DayOfMonth);

		/// <summary>Shows the date (month from 0), kept within MinDate and MaxDate.</summary>
		public void UpdateDate (int year, int month, int dayOfMonth)
		{
			var date = new DateTime (year, month + 1, dayOfMonth);
			var min = DateTimeOffset.FromUnixTimeMilliseconds (minDate).LocalDateTime.Date;
			var max = DateTimeOffset.FromUnixTimeMilliseconds (maxDate).LocalDateTime.Date;
			date = date < min ? min : date > max ? max : date;
			(Year, Month, DayOfMonth) = (date.Year, date.Month - 1, date.Day);
		}
	}

	[Register ("android/widget/TimePicker", DoNotGenerateAcw = true)]
	public partial class TimePicker : FrameLayout
	{
		public TimePicker (Context context) : base (context) { }
		/// <summary>
		/// Any value is stored with no range check, and no change event is raised.
		/// </summary>
		public int Hour { get; set; }
		public int Minute { get; set; }
	}


	public enum ToastLength { Short = 0, Long = 1 }

	/// <summary>A toast is kept in AndroidHost.Toasts when shown.</summary>
	[Register ("android/widget/Toast", DoNotGenerateAcw = true)]
	public partial class Toast : Java.Lang.Object
	{
		public Toast (Context context) { }
		public string Text { get; private set; }
		public ToastLength Duration { get; set; }

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (context) { Text = text, Duration = duration };
		public static Toast MakeText (Context context, int resId, ToastLength duration) => MakeText (context, context.GetString (resId), duration);
		public static Toast MakeText (Context context, Java.Lang.ICharSequence text, ToastLength duration) => MakeText (context, text?.ToString (), duration);
		public void SetText (string s) => Text = s;
		/// <summary>
		/// Nothing is displayed; the toast is handed to AndroidHost.Shown instead.
		/// </summary>
		public void Show () => Android.App.AndroidHost.Shown (this);
		/// <summary>
		/// Does nothing in this stub.
		/// </summary>
		public void Cancel () { }
	}

	[Register ("android/widget/Toolbar", DoNotGenerateAcw = true)]
	public partial class Toolbar : FrameLayout
	{
		public Toolbar (Context context) : base (context) { }
		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs) => Title = attrs?.GetAttributeValue (null, "title");
		protected Toolbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Title { get; set; }
		public Android.Graphics.Drawables.Drawable NavigationIcon { get; private set; }
		public Android.Graphics.Color TitleTextColor { get; private set; }
		public event EventHandler NavigationOnClick;

		public void SetNavigationIcon (int resId) => NavigationIcon = resId == 0 ? null : Context.GetDrawable (resId);
		public void SetNavigationIcon (Android.Graphics.Drawables.Drawable icon) => NavigationIcon = icon;
		public void SetTitleTextColor (Android.Graphics.Color color) => TitleTextColor = color;

		/// <summary>A tap on the navigation (back) icon.</summary>
		public void PerformNavigationClick () => NavigationOnClick?.Invoke (this, EventArgs.Empty);
	}

}
