// Stand-in for the Android host: dialogs. A dialog is listed in AndroidHost.Dialogs while it shows. An alert
// dialog keeps its title, message, view and buttons; its buttons are Button views, so GetButton(which).PerformClick()
// presses one: the handler runs and the dialog closes. Date and time pickers answer with the date or time they hold.
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public partial class Dialog : Java.Lang.Object, IDialogInterface
	{
		public Dialog (Context context) => Context = context;
		/// <summary>
		/// The theme id is ignored here, unlike Android, which applies that theme to the dialog.
		/// </summary>
		public Dialog (Context context, int themeResId) : this (context) { }
		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		Android.Widget.FrameLayout content;
		bool created;

		public Context Context { get; }
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; private set; } = true;
		public bool CanceledOnTouchOutside { get; private set; } = true;
		/// <summary>
		/// In this stub the dialog has no window of its own: it gives the window of the activity it
		/// was made with, or null when its context is no activity. On Android, each dialog has its
		/// own window.
		/// </summary>
		public Window Window => (Context as Activity)?.Window;
		internal Android.Widget.FrameLayout Content => content ??= new Android.Widget.FrameLayout (Context);

		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;

		public void SetCancelable (bool flag) => Cancelable = flag;
		public void SetCanceledOnTouchOutside (bool cancel) => CanceledOnTouchOutside = cancel;

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnStop () { }

		public void SetContentView (int layoutResID)
		{
			Content.RemoveAllViews ();
			LayoutInflater.From (Context).Inflate (layoutResID, Content, true);
		}

		public void SetContentView (View view)
		{
			Content.RemoveAllViews ();
			Content.AddView (view);
		}

		public View FindViewById (int id) => Content.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => Content.FindViewById<T> (id);

		public virtual void Show ()
		{
			if (IsShowing)
				return;
			if (!created) {
				created = true;
				OnCreate (null);
			}
			IsShowing = true;
			AndroidHost.Shown (this);
			OnStart ();
			Content.Attach ();
		}

		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			AndroidHost.Dismissed (this);
			OnStop ();
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Cancel ()
		{
			if (!IsShowing)
				return;
			CancelEvent?.Invoke (this, EventArgs.Empty);
			Dismiss ();
		}

	}

	[Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
	public partial class AlertDialog : Dialog
	{
		protected AlertDialog (Context context) : base (context) { }
		/// <summary>
		/// The theme id is ignored here as well; Android would style the alert dialog with it.
		/// </summary>
		protected AlertDialog (Context context, int themeResId) : base (context) { }

		readonly Dictionary<DialogButtonType, Android.Widget.Button> buttons = new Dictionary<DialogButtonType, Android.Widget.Button> ();

		/// <summary>What the dialog shows (read by the host program).</summary>
		public string Title { get; private set; }
		public string Message { get; private set; }
		public View View { get; private set; }

		public void SetTitle (string title) => Title = title;
		public void SetTitle (int titleId) => Title = Context.GetString (titleId);
		public void SetMessage (string message) => Message = message;
		public void SetView (View view)
		{
			View = view;
			SetContentView (view);
		}

		/// <summary>The button of that kind (-1 positive, -2 negative, -3 neutral); null when the dialog has none.</summary>
		public Android.Widget.Button GetButton (int whichButton) => buttons.TryGetValue ((DialogButtonType) whichButton, out var b) ? b : null;

		/// <summary>The buttons the dialog has, with their texts.</summary>
		public IReadOnlyDictionary<DialogButtonType, Android.Widget.Button> Buttons => buttons;

		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var b = new Android.Widget.Button (Context) { Text = text };
			b.Click += (s, e) => {
				handler?.Invoke (this, new DialogClickEventArgs (whichButton));
				Dismiss ();
			};
			buttons [(DialogButtonType) whichButton] = b;
		}


		public partial class Builder : Java.Lang.Object
		{
			readonly Context context;
			readonly List<Action<AlertDialog>> steps = new List<Action<AlertDialog>> ();
			bool cancelable = true;

			public Builder (Context context) => this.context = context;
			/// <summary>
			/// The theme id is ignored, so every dialog this builder creates uses the plain
			/// constructor, unlike Android, which passes the theme on to the dialog.
			/// </summary>
			public Builder (Context context, int themeResId) => this.context = context;

			public Context Context => context;

			Builder Step (Action<AlertDialog> a)
			{
				steps.Add (a);
				return this;
			}

			string Text (int id) => context.GetString (id);

			public Builder SetTitle (string title) => Step (d => d.SetTitle (title));
			public Builder SetTitle (int titleId) => SetTitle (Text (titleId));
			public Builder SetTitle (Java.Lang.ICharSequence title) => SetTitle (title?.ToString ());
			public Builder SetMessage (string message) => Step (d => d.SetMessage (message));
			public Builder SetMessage (int messageId) => SetMessage (Text (messageId));
			public Builder SetMessage (Java.Lang.ICharSequence message) => SetMessage (message?.ToString ());
			public Builder SetView (View view) => Step (d => d.SetView (view));
			public Builder SetView (int layoutResId) => Step (d => d.SetView (LayoutInflater.From (context).Inflate (layoutResId, null)));
			public Builder SetCancelable (bool cancelable) { this.cancelable = cancelable; return this; }

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => Step (d => d.SetButton ((int) DialogButtonType.Positive, text, handler));
			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton (Text (textId), handler);
			public Builder SetPositiveButton (string text, IDialogInterfaceOnClickListener listener) => SetPositiveButton (text, Forward (listener));
			public Builder SetPositiveButton (int textId, IDialogInterfaceOnClickListener listener) => SetPositiveButton (Text (textId), Forward (listener));
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) => Step (d => d.SetButton ((int) DialogButtonType.Negative, text, handler));
			public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton (Text (textId), handler);
			public Builder SetNegativeButton (string text, IDialogInterfaceOnClickListener listener) => SetNegativeButton (text, Forward (listener));
			public Builder SetNegativeButton (int textId, IDialogInterfaceOnClickListener listener) => SetNegativeButton (Text (textId), Forward (listener));
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) => Step (d => d.SetButton ((int) DialogButtonType.Neutral, text, handler));
			public Builder SetNeutralButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetNeutralButton (Text (textId), handler);

			static EventHandler<DialogClickEventArgs> Forward (IDialogInterfaceOnClickListener listener)
				=> listener == null ? null : (s, e) => listener.OnClick ((IDialogInterface) s, e.Which);

			public AlertDialog Create ()
			{
				var d = new AlertDialog (context);
				foreach (var s in steps)
					s (d);
				d.SetCancelable (cancelable);
				return d;
			}

			public AlertDialog Show ()
			{
				var d = Create ();
				d.Show ();
				return d;
			}
		}
	}

	public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

	[Register ("android/app/ProgressDialog", DoNotGenerateAcw = true)]
	public partial class ProgressDialog : AlertDialog
	{
		public ProgressDialog (Context context) : base (context) { }
		public ProgressDialog (Context context, int theme) : base (context) { }
		public ProgressDialogStyle ProgressStyle { get; private set; }
		public void SetProgressStyle (ProgressDialogStyle style) => ProgressStyle = style;
	}

	[Register ("android/app/DatePickerDialog", DoNotGenerateAcw = true)]
	public partial class DatePickerDialog : AlertDialog
	{
		public DatePickerDialog (Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base (context)
		{
			DatePicker = new Android.Widget.DatePicker (context);
			DatePicker.UpdateDate (year, monthOfYear, dayOfMonth);
			SetView (DatePicker);
			if (callBack != null)
				DateSet += callBack;
			// The button texts are fixed English words here, where Android takes them from its
			// localized system strings.
			SetButton ((int) DialogButtonType.Positive, "OK", (s, e) => {
				DateSet?.Invoke (this, new DateSetEventArgs (DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
				listener?.OnDateSet (DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth);
			});
			// With no handler, this button only dismisses the dialog, so CancelEvent is not
			// raised. On Android, the negative button of a date picker cancels the dialog.
			SetButton ((int) DialogButtonType.Negative, "Cancel", null);
		}

		public DatePickerDialog (Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth)
			: this (context, (EventHandler<DateSetEventArgs>) null, year, month, dayOfMonth) => this.listener = listener;

		IOnDateSetListener listener;
		public Android.Widget.DatePicker DatePicker { get; }
		public event EventHandler<DateSetEventArgs> DateSet;

		public void UpdateDate (int year, int month, int dayOfMonth) => DatePicker.UpdateDate (year, month, dayOfMonth);

		public partial interface IOnDateSetListener : IJavaObject
		{
			void OnDateSet (Android.Widget.DatePicker view, int year, int month, int dayOfMonth);
		}

		public partial class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs (int year, int monthOfYear, int dayOfMonth)
			{
				Year = year;
				MonthOfYear = monthOfYear;
				DayOfMonth = dayOfMonth;
			}

			public int Year { get; }
			public int MonthOfYear { get; }
			public int DayOfMonth { get; }
			public DateTime Date => new DateTime (Year, MonthOfYear + 1, DayOfMonth);
		}
	}

	[Register ("android/app/TimePickerDialog", DoNotGenerateAcw = true)]
	public partial class TimePickerDialog : AlertDialog
	{
		public TimePickerDialog (Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base (context)
		{
			TimePicker = new Android.Widget.TimePicker (context) { Hour = hourOfDay, Minute = minute };
			SetView (TimePicker);
			// The is24HourView argument is ignored in this stub, while Android uses it to choose
			// between a 12-hour and a 24-hour clock.
			SetButton ((int) DialogButtonType.Positive, "OK", (s, e) => callBack?.Invoke (this, new TimeSetEventArgs (TimePicker.Hour, TimePicker.Minute)));
			SetButton ((int) DialogButtonType.Negative, "Cancel", null);
		}

		public Android.Widget.TimePicker TimePicker { get; }

		public partial class TimeSetEventArgs : EventArgs
		{
			public TimeSetEventArgs (int hourOfDay, int minute)
			{
				HourOfDay = hourOfDay;
				Minute = minute;
			}

			public int HourOfDay { get; }
			public int Minute { get; }
		}
	}
}

namespace Android.Content
{
	[Register ("android/content/DialogInterface$OnDismissListener", DoNotGenerateAcw = true)]
	public partial interface IDialogInterfaceOnDismissListener : IJavaObject
	{
		void OnDismiss (IDialogInterface dialog);
	}

	[Register ("android/content/DialogInterface$OnCancelListener", DoNotGenerateAcw = true)]
	public partial interface IDialogInterfaceOnCancelListener : IJavaObject
	{
		void OnCancel (IDialogInterface dialog);
	}
}
