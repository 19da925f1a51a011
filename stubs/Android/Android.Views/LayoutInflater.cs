// Stand-in for the Android host: layout inflation. A layout is read from the XML the resource step embedded;
// each element becomes a view of the class it names (framework widgets, AndroidX classes, the app's own views),
// made with its (Context, IAttributeSet) constructor, with its id, text, visibility and other attributes.
// A layout that is not there gives an empty frame. A library's layout names its ids as the library numbers them.
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public partial class LayoutInflater : Java.Lang.Object
	{
		readonly Context context;
		LayoutInflater (Context context) => this.context = context;

		public Context Context => context;
		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var layout = context.Resources.Lookup (resource, "layout");
			var xml = layout?.table.File ("layout", layout.Value.name);
			if (xml?.Root == null) {
				var empty = new Android.Widget.FrameLayout (context);
				if (attachToRoot && root != null)
					root.AddView (empty);
				return attachToRoot && root != null ? root : empty;
			}
			if (xml.Root.Name.LocalName == "merge") {
				var target = root ?? new Android.Widget.FrameLayout (context);
				foreach (var e in xml.Root.Elements ())
					Build (e, target, layout.Value.table);
				return target;
			}
			var view = Build (xml.Root, attachToRoot ? root : null, layout.Value.table);
			return attachToRoot && root != null ? root : view;
		}

		View Build (XElement e, ViewGroup parent, ResourceTable table)
		{
			var name = e.Name.LocalName;
			if (name == "include") {
				var layout = context.Resources.Resolve (Attr (e, "layout") ?? "", "layout", table);
				var v = Inflate (layout, parent, parent != null);
				if (Attr (e, "id") is string includeId && parent != null && parent.GetChildAt (parent.ChildCount - 1) is View last)
					last.Id = context.Resources.Resolve (includeId, "id", table);
				return v;
			}
			if (name == "view")
				name = Attr (e, "class") ?? "View";
			if (name == "merge")
				name = "FrameLayout";
			var type = ViewType (name) ?? (e.HasElements ? typeof (Android.Widget.FrameLayout) : typeof (View));
			var attrs = new XmlAttributeSet (e);
			View view;
			var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
			if (type.GetConstructor (flags, null, new [] { typeof (Context), typeof (IAttributeSet) }, null) is { } c2)
				view = (View) c2.Invoke (new object [] { context, attrs });
			else
				view = View.Make (type, context);
			if (Attr (e, "id") is string id)
				view.Id = context.Resources.Resolve (id, "id", table);
			view.LayoutParameters ??= new ViewGroup.LayoutParams (Size (Attr (e, "layout_width")), Size (Attr (e, "layout_height")));
			parent?.AddView (view);
			if (view is ViewGroup g)
				foreach (var c in e.Elements ())
					Build (c, g, table);
			view.FinishInflate ();
			return view;
		}

		/// <summary>A layout_width / layout_height: match_parent -1, wrap_content -2, else the size in pixels (density 3).</summary>
		static int Size (string value) => value switch {
			"match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
			null or "wrap_content" => ViewGroup.LayoutParams.WrapContent,
			_ when float.TryParse (value.TrimEnd ('d', 'i', 'p', 'x', 's'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var n)
				=> (int) (value.EndsWith ("px") ? n : n * 3),
			_ => ViewGroup.LayoutParams.WrapContent,
		};

		static string Attr (XElement e, string name) => e.Attributes ().FirstOrDefault (a => a.Name.LocalName == name)?.Value;

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();

		/// <summary>The managed class of a layout tag: a framework widget by short name, else the class whose full name matches.</summary>
		static Type ViewType (string name)
		{
			lock (types) {
				if (types.TryGetValue (name, out var t))
					return t;
				var asm = typeof (View).Assembly;
				if (!name.Contains ('.'))
					t = asm.GetType ("Android.Widget." + name) ?? asm.GetType ("Android.Views." + name) ?? asm.GetType ("Android.Webkit." + name);
				else
					t = AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic)
						.SelectMany (a => { try { return a.GetTypes (); } catch (System.Reflection.ReflectionTypeLoadException x) { return x.Types.Where (y => y != null); } })
						.FirstOrDefault (x => typeof (View).IsAssignableFrom (x) && string.Equals (x.FullName, name, StringComparison.OrdinalIgnoreCase));
				return types [name] = t;
			}
		}

		sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
		{
			readonly XElement e;
			internal XmlAttributeSet (XElement e) => this.e = e;
			public string GetAttributeValue (string namespaceUri, string name) => Attr (e, name);
		}
	}
}

namespace Android
{
	/// <summary>The framework's own resource ids (values from framework-res.apk).</summary>
	public partial class Resource
	{
		public partial class Id
		{
			public const int Content = 0x01020002;
			public const int Text1 = 0x01020014;
		}

		public partial class Layout
		{
			public const int SimpleListItem1 = 0x01090003;
			public const int SimpleSpinnerItem = 0x01090008;
			public const int SimpleSpinnerDropDownItem = 0x01090009;
		}
	}
}
