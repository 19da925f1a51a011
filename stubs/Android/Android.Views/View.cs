// Stand-in for the Android host: android.view.View and ViewGroup. A view keeps its id, visibility, enabled state,
// tag, layout values and click/touch handlers; PerformClick raises Click. FindViewById looks through the view and
// its children and answers as Android does: null when none has that id, and the view as the layout declared it.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public enum LayerType { None = 0, Software = 1, Hardware = 2 }

	[Register ("android/view/ViewParent", DoNotGenerateAcw = true)]
	public partial interface IViewParent : IJavaObject { }

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		public View (Context context) => Context = context;
		public View (Context context, IAttributeSet attrs) : this (context) => Attributes (attrs);
		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; private set; }
		public Android.Content.Res.Resources Resources => Context?.Resources;
		public virtual int Id { get; set; } = -1;
		public Java.Lang.Object Tag { get; set; }
		public virtual ViewStates Visibility { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public bool Clickable { get; set; }
		public bool LongClickable { get; set; }
		public bool Focusable { get; set; } = true;
		public bool Selected { get; set; }
		public bool Activated { get; set; }
		public float Alpha { get; set; } = 1;
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int MeasuredWidth { get; protected set; }
		public int MeasuredHeight { get; protected set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public IViewParent Parent { get; internal set; }
		public Android.Graphics.Drawables.Drawable Background { get; set; }
		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver ();
		public bool IsAttachedToWindow { get; internal set; }
		public bool HasFocus { get; private set; }

		public float GetX () => Left + TranslationX;
		public float GetY () => Top + TranslationY;

		public void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public void SetBackgroundColor (Android.Graphics.Color color) => Background = new Android.Graphics.Drawables.ColorDrawable (color);
		public void SetBackgroundResource (int resid) => Background = Context?.GetDrawable (resid);
		public void SetLayerType (LayerType layerType, Android.Graphics.Paint paint) { }
		/// <summary>
		/// Only sets HasFocus: no other view loses focus and FocusChange is not raised, unlike
		/// Android, which moves focus and notifies both views.
		/// </summary>
		public virtual bool RequestFocus () => HasFocus = Focusable && Enabled;
		public void Invalidate () { }

		/// <summary>
		/// Runs the action at once on the calling thread; Android queues it on the view's message
		/// queue, so it runs later on the UI thread.
		/// </summary>
		public bool Post (Action action)
		{
			action ();
			return true;
		}

		public bool Post (Java.Lang.IRunnable action) => Post (action.Run);

		public bool PostDelayed (Action action, long delayMillis) => new Android.OS.Handler ().PostDelayed (action, delayMillis);

		public ViewPropertyAnimator Animate () => new ViewPropertyAnimator (this);

		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);

		/// <summary>
		/// The spec's size is taken for every mode, even Unspecified; Android's default takes the
		/// suggested minimum size for Unspecified, so a spec of (0, Unspecified) gives 0 here where
		/// Android gives the view's minimum.
		/// </summary>
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
			=> SetMeasuredDimension (MeasureSpec.GetSize (widthMeasureSpec), MeasureSpec.GetSize (heightMeasureSpec));

		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }
		protected virtual void OnDraw (Android.Graphics.Canvas canvas) { }
		protected virtual void OnAttachedToWindow () { }
		protected virtual void OnDetachedFromWindow () { }
		protected virtual void OnFinishInflate () { }

		internal void Attach ()
		{
			if (IsAttachedToWindow)
				return;
			IsAttachedToWindow = true;
			OnAttachedToWindow ();
			foreach (var v in Children)
				v.Attach ();
		}

		internal void FinishInflate () => OnFinishInflate ();

		bool laidOut;

		/// <summary>The layout pass: a view shown in a window is laid out once its bounds are first set (changed), parents before their children.</summary>
		internal void LayOut ()
		{
			if (!IsAttachedToWindow)
				return;
			if (!laidOut) {
				laidOut = true;
				// OnLayout gets 0, 0 and the measured size rather than the view's bounds, and only
				// on the first pass; Android calls it on every layout pass with the view's
				// position in its parent.
				OnLayout (true, 0, 0, MeasuredWidth, MeasuredHeight);
			}
			foreach (var v in Children.ToList ())
				v.LayOut ();
		}

		/// <summary>The views under this one: a group's children (a plain View has none).</summary>
		internal virtual IEnumerable<View> Children => Enumerable.Empty<View> ();

		// Clicks, long clicks and touches.
		EventHandler click;
		/// <summary>A handler added makes the view clickable, as SetOnClickListener does.</summary>
		public event EventHandler Click { add { click += value; Clickable = true; } remove => click -= value; }
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<FocusChangeEventArgs> FocusChange;

		IOnClickListener clickListener;
		IOnTouchListener touchListener;

		public void SetOnClickListener (IOnClickListener l)
		{
			clickListener = l;
			Clickable = true;
		}

		public void SetOnTouchListener (IOnTouchListener l) => touchListener = l;

		public virtual bool PerformClick ()
		{
			// Both the listener and the Click handlers run here; in Xamarin.Android the Click
			// event installs a click listener, so it and SetOnClickListener replace each other.
			bool handled = clickListener != null || click != null;
			clickListener?.OnClick (this);
			click?.Invoke (this, EventArgs.Empty);
			return handled;
		}

		/// <summary>A touch reaches the touch listener, then the Touch handlers; an unhandled ACTION_UP clicks.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			// The listener is called even on a disabled view, which Android skips, and Touch
			// handlers run besides it, where in Xamarin.Android the Touch event is itself the
			// touch listener.
			if (touchListener != null && touchListener.OnTouch (this, e))
				return true;
			if (Touch != null) {
				var args = new TouchEventArgs (true, e);
				Touch (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		public virtual bool OnTouchEvent (MotionEvent e)
		{
			// Any Up on an enabled view clicks, with no Down before it and whether or not the view
			// is clickable; Android clicks only a clickable view it saw pressed.
			if (e.Action == MotionEventActions.Up && Enabled)
				return PerformClick ();
			return false;
		}

		internal void RaiseFocusChange (bool hasFocus)
		{
			HasFocus = hasFocus;
			FocusChange?.Invoke (this, new FocusChangeEventArgs (true, hasFocus));
		}

		// Finding views.
		public View FindViewById (int id) => Find (id, typeof (View));

		public T FindViewById<T> (int id) where T : View => (T) Find (id, typeof (T));


		/// <summary>This view and every view under it, depth first.</summary>
		public IEnumerable<View> Descendants ()
		{
			yield return this;
			foreach (var c in Children.ToList ())
				foreach (var d in c.Descendants ())
					yield return d;
		}

		/// <summary>The view of that id, this one or one under it, or null as on Android; a view that is not of the
		/// asked type fails the cast, as a cast of the found view does on Android.</summary>
		internal View Find (int id, Type type)
		{
			var v = id == -1 || id == 0 ? null : Descendants ().FirstOrDefault (x => x.Id == id);
			return v == null || type.IsInstanceOfType (v) ? v : throw new InvalidCastException ($"the view {v.GetType ().FullName} of id {id} is no {type.FullName}");
		}

		/// <summary>Makes a view of that type with its (Context) or (Context, IAttributeSet) constructor.</summary>
		public static View Make (Type type, Context context)
		{
			if (type.IsAbstract || type == typeof (View))
				type = type == typeof (ViewGroup) || type.IsAbstract ? typeof (Android.Widget.FrameLayout) : type;
			var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
			if (type.GetConstructor (flags, null, new [] { typeof (Context) }, null) is { } c1)
				return (View) c1.Invoke (new object [] { context });
			if (type.GetConstructor (flags, null, new [] { typeof (Context), typeof (IAttributeSet) }, null) is { } c2)
				return (View) c2.Invoke (new object [] { context, null });
			throw new InvalidOperationException ("No (Context) constructor on " + type);
		}

		/// <summary>Reads the common android: attributes of an inflated view.</summary>
		void Attributes (IAttributeSet attrs)
		{
			if (attrs == null)
				return;
			if (attrs.GetAttributeValue (null, "id") is string id)
				Id = Context?.Resources?.Resolve (id) ?? -1;
			switch (attrs.GetAttributeValue (null, "visibility")) {
			case "gone": Visibility = ViewStates.Gone; break;
			case "invisible": Visibility = ViewStates.Invisible; break;
			}
			if (attrs.GetAttributeValue (null, "enabled") == "false")
				Enabled = false;
			if (attrs.GetAttributeValue (null, "clickable") == "true")
				Clickable = true;
			if (attrs.GetAttributeValue (null, "tag") is string tag)
				Tag = new Java.Lang.String (tag);
		}

		public partial interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}

		public partial interface IOnTouchListener : IJavaObject
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public partial interface IOnLongClickListener : IJavaObject
		{
			bool OnLongClick (View v);
		}

		public partial class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled) => Handled = handled;
			public bool Handled { get; set; }
		}

		public partial class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public partial class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool handled, bool hasFocus)
			{
				Handled = handled;
				HasFocus = hasFocus;
			}

			public bool Handled { get; set; }
			public bool HasFocus { get; }
		}

		public static partial class MeasureSpec
		{
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int) mode;
			public static int GetSize (int measureSpec) => measureSpec & 0x3FFFFFFF;
			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & unchecked ((int) 0xC0000000));
		}
	}

	public enum MeasureSpecMode { Unspecified = 0, Exactly = 1 << 30, AtMost = 2 << 30 }

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View, IViewParent
	{
		protected ViewGroup (Context context) : base (context) { }
		protected ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		readonly List<View> children = new List<View> ();

		internal override IEnumerable<View> Children => children;
		public int ChildCount => children.Count;
		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;
		public int IndexOfChild (View child) => children.IndexOf (child);

		public virtual void AddView (View child) => AddView (child, -1);
		public virtual void AddView (View child, LayoutParams lp)
		{
			child.LayoutParameters = lp;
			AddView (child, -1);
		}

		public virtual void AddView (View child, int index)
		{
			// A child that already has a parent is moved, and an index past the end appends, where
			// Android throws for both.
			if (child.Parent is ViewGroup old)
				old.RemoveView (child);
			child.Parent = this;
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
			if (IsAttachedToWindow)
				child.Attach ();
			OnChildAdded (child);
		}

		public virtual void AddView (View child, int width, int height) => AddView (child, new LayoutParams (width, height));
		public virtual void AddView (View child, int index, LayoutParams lp)
		{
			child.LayoutParameters = lp;
			AddView (child, index);
		}

		internal virtual void OnChildAdded (View child) { }

		/// <summary>
		/// The removed view stays attached: IsAttachedToWindow stays true and OnDetachedFromWindow
		/// is not called, unlike Android.
		/// </summary>
		public virtual void RemoveView (View view)
		{
			if (children.Remove (view))
				view.Parent = null;
		}

		public virtual void RemoveViewAt (int index) => RemoveView (GetChildAt (index));

		public virtual void RemoveAllViews ()
		{
			foreach (var c in children)
				c.Parent = null;
			children.Clear ();
		}

		public partial class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public LayoutParams (LayoutParams source) : this (source.Width, source.Height) { }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public partial class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public MarginLayoutParams (LayoutParams source) : base (source) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}

	[Register ("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
	public sealed partial class ViewTreeObserver : Java.Lang.Object
	{
		public event EventHandler Draw;
		public event EventHandler GlobalLayout;
		internal void RaiseDraw () => Draw?.Invoke (this, EventArgs.Empty);
		internal void RaiseGlobalLayout () => GlobalLayout?.Invoke (this, EventArgs.Empty);
	}

	/// <summary>Animations end at once: the values are set, and the end action runs when the animation starts, which it
	/// does by itself at the main looper's next turn (as on Android, where Start is optional).</summary>
	[Register ("android/view/ViewPropertyAnimator", DoNotGenerateAcw = true)]
	public partial class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		Action end;
		internal ViewPropertyAnimator (View view)
		{
			this.view = view;
			Android.OS.Looper.MainLooper.Enqueue (Start);
		}

		public ViewPropertyAnimator Alpha (float value) { view.Alpha = value; return this; }
		public ViewPropertyAnimator TranslationY (float value) { view.TranslationY = value; return this; }
		public ViewPropertyAnimator TranslationX (float value) { view.TranslationX = value; return this; }
		public ViewPropertyAnimator SetDuration (long duration) => this;
		public ViewPropertyAnimator SetInterpolator (Android.Animation.ITimeInterpolator value) => this;

		public ViewPropertyAnimator WithEndAction (Java.Lang.IRunnable runnable) { end = runnable.Run; return this; }
		public ViewPropertyAnimator WithEndAction (Action action) { end = action; return this; }

		public void Start ()
		{
			var e = end;
			end = null;
			e?.Invoke ();
		}

		public void Cancel () => end = null;
	}

	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4 }

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed partial class MotionEvent : Java.Lang.Object
	{
		public MotionEventActions Action { get; private set; }
		public float RawX { get; private set; }
		public float X { get; private set; }
		public float Y { get; private set; }
		public float GetX () => X;
	}

	public enum Keycode { Unknown = 0, Back = 4, Enter = 66, Del = 67, Menu = 82 }

	public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }

	[Register ("android/view/KeyEvent", DoNotGenerateAcw = true)]
	public partial class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
		public int RepeatCount { get; set; }
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0, Left = 3, Top = 48, Right = 5, Bottom = 80, CenterHorizontal = 1, CenterVertical = 16, Center = 17,
		Start = 8388611, End = 8388613, FillHorizontal = 7, FillVertical = 112, Fill = 119,
	}


	[Flags]
	public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48 }
}
