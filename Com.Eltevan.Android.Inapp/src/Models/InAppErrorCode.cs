/*
 * Exposes a Java enum of in-app error codes to C#: each static property reads one Java enum
 * constant through JNI and wraps it in a managed InAppErrorCode, ErrorId reads each constant's
 * Integer from the Java object, and ValueOf and Values call the enum's static lookup methods.
 * Every member goes through the one shared _members table, which is keyed by the Java class name
 * and by name-plus-signature strings, so those strings must match the Java class exactly or the
 * lookup fails when first used. Nothing is cached on the managed side: each property read or
 * method call is a fresh JNI call, and its local reference is handed to the returned wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models
{
    /// <summary>
    /// Register ties this wrapper to the Java class by its slash-separated JNI name, and
    /// DoNotGenerateAcw=true stops an Android callable wrapper from being produced for a class that
    /// already exists in Java. Because the class is sealed and its constructor is internal, C# code
    /// only ever gets instances that the Java side returns.
    /// </summary>
    [global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppErrorCode", DoNotGenerateAcw=true)]
    public sealed class InAppErrorCode : global::Java.Lang.Enum {
		/// <java-name>
		/// INAPP_CAMPAIGN_NOT_EXIST
		/// </java-name>
		[Register ("INAPP_CAMPAIGN_NOT_EXIST")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappCampaignNotExist {
			get {
				// The key for GetObjectValue is the Java field name, a dot, then the field's JNI
				// type signature: L, the class path with slashes, and a semicolon.
				// TransferLocalRef hands the returned local reference to GetObject, which takes it
				// over, so nothing is left to delete here.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_CAMPAIGN_NOT_EXIST.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_CONTENT_MESSAGE
		/// </java-name>
		[Register ("INAPP_CONTENT_MESSAGE")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappContentMessage {
			get {
				// Same pattern as the first constant, with only the field name in the key changed;
				// a typo in that name shows up only when this property is first read.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_CONTENT_MESSAGE.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_ERROR
		/// </java-name>
		[Register ("INAPP_ERROR")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_ERROR.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_FORM_FIELD_IS_EMPTY
		/// </java-name>
		[Register ("INAPP_FORM_FIELD_IS_EMPTY")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappFormFieldIsEmpty {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_FORM_FIELD_IS_EMPTY.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_FORM_TYPE_NOT_CORRECT
		/// </java-name>
		[Register ("INAPP_FORM_TYPE_NOT_CORRECT")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappFormTypeNotCorrect {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_FORM_TYPE_NOT_CORRECT.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_NOT_APPKEY
		/// </java-name>
		[Register ("INAPP_NOT_APPKEY")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappNotAppkey {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_NOT_APPKEY.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_POPUP_ERROR
		/// </java-name>
		[Register ("INAPP_POPUP_ERROR")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappPopupError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_POPUP_ERROR.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_SHOW_INAPP_ERROR
		/// </java-name>
		[Register ("INAPP_SHOW_INAPP_ERROR")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappShowInappError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_SHOW_INAPP_ERROR.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_SHOW_POPUP_ERROR
		/// </java-name>
		[Register ("INAPP_SHOW_POPUP_ERROR")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappShowPopupError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_SHOW_POPUP_ERROR.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_TOPIC_EMPTY
		/// </java-name>
		[Register ("INAPP_TOPIC_EMPTY")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappTopicEmpty {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_TOPIC_EMPTY.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_WAS_CLICKED_MANY_TIMES
		/// </java-name>
		[Register ("INAPP_WAS_CLICKED_MANY_TIMES")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappWasClickedManyTimes {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_WAS_CLICKED_MANY_TIMES.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_WAS_EXPIRED
		/// </java-name>
		[Register ("INAPP_WAS_EXPIRED")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappWasExpired {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_WAS_EXPIRED.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// INAPP_WAS_SHOWN_MANY_TIMES
		/// </java-name>
		[Register ("INAPP_WAS_SHOWN_MANY_TIMES")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode InappWasShownManyTimes {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("INAPP_WAS_SHOWN_MANY_TIMES.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// POPUP_DISMISSED_FOREVER
		/// </java-name>
		[Register ("POPUP_DISMISSED_FOREVER")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode PopupDismissedForever {
			get {
				// Constants beginning with POPUP_ use the same key format; the prefix is part of
				// the Java field name and must stay in the key.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("POPUP_DISMISSED_FOREVER.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// POPUP_WAS_CLICKED_MANY_TIMES
		/// </java-name>
		[Register ("POPUP_WAS_CLICKED_MANY_TIMES")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode PopupWasClickedManyTimes {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("POPUP_WAS_CLICKED_MANY_TIMES.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// POPUP_WAS_EXPIRED
		/// </java-name>
		[Register ("POPUP_WAS_EXPIRED")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode PopupWasExpired {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("POPUP_WAS_EXPIRED.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// POPUP_WAS_SHOWN_MANY_TIMES
		/// </java-name>
		[Register ("POPUP_WAS_SHOWN_MANY_TIMES")]
		public static global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode PopupWasShownManyTimes {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (_members.StaticFields.GetObjectValue ("POPUP_WAS_SHOWN_MANY_TIMES.Lcom/eltevan/android/inapp/models/InAppErrorCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The single lookup table for every member of this class: it holds the Java class by its
		/// JNI name and resolves field and method IDs from the name-plus-signature strings. As a
		/// static readonly initializer, it is set before any member here can use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppErrorCode", typeof (InAppErrorCode));

		/// <summary>
		/// Gives other code in the assembly the raw JNI class handle held by _members, without
		/// creating a wrapper.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base class, so its JNI calls resolve
		/// against this Java class; the attributes hide the member from debugger views and
		/// IntelliSense.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this wrapper's Java class handle and its managed
		/// type to the base class, which uses them when deciding how to dispatch JNI calls.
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
		/// Used when an existing Java reference is wrapped, as GetObject and GetArray do for the
		/// results here; transfer says whether the new wrapper takes over the reference passed in.
		/// Being internal, it keeps outside code from making constants out of arbitrary handles.
		/// </summary>
		internal InAppErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Returns the Java getErrorId value boxed as a Java.Lang.Integer rather than an int, so
		/// callers must allow for a null result and use IntValue() to get the number.
		/// </summary>
		public unsafe global::Java.Lang.Integer ErrorId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppErrorCode']/method[@name='getErrorId' and count(parameter)=0]"
			[Register ("getErrorId", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getErrorId.()Ljava/lang/Integer;";
				// The non-virtual call targets getErrorId as declared on this class, and null
				// stands for the empty argument list that the () in the signature describes.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/inapp/models/InAppErrorCode;", "")]
		public static unsafe global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode ValueOf (string value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/inapp/models/InAppErrorCode;";
			// NewString makes a Java string local reference from value; the finally block must
			// release it even when valueOf throws, or local references pile up.
			IntPtr nativeValue = JNIEnv.NewString (value);
			try {
				// One stack-allocated argument matches the single String parameter in the
				// signature, and this stackalloc is why the method is unsafe.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeValue);
				// Java's enum valueOf accepts only an exact constant name, case included, such as
				// "INAPP_ERROR"; the C# property name "InappError" would be rejected. Its
				// exception reaches the caller after the finally block has run.
				var result = _members.StaticMethods.InvokeObjectMethod (__id, args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeValue);
			}
		}

		[Register ("values", "()[Lcom/eltevan/android/inapp/models/InAppErrorCode;", "")]
		public static unsafe global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode[] Values ()
		{
			const string __id = "values.()[Lcom/eltevan/android/inapp/models/InAppErrorCode;";
			// values() takes no arguments, hence the null argument pointer, and it returns a Java
			// array holding every constant.
			var result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies the Java array into a new managed array, wrapping each element as
			// InAppErrorCode and taking over the array's local reference. Elements come in Java
			// declaration order, which need not match the order of the properties above.
			return (global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode));
		}
	}
}
