/*
 * Wraps a Java enum of in-app error messages for C#. It has the same seventeen constant names as
 * InAppErrorCode, read the same way, plus an ErrorMessage getter that turns each constant's Java
 * string into a .NET string. The static properties, ErrorMessage, ValueOf and Values each make a
 * fresh JNI call through the shared _members table, which is keyed by the Java class name and by
 * name-plus-signature strings that must match the Java class exactly. InAppErrorModel combines one
 * constant of this type with an InAppErrorCode constant and a free-text description.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models
{
    /// <summary>
    /// The JNI name differs from InAppErrorCode only in the class part, so the two enums are
    /// separate types even though their constant names match; a constant of one cannot be passed
    /// where the other is expected.
    /// </summary>
    [global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppErrorMessage", DoNotGenerateAcw=true)]
    public sealed class InAppErrorMessage : global::Java.Lang.Enum {
		/// <java-name>
		/// INAPP_CAMPAIGN_NOT_EXIST
		/// </java-name>
		[Register ("INAPP_CAMPAIGN_NOT_EXIST")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappCampaignNotExist {
			get {
				// The key has the same format as in the code enum, but the type part of the
				// signature names InAppErrorMessage. A line copied from the other file without
				// that change would ask for a field of the wrong type, and the lookup would fail.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_CAMPAIGN_NOT_EXIST.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_CONTENT_MESSAGE
		/// </java-name>
		[Register ("INAPP_CONTENT_MESSAGE")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappContentMessage {
			get {
				// Each read is a new JNI field access, so callers that test a value many times can
				// keep the returned wrapper instead of reading the property again.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_CONTENT_MESSAGE.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_ERROR
		/// </java-name>
		[Register ("INAPP_ERROR")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_ERROR.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_FORM_FIELD_IS_EMPTY
		/// </java-name>
		[Register ("INAPP_FORM_FIELD_IS_EMPTY")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappFormFieldIsEmpty {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_FORM_FIELD_IS_EMPTY.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_FORM_TYPE_NOT_CORRECT
		/// </java-name>
		[Register ("INAPP_FORM_TYPE_NOT_CORRECT")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappFormTypeNotCorrect {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_FORM_TYPE_NOT_CORRECT.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_NOT_APPKEY
		/// </java-name>
		[Register ("INAPP_NOT_APPKEY")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappNotAppkey {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_NOT_APPKEY.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_POPUP_ERROR
		/// </java-name>
		[Register ("INAPP_POPUP_ERROR")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappPopupError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_POPUP_ERROR.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_SHOW_INAPP_ERROR
		/// </java-name>
		[Register ("INAPP_SHOW_INAPP_ERROR")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappShowInappError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_SHOW_INAPP_ERROR.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_SHOW_POPUP_ERROR
		/// </java-name>
		[Register ("INAPP_SHOW_POPUP_ERROR")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappShowPopupError {
			get {
				// Like every constant here, this one has no managed state of its own; its text is
				// available only through ErrorMessage.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_SHOW_POPUP_ERROR.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_TOPIC_EMPTY
		/// </java-name>
		[Register ("INAPP_TOPIC_EMPTY")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappTopicEmpty {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_TOPIC_EMPTY.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_WAS_CLICKED_MANY_TIMES
		/// </java-name>
		[Register ("INAPP_WAS_CLICKED_MANY_TIMES")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappWasClickedManyTimes {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_WAS_CLICKED_MANY_TIMES.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_WAS_EXPIRED
		/// </java-name>
		[Register ("INAPP_WAS_EXPIRED")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappWasExpired {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_WAS_EXPIRED.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_WAS_SHOWN_MANY_TIMES
		/// </java-name>
		[Register ("INAPP_WAS_SHOWN_MANY_TIMES")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage InappWasShownManyTimes {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("INAPP_WAS_SHOWN_MANY_TIMES.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// POPUP_DISMISSED_FOREVER
		/// </java-name>
		[Register ("POPUP_DISMISSED_FOREVER")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage PopupDismissedForever {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("POPUP_DISMISSED_FOREVER.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// POPUP_WAS_CLICKED_MANY_TIMES
		/// </java-name>
		[Register ("POPUP_WAS_CLICKED_MANY_TIMES")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage PopupWasClickedManyTimes {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("POPUP_WAS_CLICKED_MANY_TIMES.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// POPUP_WAS_EXPIRED
		/// </java-name>
		[Register ("POPUP_WAS_EXPIRED")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage PopupWasExpired {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("POPUP_WAS_EXPIRED.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// POPUP_WAS_SHOWN_MANY_TIMES
		/// </java-name>
		[Register ("POPUP_WAS_SHOWN_MANY_TIMES")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage PopupWasShownManyTimes {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (_members.StaticFields.GetObjectValue ("POPUP_WAS_SHOWN_MANY_TIMES.Lcom/eltevan/android/inapp/models/InAppErrorMessage;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The table for this type; its class name string must stay equal to the Register name
		/// above, since both name the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppErrorMessage", typeof (InAppErrorMessage));

		/// <summary>
		/// Raw JNI class handle for other code in the assembly; no wrapper is created.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's table so that its JNI calls resolve against
		/// InAppErrorMessage; the attributes keep the member out of debugger and editor listings.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this wrapper's Java class and managed type to the base class, which uses them
		/// when deciding how to dispatch JNI calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java reference returned by a call here is wrapped; being internal, it stops
		/// outside code from making constants out of handles.
		/// </summary>
		internal InAppErrorMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reads this constant's Java getErrorMessage result as a plain string, unlike
		/// InAppErrorCode.ErrorId, which stays a Java Integer.
		/// </summary>
		public unsafe string ErrorMessage {
			[Register ("getErrorMessage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getErrorMessage.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString converts the Java string to a .NET string and, because of
				// TransferLocalRef, releases the local reference; a Java null comes back as a null
				// string.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/inapp/models/InAppErrorMessage;", "")]
		public static unsafe global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage ValueOf (string value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/inapp/models/InAppErrorMessage;";
			// The Java copy of value is a local reference that the finally block releases whether
			// or not valueOf succeeds.
			IntPtr nativeValue = JNIEnv.NewString (value);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeValue);
				// Only an exact Java constant name such as "INAPP_TOPIC_EMPTY" matches; any other
				// string makes valueOf throw, and the exception propagates after cleanup.
				var result = _members.StaticMethods.InvokeObjectMethod (__id, args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeValue);
			}
		}

		[Register ("values", "()[Lcom/eltevan/android/inapp/models/InAppErrorMessage;", "")]
		public static unsafe global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage[] Values ()
		{
			const string __id = "values.()[Lcom/eltevan/android/inapp/models/InAppErrorMessage;";
			// values() returns every constant in Java declaration order, and GetArray turns that
			// array into a new managed array of wrappers while taking over its local reference.
			var result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage));
		}
	}
}
