/*
 * Bridges a Java NFC result listener to .NET events: the constructor creates a Java peer through
 * JNI, and each Java callback raises the matching handler with the stored sender and wrapped
 * arguments.
 */
using System;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Nfc {

	[global::Android.Runtime.Register ("mono/com/melnodex/onboarding/nfc/NFCResultListenerImplementor")]
	internal sealed class INFCResultListenerImplementor : global::Java.Lang.Object, INFCResultListener {
		readonly object _sender;
		public global::System.EventHandler<NFCFailedEventArgs> OnNFCFailedHandler;
		public global::System.EventHandler<NFCSuccessEventArgs> OnNFCSuccessHandler;

		public INFCResultListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/onboarding/nfc/NFCResultListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java constructor with no arguments on the handle that
			// StartCreateInstance began.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			_sender = sender;
		}

		public void OnNFCFailed (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode errorCode)
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot be invoked as null.
			var __h = OnNFCFailedHandler;
			if (__h != null)
				__h (_sender, new NFCFailedEventArgs (errorCode));
		}

		public void OnNFCSuccess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCDataRequest request)
		{
			var __h = OnNFCSuccessHandler;
			if (__h != null)
				__h (_sender, new NFCSuccessEventArgs (request));
		}

		internal static bool __IsEmpty (INFCResultListenerImplementor value)
		{
			// True only when neither handler is attached.
			return value.OnNFCFailedHandler == null && value.OnNFCSuccessHandler == null;
		}
	}
}
