// Part of the Android.Util stand-in (Mono.Android): the attributes of one element of a layout XML,
// a reference such as @id/name or @string/name resolved through the app's resource table (@android:id/name
// through the platform's, Android.Resource).
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Util
{
	internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
	{
		readonly Context context;
		readonly XAttribute [] attributes;

		public XmlAttributeSet (Context context, XElement element)
		{
			this.context = context;
			Element = element;
			attributes = element.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToArray ();
		}

		public XElement Element { get; }

		public int AttributeCount => attributes.Length;

		public string GetAttributeName (int index) => attributes [index].Name.LocalName;

		public string GetAttributeValue (int index) => attributes [index].Value;

		/// <summary>
		/// The namespace only ranks matches: an attribute with the right local name is still found
		/// in any namespace, where Android needs the namespace to match.
		/// </summary>
		XAttribute Find (string ns, string name) => attributes.FirstOrDefault (a => a.Name.LocalName == name && (ns == null || a.Name.NamespaceName == ns || a.Name.NamespaceName == ""))
			?? attributes.FirstOrDefault (a => a.Name.LocalName == name);

		public string GetAttributeValue (string namespaceURI, string name) => Find (namespaceURI, name)?.Value;

		public int GetAttributeResourceValue (string namespaceURI, string attribute, int defaultValue) => ResourceOf (GetAttributeValue (namespaceURI, attribute), defaultValue);

		public int GetAttributeResourceValue (int index, int defaultValue) => ResourceOf (attributes [index].Value, defaultValue);

		int ResourceOf (string value, int defaultValue)
		{
			if (value == null || !value.StartsWith ("@"))
				return defaultValue;
			var reference = value.TrimStart ('@').Replace ("+", "");
			var platform = reference.StartsWith ("android:");
			if (platform)
				reference = reference.Substring (8);
			var slash = reference.IndexOf ('/');
			if (slash < 0)
				return defaultValue;
			var name = reference.Substring (slash + 1);
			// the platform's names stand in Android.Resource as they are written there: text1 as Text1
			if (platform)
				name = string.Concat (name.Split ('_').Select (part => part.Length == 0 ? part : char.ToUpperInvariant (part [0]) + part.Substring (1)));
			var id = context.Resources.GetIdentifier (name, reference.Substring (0, slash), null);
			return id == 0 ? defaultValue : id;
		}

		public bool GetAttributeBooleanValue (string namespaceURI, string attribute, bool defaultValue) =>
			bool.TryParse (GetAttributeValue (namespaceURI, attribute), out var b) ? b : defaultValue;

		public int GetAttributeIntValue (string namespaceURI, string attribute, int defaultValue) =>
			int.TryParse (GetAttributeValue (namespaceURI, attribute), out var i) ? i : defaultValue;

		public float GetAttributeFloatValue (string namespaceURI, string attribute, float defaultValue) =>
			float.TryParse (GetAttributeValue (namespaceURI, attribute), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f : defaultValue;

		/// <summary>A layout_width or layout_height: match_parent, wrap_content or a dimension in pixels.</summary>
		public int GetLayoutDimension (string name)
		{
			var value = GetAttributeValue (AttributeSet.AndroidNs, name);
			return value switch {
				null => Android.Views.ViewGroup.LayoutParams.WrapContent,
				"match_parent" or "fill_parent" => Android.Views.ViewGroup.LayoutParams.MatchParent,
				"wrap_content" => Android.Views.ViewGroup.LayoutParams.WrapContent,
				_ => (int) context.Resources.ParseDimension (value),
			};
		}

		public int StyleAttribute => ResourceOf (GetAttributeValue (null, "style"), 0);

		public string IdAttribute => GetAttributeValue (AttributeSet.AndroidNs, "id");
	}
}
