// Stand-in for Android.Content.Res.TypedArray (Mono.Android): the values of the styled attributes
// asked for, read from a layout element's attributes (index i stands for attrs[i]).
using System.Globalization;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	[Register ("android/content/res/TypedArray", DoNotGenerateAcw = true)]
	public class TypedArray : Java.Lang.Object
	{
		readonly Resources resources;
		readonly string [] raw;

		/// <summary>
		/// Values come only from the element's own attributes. No style, default style or theme is
		/// consulted, so an attribute the layout leaves out has no value here, unlike Android.
		/// </summary>
		internal TypedArray (Resources resources, IAttributeSet set, int [] attrs)
		{
			this.resources = resources;
			raw = new string [attrs?.Length ?? 0];
			for (int i = 0; i < raw.Length; i++) {
				var name = ResourceTable.NameOf (attrs [i])?.name;
				if (name == null || set == null)
					continue;
				// a styleable attribute is named Styleable_attr or android_attr in the Resource class
				var colon = name.IndexOf ("_android_", StringComparison.Ordinal);
				raw [i] = set.GetAttributeValue (null, name) ?? (colon >= 0 ? set.GetAttributeValue (AttributeSet.AndroidNs, name.Substring (colon + 9)) : null);
			}
		}

		public int Length () => raw.Length;

		public int IndexCount => raw.Count (r => r != null);

		public bool HasValue (int index) => index < raw.Length && raw [index] != null;

		string Value (int index)
		{
			if (!HasValue (index))
				return null;
			var text = raw [index];
			if (text.StartsWith ("@") && resources.GetIdentifier (text.Substring (1), null, null) is int id && id != 0) {
				var kind = resources.GetResourceTypeName (id);
				return kind switch {
					"string" => resources.GetString (id),
					"dimen" => resources.GetDimension (id).ToString (CultureInfo.InvariantCulture) + "px",
					"color" => "#" + ((uint) resources.GetColor (id, null).ToArgb ()).ToString ("x8"),
					"integer" => resources.GetInteger (id).ToString (CultureInfo.InvariantCulture),
					"bool" => resources.GetBoolean (id).ToString (),
					_ => text,
				};
			}
			return text;
		}

		public string GetString (int index) => Value (index);

		public Java.Lang.ICharSequence GetText (int index) => Value (index) is string s ? new Java.Lang.String (s) : null;

		public bool GetBoolean (int index, bool defValue) => bool.TryParse (Value (index), out var b) ? b : defValue;

		public int GetInt (int index, int defValue) => int.TryParse (Value (index), NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : defValue;

		public int GetInteger (int index, int defValue) => GetInt (index, defValue);

		public float GetFloat (int index, float defValue) => float.TryParse (Value (index), NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : defValue;

		public Color GetColor (int index, int defValue) => Value (index) is string s && s.StartsWith ("#") ? Color.ParseColor (s) : new Color (defValue);

		public ColorStateList GetColorStateList (int index) => Value (index) is string s && s.StartsWith ("#") ? ColorStateList.ValueOf (Color.ParseColor (s)) : null;

		public float GetDimension (int index, float defValue) => Value (index) is string s ? resources.ParseDimension (s) : defValue;

		public int GetDimensionPixelSize (int index, int defValue) => Value (index) is string s ? (int) Math.Round (resources.ParseDimension (s)) : defValue;

		public int GetDimensionPixelOffset (int index, int defValue) => Value (index) is string s ? (int) resources.ParseDimension (s) : defValue;

		public int GetLayoutDimension (int index, int defValue) => Value (index) switch {
			null => defValue,
			"match_parent" or "fill_parent" => -1,
			"wrap_content" => -2,
			var s => (int) resources.ParseDimension (s),
		};

		public int GetResourceId (int index, int defValue)
		{
			var text = HasValue (index) ? raw [index] : null;
			if (text == null || !text.StartsWith ("@"))
				return defValue;
			var id = resources.GetIdentifier (text.Substring (1).Replace ("+", ""), null, null);
			return id == 0 ? defValue : id;
		}

		public Drawable GetDrawable (int index) => GetResourceId (index, 0) is int id && id != 0 ? resources.GetDrawable (id, null) : null;

		public int GetIndex (int at) => Enumerable.Range (0, raw.Length).Where (HasValue).ElementAt (at);

		/// <summary>
		/// In this stub, Recycle does nothing and the array stays usable. On Android, the array
		/// goes back to a shared pool, and any later call on it throws.
		/// </summary>
		public void Recycle () { }
	}
}
