using System;
using System.Dynamic;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Android.Runtime;

namespace Com.Eltevan.Android.Push.Models
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.push.models']/interface[@name='DeviceStatus']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/models/DeviceStatus", "", "Com.Eltevan.Android.Push.Models.IDeviceStatusInvoker")]
	public interface IDeviceStatus : Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable, Java.Interop.IJavaPeerable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/interface[@name='DeviceStatus']/field[@name='STATUS_DEFAULT']"
		[global::Android.Runtime.Register ("STATUS_DEFAULT")]
		public const int StatusDefault = -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/interface[@name='DeviceStatus']/field[@name='STATUS_DISABLE']"
		[global::Android.Runtime.Register ("STATUS_DISABLE")]
		public const int StatusDisable = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/interface[@name='DeviceStatus']/field[@name='STATUS_ENABLE']"
		[global::Android.Runtime.Register ("STATUS_ENABLE")]
		public const int StatusEnable = 1;
	}
}
