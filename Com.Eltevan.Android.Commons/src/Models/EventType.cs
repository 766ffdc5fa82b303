/*
 * Holds eight string constants, six event names (accept, ask, click, received, reject, update) and
 * two permission names (location, telephony), on an abstract class that Java code sees as
 * com.eltevan.android.commons.models.EventType. Each constant carries an Obsolete attribute
 * pointing to the matching IEventType member, so every use compiles with a warning but still
 * works. Because these are C# const fields, their values are copied into the calling assemblies at
 * compile time. Changing a value here therefore does not reach code built against the old value
 * until that code is rebuilt. The class has no JNI member table of its own; it only provides the
 * constants.
 */
using System;
using Android.Runtime;

namespace Com.Eltevan.Android.Commons.Models;

// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='EventType']"
[global::Android.Runtime.Register ("com/eltevan/android/commons/models/EventType", DoNotGenerateAcw=true)]
[Obsolete ("Use the 'Com.Eltevan.Android.Commons.Models.IEventType' type. This class will be removed in a future release.")]
public abstract class EventType
	: global::Java.Lang.Object
{
	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='EventType']/field[@name='EVENT_TYPE_ACCEPT']"
	[Register ("EVENT_TYPE_ACCEPT")]
	[Obsolete ("Use 'Com.Eltevan.Android.Commons.Models.IEventType.EventTypeAccept'. This class will be removed in a future release.")]
	public const string EventTypeAccept = (string) "accept";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='EventType']/field[@name='EVENT_TYPE_ASK']"
	[Register ("EVENT_TYPE_ASK")]
	[Obsolete ("Use 'Com.Eltevan.Android.Commons.Models.IEventType.EventTypeAsk'. This class will be removed in a future release.")]
	public const string EventTypeAsk = (string) "ask";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='EventType']/field[@name='EVENT_TYPE_CLICK']"
	[Register ("EVENT_TYPE_CLICK")]
	[Obsolete ("Use 'Com.Eltevan.Android.Commons.Models.IEventType.EventTypeClick'. This class will be removed in a future release.")]
	public const string EventTypeClick = (string) "click";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='EventType']/field[@name='EVENT_TYPE_RECEIVED']"
	[Register ("EVENT_TYPE_RECEIVED")]
	[Obsolete ("Use 'Com.Eltevan.Android.Commons.Models.IEventType.EventTypeReceived'. This class will be removed in a future release.")]
	public const string EventTypeReceived = (string) "received";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='EventType']/field[@name='EVENT_TYPE_REJECT']"
	[Register ("EVENT_TYPE_REJECT")]
	[Obsolete ("Use 'Com.Eltevan.Android.Commons.Models.IEventType.EventTypeReject'. This class will be removed in a future release.")]
	public const string EventTypeReject = (string) "reject";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='EventType']/field[@name='EVENT_TYPE_UPDATE']"
	[Register ("EVENT_TYPE_UPDATE")]
	[Obsolete ("Use 'Com.Eltevan.Android.Commons.Models.IEventType.EventTypeUpdate'. This class will be removed in a future release.")]
	public const string EventTypeUpdate = (string) "update";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='EventType']/field[@name='PERMISSION_TYPE_LOCATION']"
	[Register ("PERMISSION_TYPE_LOCATION")]
	[Obsolete ("Use 'Com.Eltevan.Android.Commons.Models.IEventType.PermissionTypeLocation'. This class will be removed in a future release.")]
	public const string PermissionTypeLocation = (string) "location";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='EventType']/field[@name='PERMISSION_TYPE_TELEPHONY']"
	[Register ("PERMISSION_TYPE_TELEPHONY")]
	[Obsolete ("Use 'Com.Eltevan.Android.Commons.Models.IEventType.PermissionTypeTelephony'. This class will be removed in a future release.")]
	public const string PermissionTypeTelephony = (string) "telephony";

	/// <summary>
	/// Because this constructor is internal, code outside this assembly cannot derive a subclass.
	/// The class is also abstract, so no instance can be created directly, which leaves the
	/// constants as its only useful content.
	/// </summary>
	internal EventType ()
	{
	}
}
