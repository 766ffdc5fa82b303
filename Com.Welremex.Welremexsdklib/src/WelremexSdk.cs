/*
 * Lets C# call the methods of a Java SDK class through JNI, and lets Java calls reach C# overrides
 * of those methods. Each Java method has three parts that work together. A public virtual wrapper
 * packs the arguments and invokes the Java method by name and signature through the shared
 * _members table. A static n_ callback turns incoming JNI handles back into managed objects and
 * calls that virtual method. A Get...Handler builds the callback's delegate once and caches it in
 * a cb_ field. The Register attribute on each wrapper names the Java method, its JNI signature and
 * the handler, which is how the runtime links the three.
 */
using System;

using Android.Runtime;
using Java.Interop;

#nullable enable

namespace Com.Welremex.Welremexsdklib
{
	/// <summary>
	/// The anti-fraud SDK itself: started with the app's context and stopped with it, told the
	/// customer, session and user, the screen position the user is at, the touches and the text
	/// fields it watches, and the action that logs the user out when it sees fraud.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.welremex.welremexsdklib']/class[@name='WelremexSdk']"
	[global::Android.Runtime.Register ("com/welremex/welremexsdklib/WelremexSdk", DoNotGenerateAcw=true)]
	public partial class WelremexSdk : global::Java.Lang.Object
	{
		/// <summary>
		/// There is one cached callback delegate per Java method. The fields are static, so every
		/// instance shares them. Each stays null until its Get...Handler is first asked for it, and
		/// the same delegate is returned from then on.
		/// </summary>
		static Delegate? cb_start_Landroid_content_Context_;
		static Delegate? cb_stop;
		static Delegate? cb_setCustomerId_Ljava_lang_String_;
		static Delegate? cb_setSessionId_Ljava_lang_String_;
		static Delegate? cb_setUserId_Ljava_lang_String_;
		static Delegate? cb_setPosition_Ljava_lang_String_;
		static Delegate? cb_clearSessionData;
		static Delegate? cb_setAutoLogoutAction_Lcom_welremex_welremexsdklib_AutoLogoutAction_;
		static Delegate? cb_recordTouchEvent_Landroid_view_MotionEvent_;
		static Delegate? cb_registerUsernameField_Landroid_widget_TextView_;
		static Delegate? cb_registerPasswordField_Landroid_widget_TextView_;
		static Delegate? cb_registerTextField_Landroid_widget_TextView__Ljava_lang_String_;

		/// <summary>
		/// Handle of the Java class itself, not of an instance, read from _members for other code
		/// in the assembly that needs to refer to the class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class the member table of this exact Java class, so the invocations in
		/// the wrappers below resolve their method IDs against it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and which managed
		/// type this level of the hierarchy stands for. Both are read from _members, so they always
		/// agree with the class name that table was built with.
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
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected WelremexSdk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object for this wrapper by running the Java no-argument constructor,
		/// in two steps with the handle bound in between.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what the constructor might require")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WelremexSdk () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means this managed object is bound to a Java object
			// before this body runs, so the steps below are skipped and no second Java object is
			// made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The runtime type is passed so that, for a C# subclass, the Java object is created as
			// that subclass's own Java class instead of this one.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// SetHandle sits between the two steps so this wrapper is already bound to the Java
			// object when construction finishes. It takes over the local reference that
			// StartCreateInstance returned.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// The Register attribute on Start names this handler, and the runtime asks for it when it
		/// links the Java method to its callback. JNINativeWrapper wraps n_Start_... so that a
		/// managed exception is dealt with at the JNI boundary rather than unwinding through Java
		/// frames. The wrapped delegate is built once and returned from the cache afterwards.
		/// </summary>
		static Delegate GetStart_Landroid_content_Context_Handler ()
		{
			if (cb_start_Landroid_content_Context_ == null)
				cb_start_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Landroid_content_Context_);
			return cb_start_Landroid_content_Context_;
		}

		/// <summary>
		/// Runs when Java calls start on an object whose managed type overrides Start. Both handles
		/// belong to the JNI call, so they are read with DoNotTransfer and are not released here.
		/// p0 is null when Java passed null, and the ! assumes the receiver always maps to a
		/// wrapper.
		/// </summary>
		static void n_Start_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Start (p0);
		}

		/// <summary>
		/// __id joins the Java name and the JNI signature, and _members uses it to find and cache
		/// the method ID.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("start", "(Landroid/content/Context;)V", "GetStart_Landroid_content_Context_Handler")]
		public virtual unsafe void Start (global::Android.Content.Context? p0)
		{
			const string __id = "start.(Landroid/content/Context;)V";
			// The single argument lives in a one-slot stack buffer, so a call allocates nothing on
			// the managed heap for it.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context reaches Java as a null reference (IntPtr.Zero). Otherwise the
			// context's existing handle is lent without making a new reference, which is why
			// nothing is deleted afterwards.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				// When this object is exactly this class, the Java method is called virtually. For
				// a C# subclass it is called non-virtually, so base.Start from an override runs
				// the Java code instead of coming back into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns. Only its raw handle was passed,
				// and collecting p0 earlier could release that handle mid-call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Uses the same build-once caching as the Start handler, for the argument-free stop.
		/// </summary>
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop ();
		}

		/// <summary>
		/// Stop takes no arguments, so null is passed instead of an argument buffer and the finally
		/// block has nothing to release.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			const string __id = "stop.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetSetCustomerId_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomerId_Ljava_lang_String_ == null)
				cb_setCustomerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustomerId_Ljava_lang_String_);
			return cb_setCustomerId_Ljava_lang_String_;
		}

		static void n_SetCustomerId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a new managed string and yields null for a
			// null handle, so the override sees null exactly when Java passed null.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomerId (p0);
		}

		/// <summary>
		/// A string cannot be lent the way objects are. Each call makes a new Java string from p0,
		/// and the finally block deletes its local reference even when the Java method throws,
		/// because a JNI frame holds only a limited number of local references.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("setCustomerId", "(Ljava/lang/String;)V", "GetSetCustomerId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCustomerId (string? p0)
		{
			const string __id = "setCustomerId.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetSetSessionId_Ljava_lang_String_Handler ()
		{
			if (cb_setSessionId_Ljava_lang_String_ == null)
				cb_setSessionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSessionId_Ljava_lang_String_);
			return cb_setSessionId_Ljava_lang_String_;
		}

		static void n_SetSessionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSessionId (p0);
		}

		/// <summary>
		/// Marshals its string the same way as SetCustomerId: each call makes its own Java copy of
		/// p0 and deletes it afterwards.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("setSessionId", "(Ljava/lang/String;)V", "GetSetSessionId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSessionId (string? p0)
		{
			const string __id = "setSessionId.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetSetUserId_Ljava_lang_String_Handler ()
		{
			if (cb_setUserId_Ljava_lang_String_ == null)
				cb_setUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserId_Ljava_lang_String_);
			return cb_setUserId_Ljava_lang_String_;
		}

		static void n_SetUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetUserId (p0);
		}

		/// <summary>
		/// Uses the same new-string-then-delete pattern as SetCustomerId.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("setUserId", "(Ljava/lang/String;)V", "GetSetUserId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetUserId (string? p0)
		{
			const string __id = "setUserId.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetSetPosition_Ljava_lang_String_Handler ()
		{
			if (cb_setPosition_Ljava_lang_String_ == null)
				cb_setPosition_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPosition_Ljava_lang_String_);
			return cb_setPosition_Ljava_lang_String_;
		}

		static void n_SetPosition_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPosition (p0);
		}

		/// <summary>
		/// Uses the same new-string-then-delete pattern as SetCustomerId; a null p0 reaches Java as
		/// null.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("setPosition", "(Ljava/lang/String;)V", "GetSetPosition_Ljava_lang_String_Handler")]
		public virtual unsafe void SetPosition (string? p0)
		{
			const string __id = "setPosition.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetClearSessionDataHandler ()
		{
			if (cb_clearSessionData == null)
				cb_clearSessionData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearSessionData);
			return cb_clearSessionData;
		}

		static void n_ClearSessionData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearSessionData ();
		}

		/// <summary>
		/// Like Stop, this takes no arguments, so there is no buffer and nothing to release.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("clearSessionData", "()V", "GetClearSessionDataHandler")]
		public virtual unsafe void ClearSessionData ()
		{
			const string __id = "clearSessionData.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetSetAutoLogoutAction_Lcom_welremex_welremexsdklib_AutoLogoutAction_Handler ()
		{
			if (cb_setAutoLogoutAction_Lcom_welremex_welremexsdklib_AutoLogoutAction_ == null)
				cb_setAutoLogoutAction_Lcom_welremex_welremexsdklib_AutoLogoutAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAutoLogoutAction_Lcom_welremex_welremexsdklib_AutoLogoutAction_);
			return cb_setAutoLogoutAction_Lcom_welremex_welremexsdklib_AutoLogoutAction_;
		}

		static void n_SetAutoLogoutAction_Lcom_welremex_welremexsdklib_AutoLogoutAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java object is looked up as the IAutoLogoutAction interface type, so the
			// override receives a managed view of the Java action, or null.
			global::Com.Welremex.Welremexsdklib.IAutoLogoutAction? p0 = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.IAutoLogoutAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAutoLogoutAction (p0);
		}

		/// <summary>
		/// The parameter here is an interface, not a Java.Lang.Object, so ToLocalJniHandle makes a
		/// new local reference from it, with IntPtr.Zero for null. Unlike the handles lent by Start
		/// or RecordTouchEvent, this reference is owned here. It is therefore deleted after the
		/// call, and KeepAlive holds p0 until that point.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("setAutoLogoutAction", "(Lcom/welremex/welremexsdklib/AutoLogoutAction;)V", "GetSetAutoLogoutAction_Lcom_welremex_welremexsdklib_AutoLogoutAction_Handler")]
		public virtual unsafe void SetAutoLogoutAction (global::Com.Welremex.Welremexsdklib.IAutoLogoutAction? p0)
		{
			const string __id = "setAutoLogoutAction.(Lcom/welremex/welremexsdklib/AutoLogoutAction;)V";
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetRecordTouchEvent_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_recordTouchEvent_Landroid_view_MotionEvent_ == null)
				cb_recordTouchEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RecordTouchEvent_Landroid_view_MotionEvent_);
			return cb_recordTouchEvent_Landroid_view_MotionEvent_;
		}

		static void n_RecordTouchEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.MotionEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecordTouchEvent (p0);
		}

		/// <summary>
		/// Passes the event's own handle, so Java reads the same event object rather than a copy.
		/// KeepAlive holds the wrapper until the call returns.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("recordTouchEvent", "(Landroid/view/MotionEvent;)V", "GetRecordTouchEvent_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe void RecordTouchEvent (global::Android.Views.MotionEvent? p0)
		{
			const string __id = "recordTouchEvent.(Landroid/view/MotionEvent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetRegisterUsernameField_Landroid_widget_TextView_Handler ()
		{
			if (cb_registerUsernameField_Landroid_widget_TextView_ == null)
				cb_registerUsernameField_Landroid_widget_TextView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterUsernameField_Landroid_widget_TextView_);
			return cb_registerUsernameField_Landroid_widget_TextView_;
		}

		static void n_RegisterUsernameField_Landroid_widget_TextView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.TextView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterUsernameField (p0);
		}

		/// <summary>
		/// The view is lent by handle like the context in Start, and a null view reaches Java as
		/// null.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("registerUsernameField", "(Landroid/widget/TextView;)V", "GetRegisterUsernameField_Landroid_widget_TextView_Handler")]
		public virtual unsafe void RegisterUsernameField (global::Android.Widget.TextView? p0)
		{
			const string __id = "registerUsernameField.(Landroid/widget/TextView;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetRegisterPasswordField_Landroid_widget_TextView_Handler ()
		{
			if (cb_registerPasswordField_Landroid_widget_TextView_ == null)
				cb_registerPasswordField_Landroid_widget_TextView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterPasswordField_Landroid_widget_TextView_);
			return cb_registerPasswordField_Landroid_widget_TextView_;
		}

		static void n_RegisterPasswordField_Landroid_widget_TextView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.TextView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterPasswordField (p0);
		}

		/// <summary>
		/// Marshals exactly as RegisterUsernameField does; only the Java method that receives the
		/// view differs.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("registerPasswordField", "(Landroid/widget/TextView;)V", "GetRegisterPasswordField_Landroid_widget_TextView_Handler")]
		public virtual unsafe void RegisterPasswordField (global::Android.Widget.TextView? p0)
		{
			const string __id = "registerPasswordField.(Landroid/widget/TextView;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// This callback takes two reference arguments, so its delegate type has one more handle
		/// parameter than the single-argument handlers above.
		/// </summary>
		static Delegate GetRegisterTextField_Landroid_widget_TextView__Ljava_lang_String_Handler ()
		{
			if (cb_registerTextField_Landroid_widget_TextView__Ljava_lang_String_ == null)
				cb_registerTextField_Landroid_widget_TextView__Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RegisterTextField_Landroid_widget_TextView__Ljava_lang_String_);
			return cb_registerTextField_Landroid_widget_TextView__Ljava_lang_String_;
		}

		static void n_RegisterTextField_Landroid_widget_TextView__Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Welremex.Welremexsdklib.WelremexSdk __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.WelremexSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.TextView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_p0, JniHandleOwnership.DoNotTransfer);
			// p1 is copied into a managed string, and a null Java string stays null.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RegisterTextField (p0, p1);
		}

		/// <summary>
		/// Combines both argument patterns. The view is lent by handle and kept alive, while p1
		/// becomes a new Java string that is deleted afterwards. The string is created before the
		/// buffer is filled so that its handle can go in slot 1.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("registerTextField", "(Landroid/widget/TextView;Ljava/lang/String;)V", "GetRegisterTextField_Landroid_widget_TextView__Ljava_lang_String_Handler")]
		public virtual unsafe void RegisterTextField (global::Android.Widget.TextView? p0, string? p1)
		{
			const string __id = "registerTextField.(Landroid/widget/TextView;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (native_p1);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		/// <summary>
		/// Built once for the type from the Java class name. Every property and wrapper above goes
		/// through it, and it caches the class and method IDs that the __id strings look up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/welremex/welremexsdklib/WelremexSdk", typeof (WelremexSdk));
	}
}
