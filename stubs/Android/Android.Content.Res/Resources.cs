// Stand-in for the Android host: android.content.res. The resource step (Android.Resources.targets) embeds a
// project's R.txt and Resources/ files in its assembly; these classes read them back: GetString(id) gives the
// string resource of that id, GetIdentifier maps a name to its id, and layouts are inflated from their XML.
// Each assembly keeps its own ids; a context looks in its own assembly first.
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.Res
{
	/// <summary>The resources one assembly carries: ids from R.txt, values from res/values*/*.xml, layouts.</summary>
	internal sealed class ResourceTable
	{
		static readonly Dictionary<Assembly, ResourceTable> tables = new Dictionary<Assembly, ResourceTable> ();
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		readonly Assembly assembly;
		readonly Dictionary<int, (string type, string name)> byId = new ();
		readonly Dictionary<(string type, string name), int> byName = new ();
		readonly Dictionary<(string type, string name), XElement> values = new ();

		ResourceTable (Assembly assembly)
		{
			this.assembly = assembly;
			using (var s = assembly.GetManifestResourceStream ("android/R.txt"))
				if (s != null)
					foreach (var line in new StreamReader (s).ReadToEnd ().Split ('\n')) {
						var p = line.Trim ().Split (' ', 4);
						if (p.Length == 4 && p [0] == "int" && p [1] != "styleable") {
							int id = Convert.ToInt32 (p [3], 16);
							byId [id] = (p [1], p [2]);
							byName [(p [1], p [2])] = id;
						}
					}
			// The default "values" folder wins over qualified ones.
			foreach (var res in assembly.GetManifestResourceNames ().Where (n => n.StartsWith ("android/res/values")).OrderByDescending (n => n.StartsWith ("android/res/values/")))
				foreach (var e in Xml (res)?.Root?.Elements () ?? Enumerable.Empty<XElement> ()) {
					var type = e.Name.LocalName == "item" ? (string) e.Attribute ("type") : e.Name.LocalName.Replace ("string-array", "array").Replace ("integer-array", "array");
					if (e.Attribute ("name") is { } n && type != null)
						values.TryAdd ((type, n.Value.Replace ('.', '_')), e);
				}
		}

		XDocument Xml (string name)
		{
			using var s = assembly.GetManifestResourceStream (name);
			return s == null ? null : XDocument.Load (s);
		}

		public static ResourceTable For (Assembly a)
		{
			lock (tables) {
				if (!tables.TryGetValue (a, out var t))
					tables [a] = t = new ResourceTable (a);
				return t;
			}
		}

		/// <summary>The tables to look in: the context's own assembly, then every other that has resources.</summary>
		public static IEnumerable<ResourceTable> Search (Assembly first)
		{
			if (first != null)
				yield return For (first);
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies ())
				if (a != first && !a.IsDynamic && a.GetManifestResourceNames ().Contains ("android/R.txt"))
					yield return For (a);
		}

		public (string type, string name)? Name (int id) => byId.TryGetValue (id, out var n) ? n : null;
		public int Id (string type, string name) => byName.TryGetValue ((type, name), out var id) ? id : 0;
		public XElement Value (string type, string name) => values.TryGetValue ((type, name), out var e) ? e : null;
		public XDocument File (string folder, string name)
			=> assembly.GetManifestResourceNames ().Where (n => n.StartsWith ("android/res/" + folder) && Path.GetFileNameWithoutExtension (n) == name)
				.Select (Xml).FirstOrDefault ();
		public Stream Asset (string name) => assembly.GetManifestResourceStream ("android/assets/" + name);
	}

	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public partial class Resources : Java.Lang.Object
	{
		readonly Assembly assembly;

		internal Resources (Assembly assembly) => this.assembly = assembly;

		/// <summary>
		/// With no assembly, this instance searches every loaded assembly that embeds an R.txt, so
		/// it finds the app's own resources. Android's system resources hold only the framework's
		/// resources.
		/// </summary>
		public static Resources System { get; } = new Resources (null);
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();
		public AssetManager Assets => new AssetManager (this);

		IEnumerable<ResourceTable> Tables => ResourceTable.Search (assembly);

		internal XElement Value (int id)
		{
			foreach (var t in Tables)
				if (t.Name (id) is { } n)
					return t.Value (n.type, n.name);
			return null;
		}

		/// <summary>The resource of that id (of that type, when one is given: each assembly numbers its own).</summary>
		internal (ResourceTable table, string type, string name)? Lookup (int id, string type = null)
		{
			foreach (var t in Tables)
				if (t.Name (id) is { } n && (type == null || n.type == type))
					return (t, n.type, n.name);
			return null;
		}

		internal Stream Asset (string name) => Tables.Select (t => t.Asset (name)).FirstOrDefault (s => s != null);

		/// <summary>The id of "@+id/x", "@string/y", or a plain name for the given type (looked up in that table first).</summary>
		internal int Resolve (string reference, string type = "id", ResourceTable first = null)
		{
			if (reference.StartsWith ("@")) {
				var r = reference.TrimStart ('@', '+');
				int slash = r.IndexOf ('/');
				if (slash > 0) {
					type = r.Substring (0, slash);
					reference = r.Substring (slash + 1);
				}
			}
			if (type.Contains (':'))
				type = type.Substring (type.IndexOf (':') + 1);
			foreach (var t in first == null ? Tables : Tables.Prepend (first))
				if (t.Id (type, reference) is int id && id != 0)
					return id;
			return -1;
		}

		/// <summary>The text of a layout attribute: "@string/x" read from the strings, anything else as written.</summary>
		internal string ResolveString (string text)
			=> text.StartsWith ("@string/") ? GetString (Resolve (text)) : text;

		static string Unescape (string s)
		{
			if (s == null)
				return null;
			s = s.Trim ();
			if (s.Length >= 2 && s [0] == '"' && s [^1] == '"')
				s = s.Substring (1, s.Length - 2);
			return s.Replace ("\\n", "\n").Replace ("\\t", "\t").Replace ("\\'", "'").Replace ("\\\"", "\"").Replace ("\\@", "@").Replace ("\\\\", "\\");
		}

		string Text (XElement e) => e == null ? null
			: e.Value.StartsWith ("@string/") ? GetString (Resolve (e.Value)) : Unescape (e.Value);

		public string GetString (int id) => Text (Value (id)) ?? throw new NotFoundException ("String resource ID #0x" + id.ToString ("x"));
		public string GetString (int id, params Java.Lang.Object [] formatArgs) => Java.Lang.String.Format (GetString (id), formatArgs);
		public Java.Lang.ICharSequence GetText (int id) => new Java.Lang.String (GetString (id));

		public int GetColor (int id, Theme theme)
		{
			var v = Value (id)?.Value?.Trim () ?? throw new NotFoundException ("Color resource ID #0x" + id.ToString ("x"));
			return v.StartsWith ("@color/") ? GetColor (Resolve (v), theme) : Android.Graphics.Color.ParseColor (v).ToArgb ();
		}

		public int GetIdentifier (string name, string defType, string defPackage)
		{
			int id = Resolve (name, defType ?? "id");
			// The defPackage argument is ignored here, and every loaded resource table is
			// searched. Android resolves the name within the given package.
			return id == -1 ? 0 : id;
		}

		/// <summary>
		/// The theme is ignored, and no image is loaded: the drawable carries only its resource
		/// type and name. Android decodes the real drawable.
		/// </summary>
		public Android.Graphics.Drawables.Drawable GetDrawable (int id, Theme theme)
			=> Lookup (id) is { } n ? new Android.Graphics.Drawables.Drawable { ResourceName = n.type + "/" + n.name }
				: throw new NotFoundException ("Drawable resource ID #0x" + id.ToString ("x"));

		public Android.Graphics.Drawables.Drawable GetDrawable (int id) => GetDrawable (id, null);

		public partial class Theme : Java.Lang.Object
		{
			readonly Resources resources;
			internal Theme (Resources resources) => this.resources = resources;

			/// <summary>
			/// Only attributes written in the layout's attribute set are read, because
			/// defStyleAttr, defStyleRes and the theme's styles are ignored. Android also fills
			/// values from those styles.
			/// </summary>
			public TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs, int defStyleAttr, int defStyleRes)
				=> new TypedArray (resources, set, attrs);
			public TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs) => new TypedArray (resources, set, attrs);
		}

		public partial class NotFoundException : Android.Util.AndroidRuntimeException
		{
			public NotFoundException (string message) : base (message) { }
		}
	}

	[Register ("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
	public partial class ColorStateList : Java.Lang.Object
	{
		public ColorStateList (int [] [] states, int [] colors) => DefaultColor = colors.FirstOrDefault ();
		public int DefaultColor { get; }
		public static ColorStateList ValueOf (Android.Graphics.Color color) => new ColorStateList (new int [0] [], new [] { color.ToArgb () });
	}

	/// <summary>The values of a view's styleable attributes, read from its layout XML.</summary>
	[Register ("android/content/res/TypedArray", DoNotGenerateAcw = true)]
	public partial class TypedArray : Java.Lang.Object
	{
		readonly Resources resources;
		readonly string [] raw;

		internal TypedArray (Resources resources, Android.Util.IAttributeSet set, int [] attrs)
		{
			this.resources = resources;
			raw = (attrs ?? Array.Empty<int> ()).Select (a => resources.Lookup (a) is { } n ? set?.GetAttributeValue (null, n.name) : null).ToArray ();
		}

		string Raw (int index) => index >= 0 && index < raw.Length ? raw [index] : null;

		public bool HasValue (int index) => Raw (index) != null;
		public string GetString (int index) => Raw (index) is string s ? resources.ResolveString (s) : null;
		public Java.Lang.ICharSequence GetText (int index) => GetString (index) is string s ? new Java.Lang.String (s) : null;
		public bool GetBoolean (int index, bool defValue) => Raw (index) is string s ? s == "true" : defValue;
		public int GetInt (int index, int defValue) => int.TryParse (Raw (index), out var v) ? v : defValue;

		public int GetResourceId (int index, int defValue)
		{
			var s = Raw (index);
			if (s == null || !s.StartsWith ("@"))
				return defValue;
			int id = resources.Resolve (s);
			return id == -1 ? defValue : id;
		}

		public int GetColor (int index, int defValue)
		{
			var s = Raw (index);
			if (s == null)
				return defValue;
			return s.StartsWith ("@") ? resources.GetColor (resources.Resolve (s), null) : Android.Graphics.Color.ParseColor (s).ToArgb ();
		}

		public Android.Graphics.Drawables.Drawable GetDrawable (int index)
			=> GetResourceId (index, 0) is int id && id != 0 ? resources.GetDrawable (id) : null;

		/// <summary>
		/// This does nothing here, so the array stays readable afterwards, unlike Android, which
		/// returns it to a pool.
		/// </summary>
		public void Recycle () { }
	}

	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed partial class AssetManager : Java.Lang.Object
	{
		readonly Resources resources;
		internal AssetManager (Resources resources) => this.resources = resources;

		/// <summary>An asset the project embeds as android/assets/&lt;name&gt; (its Assets/ folder).</summary>
		public Stream Open (string fileName) => resources.Asset (fileName) ?? throw new Java.IO.FileNotFoundException (fileName);
	}
}
