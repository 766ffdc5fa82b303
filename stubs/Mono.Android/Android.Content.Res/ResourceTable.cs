// Part of the Android.Content.Res stand-in (Mono.Android): the app's resources. Ids come from the
// Resource classes that the build generates (a nested class per kind: Id, Layout, String, ..., in
// Resource or, in an app, in the ResourceConstant class that its Resource derives from);
// values and layouts from the Android resource folder, res/ beside the app (TORTEZA_RES_DIR, else
// Resources under the app's base directory): values/*.xml for strings, colors, dimensions, integers,
// booleans and arrays, layout/NAME.xml for layouts, as an Android build would package them. The
// platform's own layouts that the app names (Android.Resource.Layout) are the phone's plain ones.
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
	internal static class ResourceTable
	{
		static readonly object gate = new ();
		static Dictionary<(string kind, string name), int> ids;
		static Dictionary<int, (string kind, string name)> names;
		static Dictionary<(string kind, string name), XElement> values;
		static int scannedAssemblies;

		public static string Folder {
			get {
				var dir = Environment.GetEnvironmentVariable ("TORTEZA_RES_DIR");
				return string.IsNullOrEmpty (dir) ? Path.Combine (AppContext.BaseDirectory, "Resources") : dir;
			}
		}

		static string KindOf (string nestedClass) => nestedClass switch {
			"Attribute" => "attr",
			"Dimension" => "dimen",
			"Animation" => "anim",
			"Animator" => "animator",
			"Boolean" => "bool",
			_ => nestedClass.ToLowerInvariant (),
		};

		static void EnsureIds ()
		{
			var assemblies = AppDomain.CurrentDomain.GetAssemblies ();
			if (ids != null && scannedAssemblies == assemblies.Length)
				return;
			var newIds = new Dictionary<(string, string), int> ();
			var newNames = new Dictionary<int, (string, string)> ();
			// the app's own classes first, the framework's (Android.Resource) last
			foreach (var assembly in assemblies.OrderBy (a => a.GetName ().Name == "Mono.Android" ? 1 : 0)) {
				Type [] types;
				try {
					types = assembly.GetTypes ();
				} catch (ReflectionTypeLoadException e) {
					types = e.Types.Where (t => t != null).ToArray ();
				}
				foreach (var type in types.Where (t => (t.Name == "Resource" || t.Name == "ResourceConstant") && t.IsClass && !t.IsNested)) {
					foreach (var nested in type.GetNestedTypes ()) {
						var kind = KindOf (nested.Name);
						foreach (var field in nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int))) {
							var value = (int) field.GetValue (null);
							newIds.TryAdd ((kind, field.Name), value);
							newNames.TryAdd (value, (kind, field.Name));
						}
						foreach (var property in nested.GetProperties (BindingFlags.Public | BindingFlags.Static).Where (p => p.PropertyType == typeof (int))) {
							var value = (int) property.GetValue (null);
							newIds.TryAdd ((kind, property.Name), value);
							newNames.TryAdd (value, (kind, property.Name));
						}
					}
				}
			}
			ids = newIds;
			names = newNames;
			scannedAssemblies = assemblies.Length;
		}

		public static int GetIdentifier (string name, string kind)
		{
			lock (gate) {
				EnsureIds ();
				return ids.TryGetValue ((kind, name), out var id) || ids.TryGetValue ((kind, name.Replace ('.', '_')), out id) ? id : 0;
			}
		}

		public static (string kind, string name)? NameOf (int id)
		{
			lock (gate) {
				EnsureIds ();
				return names.TryGetValue (id, out var entry) ? entry : null;
			}
		}

		/// <summary>The element of res/values*/ that defines this value (string, color, dimen, ...).</summary>
		public static XElement Value (string kind, string name)
		{
			lock (gate) {
				if (values == null) {
					values = new Dictionary<(string, string), XElement> ();
					var dir = Path.Combine (Folder, "values");
					if (Directory.Exists (dir))
						foreach (var file in Directory.GetFiles (dir, "*.xml").OrderBy (f => f, StringComparer.Ordinal))
							foreach (var element in XDocument.Load (file).Root.Elements ()) {
								var elementName = (string) element.Attribute ("name");
								if (elementName == null)
									continue;
								var elementKind = element.Name.LocalName switch {
									"item" => (string) element.Attribute ("type") ?? "item",
									"string-array" or "integer-array" or "array" => "array",
									"declare-styleable" => "styleable",
									var other => other,
								};
								values [(elementKind, elementName)] = element;
							}
				}
				return values.TryGetValue ((kind, name), out var value) ? value : null;
			}
		}

		/// <summary>The platform's layout of this Android.Resource.Layout name, as XML: a line of text
		/// (android:id/text1), as the list and spinner item layouts are; null for another name.</summary>
		public static string FrameworkLayout (string name) => name switch {
			"SimpleListItem1" or "SimpleSpinnerItem" or "SimpleSpinnerDropDownItem" =>
				"<TextView xmlns:android=\"http://schemas.android.com/apk/res/android\" android:id=\"@android:id/text1\" android:layout_width=\"match_parent\" android:layout_height=\"wrap_content\" android:singleLine=\"true\" />",
			_ => null,
		};

		/// <summary>The platform's value of this Android.Resource name, as a phone gives it (the short
		/// and medium animation times, in ms); null for another name.</summary>
		public static XElement FrameworkValue (string kind, string name) => (kind, name) switch {
			("integer", "ConfigShortAnimTime") => new XElement ("integer", 200),
			("integer", "ConfigMediumAnimTime") => new XElement ("integer", 400),
			_ => null,
		};

		/// <summary>The path of res/FOLDER/NAME.* for a file resource (layout, drawable, raw, ...).</summary>
		public static string File (string kind, string name)
		{
			var dir = Path.Combine (Folder, kind);
			if (!Directory.Exists (dir))
				return null;
			return Directory.GetFiles (dir, name + ".*").FirstOrDefault ();
		}
	}
}
