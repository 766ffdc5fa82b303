// Stand-in for Android.Util.IAttributeSet (Mono.Android): the attributes of a layout element.
using Android.Runtime;
using Java.Interop;

namespace Android.Util
{
	[Register ("android/util/AttributeSet", "", "Android.Util.IAttributeSetInvoker")]
	public interface IAttributeSet : IJavaObject, IJavaPeerable
	{
		int AttributeCount { get; }

		string GetAttributeName (int index);

		string GetAttributeValue (int index);

		string GetAttributeValue (string namespaceURI, string name);

		int GetAttributeResourceValue (string namespaceURI, string attribute, int defaultValue);

		int GetAttributeResourceValue (int index, int defaultValue);

		bool GetAttributeBooleanValue (string namespaceURI, string attribute, bool defaultValue);

		int GetAttributeIntValue (string namespaceURI, string attribute, int defaultValue);

		float GetAttributeFloatValue (string namespaceURI, string attribute, float defaultValue);

		/// <summary>
		/// Android's AttributeSet has no such member; this stub adds it.
		/// </summary>
		int GetLayoutDimension (string name);

		int StyleAttribute { get; }

		string IdAttribute { get; }
	}
}
