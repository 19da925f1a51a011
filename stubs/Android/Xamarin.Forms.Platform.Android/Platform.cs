// Stand-in for the Android host: the Android platform of Xamarin.Forms (Xamarin.Forms.Platform.Android), which
// the Xamarin.Forms package here (netstandard core only) lacks. Forms.Init sets the platform services the core
// needs and registers the assemblies' [ExportRenderer]/[ExportEffect]/[Dependency] attributes; a page is hosted
// in a fragment that sends it appearing when shown. Nothing is drawn: native sizes are zero.
using System.ComponentModel;
using Android.Content;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static partial class Forms
	{
		public static bool IsInitialized { get; private set; }
		public static Context Context { get; private set; }

		public static void Init (Context activity, Android.OS.Bundle bundle)
		{
			Context = activity;
			if (IsInitialized)
				return;
			IsInitialized = true;
			Device.PlatformServices = new Platform.Android.AndroidPlatformServices ();
			Device.Info = new Platform.Android.AndroidDeviceInfo ();
			Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute) });
		}
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed partial class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target) { }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	sealed class AndroidPlatformServices : IPlatformServices
	{
		public bool IsInvokeRequired => !global::Android.OS.Looper.MainLooper.IsCurrent;
		public string RuntimePlatform => Device.Android;
		/// <summary>
		/// The theme is always Light in this stub, unlike Xamarin.Forms, which reads the system's
		/// night mode.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread (Action action)
		{
			if (IsInvokeRequired)
				global::Android.OS.Looper.MainLooper.Enqueue (action);
			else
				action ();
		}

		public Ticker CreateTicker () => new TimerTicker ();
		public System.Reflection.Assembly [] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic).ToArray ();
		public string GetHash (string input) => GetMD5Hash (input);
		public string GetMD5Hash (string input)
			=> Convert.ToHexString (System.Security.Cryptography.MD5.HashData (System.Text.Encoding.UTF8.GetBytes (input))).ToLowerInvariant ();

		/// <summary>The sizes (sp) Xamarin.Forms uses on Android.</summary>
		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes) => size switch {
			NamedSize.Micro => 10,
			NamedSize.Small => 14,
			NamedSize.Medium => 17,
			NamedSize.Large => 22,
			NamedSize.Body => 16,
			NamedSize.Caption => 12,
			NamedSize.Header => 96,
			NamedSize.Subtitle => 16,
			NamedSize.Title => 24,
			_ => 14,
		};

		/// <summary>
		/// Every name gives Color.Default in this stub, unlike Xamarin.Forms, which looks up
		/// Android's named system colors.
		/// </summary>
		public Color GetNamedColor (string name) => Color.Default;

		public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
		{
			using var client = new System.Net.Http.HttpClient ();
			var response = await client.GetAsync (uri, cancellationToken);
			return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync (cancellationToken) : null;
		}

		/// <summary>
		/// This stub throws, unlike Xamarin.Forms, which hands back an isolated store for the
		/// application.
		/// </summary>
		public IIsolatedStorageFile GetUserStoreForApplication () => throw new NotSupportedException ("No isolated storage in the Android stand-in.");

		public void OpenUriAction (Uri uri) => Forms.Context?.StartActivity (new Intent ("android.intent.action.VIEW").SetData (global::Android.Net.Uri.Parse (uri.ToString ())));

		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			System.Threading.Timer timer = null;
			timer = new System.Threading.Timer (_ => global::Android.OS.Looper.MainLooper.Enqueue (() => {
				if (!callback ())
					timer.Dispose ();
			}), null, interval, interval);
		}

		public void QuitApplication () { }
		/// <summary>
		/// Every view measures zero in this stub, unlike Xamarin.Forms, which measures the native
		/// view.
		/// </summary>
		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest (Size.Zero);

		sealed class TimerTicker : Ticker
		{
			System.Threading.Timer timer;
			protected override void EnableTimer () => timer = new System.Threading.Timer (_ => global::Android.OS.Looper.MainLooper.Enqueue (() => SendSignals ()), null, 16, 16);
			protected override void DisableTimer () => timer?.Dispose ();
		}
	}

	/// <summary>A 1080x1920 phone at density 3.</summary>
	sealed class AndroidDeviceInfo : DeviceInfo
	{
		/// <summary>
		/// The screen is fixed in this stub, unlike Xamarin.Forms, which reads the display's
		/// metrics.
		/// </summary>
		public override Size PixelScreenSize => new Size (1080, 1920);
		public override Size ScaledScreenSize => new Size (360, 640);
		public override double ScalingFactor => 3;
	}

	public partial class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	/// <summary>An effect on an Android view: Control is the native view, Container the view group holding it.</summary>
	public abstract partial class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, global::Android.Views.View> { }

	/// <summary>Keeps a Xamarin.Forms element and its native control; SetElement makes the control and calls OnElementChanged,
	/// and property changes of the element reach OnElementPropertyChanged.</summary>
	public abstract partial class ViewRenderer<TView, TNativeView> : global::Android.Views.ViewGroup
		where TView : View where TNativeView : global::Android.Views.View
	{
		protected ViewRenderer (Context context) : base (context) { }

		public TView Element { get; private set; }
		public TNativeView Control { get; private set; }

		public void SetElement (VisualElement element)
		{
			var old = Element;
			if (old != null)
				old.PropertyChanged -= Changed;
			Element = (TView) element;
			if (Element != null)
				Element.PropertyChanged += Changed;
			OnElementChanged (new ElementChangedEventArgs<TView> (old, Element));
		}

		void Changed (object sender, PropertyChangedEventArgs e) => OnElementPropertyChanged (sender, e);

		protected void SetNativeControl (TNativeView control)
		{
			Control = control;
			AddView (control);
		}

		protected virtual TNativeView CreateNativeControl () => (TNativeView) Make (typeof (TNativeView), Context);

		/// <summary>
		/// Here the base renderer makes and adds the native control itself, unlike Xamarin.Forms,
		/// where a renderer calls SetNativeControl.
		/// </summary>
		protected virtual void OnElementChanged (ElementChangedEventArgs<TView> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
		}

		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e) { }
	}

	public partial class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
	{
		public ButtonRenderer (Context context) : base (context) { }

		protected override void OnElementChanged (ElementChangedEventArgs<Button> e)
		{
			base.OnElementChanged (e);
			if (e.NewElement != null && Control != null)
				Control.Text = e.NewElement.Text;
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Button.TextProperty.PropertyName && Control != null)
				Control.Text = Element.Text;
		}
	}

	public static partial class PageExtensions
	{
		/// <summary>A fragment that hosts the page: shown, it sends the page appearing; taken off, disappearing.</summary>
		public static AndroidX.Fragment.App.Fragment CreateSupportFragment (this ContentPage view, Context context) => new PageFragment (view);

		sealed class PageFragment : AndroidX.Fragment.App.Fragment
		{
			readonly Page page;
			internal PageFragment (Page page) => this.page = page;

			public override global::Android.Views.View OnCreateView (global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
				=> new global::Android.Widget.FrameLayout (inflater.Context);

			public override void OnResume () => ((IPageController) page).SendAppearing ();
			public override void OnPause () => ((IPageController) page).SendDisappearing ();
		}
	}
}

namespace Android.Support.V4.Content.Res
{
	/// <summary>The support-library name LordeLor.Droid uses; the same as AndroidX's.</summary>
	public static partial class ResourcesCompat
	{
		public static global::Android.Graphics.Drawables.Drawable GetDrawable (global::Android.Content.Res.Resources res, int id, global::Android.Content.Res.Resources.Theme theme)
			=> res.GetDrawable (id, theme);
	}
}
