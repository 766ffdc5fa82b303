using System;
using Java.Interop;


namespace Com.Melnodex.Onboarding {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/BaseActivityListener", "", "Com.Melnodex.Onboarding.IBaseActivityListenerInvoker")]
	public interface IBaseActivityListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='hasCameraPermission' and count(parameter)=0]"
		bool HasCameraPermission {
			// On the Java side this is a method, hasCameraPermission(), with signature "()Z": no
			// arguments and a boolean result. Because it takes no arguments, it is bound as a
			// read-only property. The handler string routes calls from Java into a managed
			// implementation through IBaseActivityListenerInvoker in OnBoardingSDK. Renaming
			// either one breaks that routing for every callback in this interface.
			[global::Android.Runtime.Register ("hasCameraPermission", "()Z", "GetHasCameraPermissionHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='hasRecordAudioPermission' and count(parameter)=0]"
		bool HasRecordAudioPermission {
			// Bound the same way as the camera check. The Java method hasRecordAudioPermission()
			// becomes a read-only bool property.
			[global::Android.Runtime.Register ("hasRecordAudioPermission", "()Z", "GetHasRecordAudioPermissionHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='executeCurrent' and count(parameter)=0]"
		[global::Android.Runtime.Register ("executeCurrent", "()V", "GetExecuteCurrentHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void ExecuteCurrent ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='onClickBack' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onClickBack", "()V", "GetOnClickBackHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void OnClickBack ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='onFacialScan' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("onFacialScan", "([B)V", "GetOnFacialScan_arrayBHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void OnFacialScan (byte[] scanFace);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='onFacialScanError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onFacialScanError", "(I)V", "GetOnFacialScanError_IHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void OnFacialScanError (int errorCode);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='onRequestCamera' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onRequestCamera", "(I)V", "GetOnRequestCamera_IHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void OnRequestCamera (int resultCode);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='onRequestRecordAudio' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onRequestRecordAudio", "(I)V", "GetOnRequestRecordAudio_IHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void OnRequestRecordAudio (int resultCode);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='onScanBack' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("onScanBack", "([B)V", "GetOnScanBack_arrayBHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void OnScanBack (byte[] scanBack);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='onScanDocError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("onScanDocError", "(II)V", "GetOnScanDocError_IIHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void OnScanDocError (int errorCode, int scanSide);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='onScanFront' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("onScanFront", "([B)V", "GetOnScanFront_arrayBHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void OnScanFront (byte[] scanFront);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='onScanPassport' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("onScanPassport", "([B)V", "GetOnScanPassport_arrayBHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void OnScanPassport (byte[] scanPassport);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='requestCamera' and count(parameter)=0]"
		[global::Android.Runtime.Register ("requestCamera", "()V", "GetRequestCameraHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void RequestCamera ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='requestRecordAudio' and count(parameter)=0]"
		[global::Android.Runtime.Register ("requestRecordAudio", "()V", "GetRequestRecordAudioHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void RequestRecordAudio ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']/method[@name='retryStep' and count(parameter)=0]"
		[global::Android.Runtime.Register ("retryStep", "()V", "GetRetryStepHandler:Com.Melnodex.Onboarding.IBaseActivityListenerInvoker, OnBoardingSDK")]
		void RetryStep ();
	}

}
