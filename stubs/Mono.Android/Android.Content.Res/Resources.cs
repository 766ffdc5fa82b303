// Stand-in for Android.Content.Res.Resources (Mono.Android): the app's resources by id, from the
// app's resource table (see ResourceTable): a missing one throws NotFoundException, as on Android.
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public class Resources : Java.Lang.Object
	{
		protected Resources (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		Resources () { }

		public static Resources System { get; } = new Resources ();

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics ();

		public Configuration Configuration { get; } = new Configuration ();

		public AssetManager Assets { get; } = new AssetManager ();

		public int GetIdentifier (string name, string defType, string defPackage)
		{
			var colon = name.IndexOf (':');
			if (colon >= 0)
				name = name.Substring (colon + 1);
			var slash = name.IndexOf ('/');
			if (slash >= 0) {
				defType = name.Substring (0, slash);
				name = name.Substring (slash + 1);
			}
			return ResourceTable.GetIdentifier (name, defType);
		}

		(string kind, string name) Entry (int id) => ResourceTable.NameOf (id) ?? throw new NotFoundException ($"Resource ID #0x{id:x}");

		public string GetResourceEntryName (int resid) => Entry (resid).name;

		public string GetResourceTypeName (int resid) => Entry (resid).kind;

		public string GetResourceName (int resid)
		{
			var (kind, name) = Entry (resid);
			return $"{Android.App.Application.Context?.PackageName}:{kind}/{name}";
		}

		XElement Value (int id, string kind)
		{
			var entry = Entry (id);
			return ResourceTable.Value (kind ?? entry.kind, entry.name) ?? (id >> 24 == 0x01 ? ResourceTable.FrameworkValue (kind ?? entry.kind, entry.name) : null) ?? throw new NotFoundException ($"{kind ?? entry.kind} resource ID #0x{id:x} ({entry.name})");
		}

		/// <summary>A value, following a reference such as @string/other to its end.</summary>
		string Resolve (string text, string kind)
		{
			for (int depth = 0; text != null && text.StartsWith ("@") && depth < 16; depth++) {
				var id = GetIdentifier (text.Substring (1).Replace ("+", ""), kind, null);
				if (id == 0)
					break;
				var entry = Entry (id);
				text = ResourceTable.Value (entry.kind, entry.name)?.Value ?? throw new NotFoundException (text);
			}
			return text;
		}

		static string Unescape (string s) => s?.Replace ("\\'", "'").Replace ("\\\"", "\"").Replace ("\\n", "\n").Replace ("\\t", "\t").Trim ('"');

		public string GetString (int id) => Unescape (Resolve (Value (id, "string").Value, "string"));

		public string GetString (int id, params Java.Lang.Object [] formatArgs) => Java.Lang.String.Format (GetString (id), formatArgs);

		public Java.Lang.ICharSequence GetText (int id) => new Java.Lang.String (GetString (id));

		public string [] GetStringArray (int id) => Value (id, "array").Elements ("item").Select (e => Unescape (Resolve (e.Value, "string"))).ToArray ();

		public int [] GetIntArray (int id) => Value (id, "array").Elements ("item").Select (e => int.Parse (Resolve (e.Value, "integer"), CultureInfo.InvariantCulture)).ToArray ();

		public string GetQuantityString (int id, int quantity, params Java.Lang.Object [] formatArgs)
		{
			var plurals = Value (id, "plurals");
			// Quantity 1 picks the "one" item and every other quantity picks "other". If that item
			// is missing, the last item is used. On Android, the choice is among zero, one, two,
			// few, many and other by the locale's plural rules.
			var item = plurals.Elements ("item").FirstOrDefault (e => (string) e.Attribute ("quantity") == (quantity == 1 ? "one" : "other")) ?? plurals.Elements ("item").Last ();
			return Java.Lang.String.Format (Unescape (Resolve (item.Value, "string")), formatArgs);
		}

		// the platform's own integers that the app reads (Android's res/values/config.xml)
		static readonly Dictionary<int, int> platformIntegers = new () {
			[Android.Resource.Integer.ConfigShortAnimTime] = 200,
			[Android.Resource.Integer.ConfigMediumAnimTime] = 400,
			[Android.Resource.Integer.ConfigLongAnimTime] = 500,
		};

		public int GetInteger (int id) => platformIntegers.TryGetValue (id, out var value) ? value : int.Parse (Resolve (Value (id, "integer").Value, "integer"), CultureInfo.InvariantCulture);

		public bool GetBoolean (int id) => bool.Parse (Resolve (Value (id, "bool").Value, "bool"));

		[Obsolete]
		public Color GetColor (int id) => GetColor (id, null);

		/// <summary>
		/// The theme argument is not used in this stub. On Android, it resolves theme attributes
		/// referenced by the color.
		/// </summary>
		public Color GetColor (int id, Theme theme) => Color.ParseColor (Resolve (Value (id, "color").Value.Trim (), "color"));

		public ColorStateList GetColorStateList (int id) => ColorStateList.ValueOf (GetColor (id, null));

		public ColorStateList GetColorStateList (int id, Theme theme) => GetColorStateList (id);

		public float GetDimension (int id) => ParseDimension (Resolve (Value (id, "dimen").Value.Trim (), "dimen"));

		public int GetDimensionPixelSize (int id) => (int) Math.Round (GetDimension (id));

		public int GetDimensionPixelOffset (int id) => (int) GetDimension (id);

		/// <summary>A dimension such as 16dp, 14sp or 3px in pixels, at the display's density.</summary>
		internal float ParseDimension (string text)
		{
			text = Resolve (text.Trim (), "dimen");
			var unit = new string (text.SkipWhile (c => char.IsDigit (c) || c == '.' || c == '-').ToArray ());
			var number = float.Parse (text.Substring (0, text.Length - unit.Length), CultureInfo.InvariantCulture);
			var type = unit switch {
				"dp" or "dip" => ComplexUnitType.Dip,
				"sp" => ComplexUnitType.Sp,
				"pt" => ComplexUnitType.Pt,
				"in" => ComplexUnitType.In,
				"mm" => ComplexUnitType.Mm,
				_ => ComplexUnitType.Px,
			};
			return TypedValue.ApplyDimension (type, number, DisplayMetrics);
		}

		/// <summary>A drawable resource: a color value gives a ColorDrawable, an image file a BitmapDrawable of its bitmap, any other drawable file a Drawable of that resource.</summary>
		[Obsolete]
		public Drawable GetDrawable (int id) => GetDrawable (id, null);

		public Drawable GetDrawable (int id, Theme theme)
		{
			var (kind, name) = Entry (id);
			if (kind == "color")
				return new ColorDrawable (GetColor (id, theme));
			if (ResourceTable.File (kind, name) is string path && !path.EndsWith (".xml"))
				return new BitmapDrawable (this, BitmapFactory.DecodeFile (path)) { ResourceId = id, Name = name };
			return new Drawable { ResourceId = id, Name = name };
		}

		/// <summary>The XML of a layout resource (res/layout/NAME.xml, or the platform's own).</summary>
		public XmlReader GetLayout (int id)
		{
			var (kind, name) = Entry (id);
			if (id >> 24 == 0x01 && ResourceTable.FrameworkLayout (name) is string framework)
				return XmlReader.Create (new StringReader (framework));
			var path = ResourceTable.File ("layout", name) ?? throw new NotFoundException ($"Layout resource ID #0x{id:x} ({name}): no file {name}.xml in {ResourceTable.Folder}/layout");
			return XmlReader.Create (path);
		}

		internal XmlReader GetXmlOf (string folder, int id) => XmlReader.Create (ResourceTable.File (folder, Entry (id).name) ?? throw new NotFoundException ($"Resource ID #0x{id:x}"));

		public XmlReader GetXml (int id) => XmlReader.Create (ResourceTable.File ("xml", Entry (id).name) ?? throw new NotFoundException ($"Resource ID #0x{id:x}"));

		public Stream OpenRawResource (int id) => File.OpenRead (ResourceTable.File ("raw", Entry (id).name) ?? throw new NotFoundException ($"Resource ID #0x{id:x}"));

		public TypedArray ObtainAttributes (IAttributeSet set, int [] attrs) => new TypedArray (this, set, attrs);

		public Theme NewTheme () => new Theme (this);

		[Register ("android/content/res/Resources$Theme", DoNotGenerateAcw = true)]
		public sealed class Theme : Java.Lang.Object
		{
			internal Theme (Resources resources) { Resources = resources; }

			public Resources Resources { get; }

			/// <summary>
			/// This always returns false in this stub, so no theme attribute ever resolves and
			/// outValue is left as it was. On Android, the attribute is looked up in the theme and
			/// outValue is filled.
			/// </summary>
			public bool ResolveAttribute (int resid, TypedValue outValue, bool resolveRefs) => false;

			/// <summary>
			/// defStyleAttr and defStyleRes are ignored here, as is the theme itself. Only values
			/// written on the element are found, while Android also falls back to the default style
			/// and the theme.
			/// </summary>
			public TypedArray ObtainStyledAttributes (IAttributeSet set, int [] attrs, int defStyleAttr, int defStyleRes) => new TypedArray (Resources, set, attrs);

			public TypedArray ObtainStyledAttributes (int [] attrs) => new TypedArray (Resources, null, attrs);
		}

		[Register ("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
		public class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException () { }

			public NotFoundException (string name) : base (name) { }
		}
	}
}
