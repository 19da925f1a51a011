// Stand-in for the Android host: the Android part of ReactiveUI, which its net10.0 build lacks (ReactiveActivity,
// ReactiveActivity<T>, WireUpControls, WireUpResourceAttribute), written from how the app calls it. An activity
// is activated on OnResume and deactivated on OnPause, so WhenActivated runs; its ViewModel raises
// PropertyChanged so bindings follow it; a widget's text and checked state are observed through their events,
// so two-way bindings hear the user.
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reflection;
using Android.App;
using Android.Views;
using Android.Widget;

namespace ReactiveUI
{
	public partial class ReactiveActivity : Activity, IReactiveObject, IActivatableView, ICanActivate
	{
		readonly Subject<Unit> activated = new Subject<Unit> ();
		readonly Subject<Unit> deactivated = new Subject<Unit> ();

		static ReactiveActivity () => AndroidObservableForWidgets.Register ();

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		public IObservable<Unit> Activated => activated;
		public IObservable<Unit> Deactivated => deactivated;

		void IReactiveObject.RaisePropertyChanging (PropertyChangingEventArgs args) => PropertyChanging?.Invoke (this, args);
		void IReactiveObject.RaisePropertyChanged (PropertyChangedEventArgs args) => PropertyChanged?.Invoke (this, args);

		protected override void OnResume ()
		{
			base.OnResume ();
			activated.OnNext (Unit.Default);
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			deactivated.OnNext (Unit.Default);
		}
	}

	public partial class ReactiveActivity<TViewModel> : ReactiveActivity, IViewFor<TViewModel> where TViewModel : class
	{
		TViewModel viewModel;

		public TViewModel ViewModel {
			get => viewModel;
			set => this.RaiseAndSetIfChanged (ref viewModel, value);
		}

		object IViewFor.ViewModel {
			get => ViewModel;
			set => ViewModel = (TViewModel) value;
		}
	}

	/// <summary>Names the resource id a property is wired to (else the property's own name).</summary>
	[AttributeUsage (AttributeTargets.Property | AttributeTargets.Field)]
	public sealed partial class WireUpResourceAttribute : Attribute
	{
		public WireUpResourceAttribute () { }
		public WireUpResourceAttribute (string resourceNameOverride) => ResourceNameOverride = resourceNameOverride;
		public string ResourceNameOverride { get; }
	}

	[AttributeUsage (AttributeTargets.Property | AttributeTargets.Field)]
	public sealed partial class IgnoreResourceAttribute : Attribute { }

	public static partial class ControlFetcherMixin
	{
		public enum ResolveStrategy { Implicit, ExplicitOptIn, ExplicitOptOut }

		/// <summary>Sets each view property of the activity to the view of the id it names (the attribute's name,
		/// else the property name), as Resource.Id of the activity's assembly gives it.</summary>
		public static void WireUpControls (this Activity activity, ResolveStrategy resolveMembers = ResolveStrategy.Implicit)
		{
			foreach (var p in activity.GetType ().GetProperties (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!typeof (View).IsAssignableFrom (p.PropertyType) || !p.CanWrite && p.SetMethod == null)
					continue;
				var attr = p.GetCustomAttribute<WireUpResourceAttribute> ();
				if (resolveMembers == ResolveStrategy.ExplicitOptIn && attr == null
						|| resolveMembers == ResolveStrategy.ExplicitOptOut && p.IsDefined (typeof (IgnoreResourceAttribute)))
					continue;
				var name = attr?.ResourceNameOverride ?? p.Name;
				var id = activity.Resources.GetIdentifier (name, "id", activity.PackageName);
				if (id == 0)
					throw new MissingFieldException ("Couldn't find an id named " + name + " in the resources");
				p.SetValue (activity, activity.FindViewById (id, p.PropertyType));
			}
		}
	}

	/// <summary>Observes TextView.Text (TextChanged) and CompoundButton.Checked (CheckedChange) for bindings.</summary>
	sealed class AndroidObservableForWidgets : ICreatesObservableForProperty
	{
		static bool registered;

		internal static void Register ()
		{
			if (registered)
				return;
			registered = true;
			Splat.Locator.CurrentMutable.Register (() => new AndroidObservableForWidgets (), typeof (ICreatesObservableForProperty));
		}

		public int GetAffinityForObject (Type type, string propertyName, bool beforeChanged = false)
			=> !beforeChanged && (typeof (TextView).IsAssignableFrom (type) && propertyName == nameof (TextView.Text)
				|| typeof (CompoundButton).IsAssignableFrom (type) && propertyName == nameof (CompoundButton.Checked)) ? 15 : 0;

		public IObservable<IObservedChange<object, object>> GetNotificationForProperty (object sender, Expression expression, string propertyName,
			bool beforeChanged = false, bool suppressWarnings = false)
		{
			IObservable<Unit> changes = sender switch {
				CompoundButton b => Observable.FromEventPattern<CompoundButton.CheckedChangeEventArgs> (h => b.CheckedChange += h, h => b.CheckedChange -= h).Select (_ => Unit.Default),
				TextView t => Observable.FromEventPattern<Android.Text.TextChangedEventArgs> (h => t.TextChanged += h, h => t.TextChanged -= h).Select (_ => Unit.Default),
				_ => Observable.Never<Unit> (),
			};
			return changes.Select (_ => (IObservedChange<object, object>) new ObservedChange<object, object> (sender, expression, default));
		}
	}
}

namespace ReactiveUI.AndroidX
{
	/// <summary>ReactiveActivity on AppCompatActivity.</summary>
	public partial class ReactiveAppCompatActivity : global::AndroidX.AppCompat.App.AppCompatActivity, IReactiveObject, IActivatableView, ICanActivate
	{
		readonly Subject<Unit> activated = new Subject<Unit> ();
		readonly Subject<Unit> deactivated = new Subject<Unit> ();

		static ReactiveAppCompatActivity () => AndroidObservableForWidgets.Register ();

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		public IObservable<Unit> Activated => activated;
		public IObservable<Unit> Deactivated => deactivated;

		void IReactiveObject.RaisePropertyChanging (PropertyChangingEventArgs args) => PropertyChanging?.Invoke (this, args);
		void IReactiveObject.RaisePropertyChanged (PropertyChangedEventArgs args) => PropertyChanged?.Invoke (this, args);

		protected override void OnResume ()
		{
			base.OnResume ();
			activated.OnNext (Unit.Default);
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			deactivated.OnNext (Unit.Default);
		}
	}

	public partial class ReactiveAppCompatActivity<TViewModel> : ReactiveAppCompatActivity, IViewFor<TViewModel> where TViewModel : class
	{
		TViewModel viewModel;

		public TViewModel ViewModel {
			get => viewModel;
			set => this.RaiseAndSetIfChanged (ref viewModel, value);
		}

		object IViewFor.ViewModel {
			get => ViewModel;
			set => ViewModel = (TViewModel) value;
		}
	}
}
