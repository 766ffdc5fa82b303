// Stand-in for Org.Json.JSONObject (Mono.Android): android's org.json.JSONObject, a JSON object of
// named values. Built from JSON text or by Put, and written back as JSON text by ToString.
using System.Text;
using System.Text.Json;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/json/JSONObject", typeof (JSONObject));

		readonly Dictionary<string, object> values = new ();

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public JSONObject ()
		{
		}

		/// <summary>Parses JSON text that holds an object; anything else throws, as Java's does.</summary>
		public JSONObject (string json)
		{
			using var document = JsonDocument.Parse (json);
			if (document.RootElement.ValueKind != JsonValueKind.Object)
				throw new JsonException ("Value is not a JSONObject.");
			foreach (var property in document.RootElement.EnumerateObject ())
				values [property.Name] = property.Value.Clone ();
		}

		/// <summary>Sets the value of a name, replacing any earlier one; a null value removes it.</summary>
		public virtual JSONObject Put (string name, Java.Lang.Object value)
		{
			ArgumentNullException.ThrowIfNull (name);
			if (value == null)
				values.Remove (name);
			else
				values [name] = value;
			return this;
		}

		public override string ToString ()
		{
			var text = new StringBuilder ("{");
			foreach (var (name, value) in values) {
				if (text.Length > 1)
					text.Append (',');
				text.Append (JsonSerializer.Serialize (name)).Append (':');
				text.Append (value switch {
					JsonElement element => element.GetRawText (),
					JSONObject json => json.ToString (),
					_ => JsonSerializer.Serialize (value.ToString ()),
				});
			}
			return text.Append ('}').ToString ();
		}
	}
}
