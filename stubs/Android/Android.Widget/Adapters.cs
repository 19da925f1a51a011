// Stand-in for the Android host: adapters and the views that show them. A ListView holds a row view for each
// item (made by the adapter's GetView, made again on NotifyDataSetChanged); a Spinner keeps its selection.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/Adapter", DoNotGenerateAcw = true)]
	public partial interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	[Register ("android/widget/ListAdapter", DoNotGenerateAcw = true)]
	public partial interface IListAdapter : IAdapter { }

	[Register ("android/widget/SpinnerAdapter", DoNotGenerateAcw = true)]
	public partial interface ISpinnerAdapter : IAdapter { }

	[Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		internal event EventHandler Changed;

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public void NotifyDataSetChanged () => Changed?.Invoke (this, EventArgs.Empty);
	}

	public abstract partial class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
		public override Java.Lang.Object GetItem (int position) => this [position] as Java.Lang.Object;
	}

	[Register ("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
	public partial class ArrayAdapter : BaseAdapter
	{
		readonly Context context;
		readonly int resource;
		readonly List<object> items;

		public ArrayAdapter (Context context, int textViewResourceId, System.Collections.IList objects)
		{
			this.context = context;
			resource = textViewResourceId;
			// The items are copied into a new list. Changes made later to the caller's list
			// therefore never show up, even after NotifyDataSetChanged. Android's ArrayAdapter
			// keeps the list it was given and reads that list directly.
			items = objects.Cast<object> ().ToList ();
		}

		public int DropDownViewResource { get; private set; }
		public void SetDropDownViewResource (int resource) => DropDownViewResource = resource;

		public override int Count => items.Count;
		public override Java.Lang.Object GetItem (int position) => items [position] as Java.Lang.Object ?? new Java.Lang.String (items [position]?.ToString ());
		public override long GetItemId (int position) => position;
		/// <summary>
		/// The layout resource and convertView are both ignored: each call builds a new TextView
		/// holding the item's text. Android inflates the given resource and reuses convertView when
		/// one is passed.
		/// </summary>
		public override View GetView (int position, View convertView, ViewGroup parent)
			=> new TextView (context) { Id = global::Android.Resource.Id.Text1, Text = items [position]?.ToString () };
	}

	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract partial class AdapterView : ViewGroup
	{
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		IAdapter adapter;

		internal IAdapter RawAdapter {
			get => adapter;
			set {
				if (adapter is BaseAdapter old)
					old.Changed -= Populate;
				adapter = value;
				if (adapter is BaseAdapter b)
					b.Changed += Populate;
				Populate (this, EventArgs.Empty);
			}
		}

		/// <summary>A row view for each item of the adapter.</summary>
		void Populate (object sender, EventArgs e)
		{
			RemoveAllViews ();
			for (int i = 0; i < (adapter?.Count ?? 0); i++)
				AddView (adapter.GetView (i, null, this));
			OnPopulated ();
		}

		internal virtual void OnPopulated () { }
	}

	[Register ("android/widget/ListView", DoNotGenerateAcw = true)]
	public partial class ListView : AdapterView
	{
		public ListView (Context context) : base (context) { }
		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public IListAdapter Adapter {
			get => RawAdapter as IListAdapter;
			set => RawAdapter = value;
		}
	}

	[Register ("android/widget/Spinner", DoNotGenerateAcw = true)]
	public partial class Spinner : AdapterView
	{
		public Spinner (Context context) : base (context) { }
		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected Spinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ISpinnerAdapter Adapter {
			get => RawAdapter as ISpinnerAdapter;
			set => RawAdapter = value;
		}

		public int SelectedItemPosition { get; private set; } = -1;
		public Java.Lang.Object SelectedItem => SelectedItemPosition >= 0 && SelectedItemPosition < (Adapter?.Count ?? 0) ? Adapter.GetItem (SelectedItemPosition) : null;

		internal override void OnPopulated ()
		{
			if ((Adapter?.Count ?? 0) > 0 && SelectedItemPosition < 0)
				SelectedItemPosition = 0;
		}

		public void SetSelection (int position) => SelectedItemPosition = position;
	}
}

namespace Android.Views
{
	[Register ("android/view/TextureView", DoNotGenerateAcw = true)]
	public partial class TextureView : View
	{
		public TextureView (Context context) : base (context) { }
		public TextureView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public TextureView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected TextureView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
