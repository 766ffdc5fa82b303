/*
 * Declares the C# side of a Java data-access interface for the in-app audience model: read it
 * through a property, fetch it, or save it and get a boolean back. The Register attributes map
 * each member to its Java name and signature and name the invoker type used to wrap Java objects
 * that implement the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Dao.Audiences
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.inapp.dao.audiences']/interface[@name='IAudienceDao']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/audiences/IAudienceDao", "", "Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDaoInvoker")]
	public interface IAudienceDao : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.audiences']/interface[@name='IAudienceDao']/method[@name='getAudiences' and count(parameter)=0]"
		global::Com.Eltevan.Android.Inapp.Models.InAppAudience? Audiences {
			// Both Audiences and FetchAudience map to Java methods that take no arguments and
			// return the audience model, and both are typed nullable, so callers must handle a
			// null result.
			[Register ("getAudiences", "()Lcom/eltevan/android/inapp/models/InAppAudience;", "GetGetAudiencesHandler:Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDaoInvoker, sdk.InApp.AndroidBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.audiences']/interface[@name='IAudienceDao']/method[@name='fetchAudience' and count(parameter)=0]"
		[Register ("fetchAudience", "()Lcom/eltevan/android/inapp/models/InAppAudience;", "GetFetchAudienceHandler:Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDaoInvoker, sdk.InApp.AndroidBinding")]
		global::Com.Eltevan.Android.Inapp.Models.InAppAudience? FetchAudience ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.audiences']/interface[@name='IAudienceDao']/method[@name='saveAudiences' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InAppAudience']]"
		[Register ("saveAudiences", "(Lcom/eltevan/android/inapp/models/InAppAudience;)Z", "GetSaveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_Handler:Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDaoInvoker, sdk.InApp.AndroidBinding")]
		bool SaveAudiences (global::Com.Eltevan.Android.Inapp.Models.InAppAudience audience);

	}
}
