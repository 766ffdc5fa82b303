using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Dao.InApp
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/inApp/IInAppDao", "", "Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker")]
	public interface IInAppDao : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='addNewInApp' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InApp']]"
		[Register ("addNewInApp", "(Lcom/eltevan/android/inapp/models/InApp;)Z", "GetAddNewInApp_Lcom_eltevan_android_inapp_models_InApp_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		bool AddNewInApp (global::Com.Eltevan.Android.Inapp.Models.InApp inApp);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='deleteInApp' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InApp']]"
		[Register ("deleteInApp", "(Lcom/eltevan/android/inapp/models/InApp;)Z", "GetDeleteInApp_Lcom_eltevan_android_inapp_models_InApp_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		bool DeleteInApp (global::Com.Eltevan.Android.Inapp.Models.InApp inApp);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='deleteInAppDatabase' and count(parameter)=0]"
		[Register ("deleteInAppDatabase", "()I", "GetDeleteInAppDatabaseHandler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		int DeleteInAppDatabase ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='deleteInAppIfOldVersion' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InApp']]"
		[Register ("deleteInAppIfOldVersion", "(Lcom/eltevan/android/inapp/models/InApp;)Z", "GetDeleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		bool DeleteInAppIfOldVersion (global::Com.Eltevan.Android.Inapp.Models.InApp inApp);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='fetchAllInApp' and count(parameter)=0]"
		[Register ("fetchAllInApp", "()Ljava/util/List;", "GetFetchAllInAppHandler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InApp>? FetchAllInApp ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='fetchInApp' and count(parameter)=0]"
		[Register ("fetchInApp", "()Lcom/eltevan/android/inapp/models/InApp;", "GetFetchInAppHandler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::Com.Eltevan.Android.Inapp.Models.InApp? FetchInApp ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='getAllInAppWithSchema' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getAllInAppWithSchema", "(Ljava/lang/String;)Ljava/util/List;", "GetGetAllInAppWithSchema_Ljava_lang_String_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InApp>? GetAllInAppWithSchema (string? code);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='searchInApp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("searchInApp", "(Ljava/lang/String;)Lcom/eltevan/android/inapp/models/InApp;", "GetSearchInApp_Ljava_lang_String_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInApp (string? code);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='searchInAppWithInAppId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("searchInAppWithInAppId", "(I)Lcom/eltevan/android/inapp/models/InApp;", "GetSearchInAppWithInAppId_IHandler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInAppWithInAppId (int id);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='searchInAppWithInAppIdAndSchema' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("searchInAppWithInAppIdAndSchema", "(ILjava/lang/String;)Lcom/eltevan/android/inapp/models/InApp;", "GetSearchInAppWithInAppIdAndSchema_ILjava_lang_String_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInAppWithInAppIdAndSchema (int id, string? code);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='updateInAppField' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InApp']]"
		[Register ("updateInAppField", "(Lcom/eltevan/android/inapp/models/InApp;)I", "GetUpdateInAppField_Lcom_eltevan_android_inapp_models_InApp_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		int UpdateInAppField (global::Com.Eltevan.Android.Inapp.Models.InApp inApp);

	}
}
