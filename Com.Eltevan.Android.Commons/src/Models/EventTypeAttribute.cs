/*
 * Managed attribute tied, through the Annotation attribute, to the Java annotation
 * com.eltevan.android.commons.models.EventType.
 */
using System;
using Android.Runtime;

namespace Com.Eltevan.Android.Commons.Models;

[global::Android.Runtime.Annotation ("com.eltevan.android.commons.models.EventType")]
public class EventTypeAttribute : Attribute
{
	public EventTypeAttribute ()
	{
	}
}
