/*
 * Exposes a Java class to C# as a peer wrapper, so C# can build its Java object and call the Java
 * methods onClick, showToast and submit over JNI. Every member finds its Java class and method IDs
 * through the single static _members table, which is keyed by the JNI class name. The constructor
 * passes the Java constructor the raw handles of a context, an InApp model and a
 * ShowInAppCallback. OnClick is the only virtual member. Its Register attribute names a connector,
 * so when Java calls onClick on an instance of a C# subclass, n_OnClick_Ljava_lang_String_ routes
 * the call back to the C# override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Interfaces {


	[global::Android.Runtime.Register ("com/eltevan/android/inapp/interfaces/WebAppInterface", DoNotGenerateAcw=true)]
	public class WebAppInterface : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class itself, looked up through _members. It is a class reference,
		/// not a reference to an instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so lookups the base class
		/// makes use this JNI class name.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, this names the Java class and the C# type the member
		/// table was built for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists and creates no Java object; transfer says
		/// whether the wrapper takes over that reference.
		/// </summary>
		protected WebAppInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.interfaces']/class[@name='WebAppInterface']/constructor[@name='WebAppInterface' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.inapp.models.InApp'] and parameter[3][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
		public unsafe WebAppInterface (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java object existed before this constructor
			// body ran. Returning early then stops one wrapper from creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V";
				// One slot per parameter, in the same order as the JNI signature above.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// A null argument is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (inApp == null ? IntPtr.Zero : inApp.Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (show == null ? IntPtr.Zero : show.Handle);
				// StartCreateInstance creates the Java object for this instance's runtime type.
				// SetHandle binds that object to this wrapper before FinishCreateInstance runs, so
				// the wrapper already owns it when construction completes. TransferLocalRef lets
				// the wrapper take over the local reference.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only raw handles were sent to Java, so these calls keep the C# wrappers, and
				// with them their Java references, alive until the Java constructor returns.
				GC.KeepAlive (context);
				GC.KeepAlive (inApp);
				GC.KeepAlive (show);
			}
		}

		/// <summary>
		/// Cache for the connector delegate; it is built on first use and reused afterwards.
		/// </summary>
		static Delegate? cb_onClick_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in OnClick's Register attribute. The runtime calls it to get the
		/// native function it registers for onClick.
		/// </summary>
		static Delegate GetOnClick_Ljava_lang_String_Handler ()
		{
			if (cb_onClick_Ljava_lang_String_ == null)
				cb_onClick_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Ljava_lang_String_);
			return cb_onClick_Ljava_lang_String_;
		}

		/// <summary>
		/// Native entry point for Java calls to onClick. It maps the receiver handle to its C#
		/// peer, copies the Java string into a C# string, then calls the virtual OnClick so any C#
		/// override runs.
		/// </summary>
		static void n_OnClick_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionString)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Interfaces.WebAppInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the string reference belongs to the Java caller, and this
			// method must not delete it.
			var jsActionString = JNIEnv.GetString (native_actionString, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (jsActionString);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.interfaces']/class[@name='WebAppInterface']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onClick", "(Ljava/lang/String;)V", "GetOnClick_Ljava_lang_String_Handler")]
		public virtual unsafe void OnClick (string? actionString)
		{
			// This method owns the Java string as a JNI local reference; the finally block frees
			// it even when the Java call throws.
			IntPtr native_actionString = JNIEnv.NewString (actionString);
			try {
				const string __id = "onClick.(Ljava/lang/String;)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_actionString);
				// Dispatched virtually, unlike ShowToast and Submit, matching the virtual C#
				// member.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_actionString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.interfaces']/class[@name='WebAppInterface']/method[@name='showToast' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showToast", "(Ljava/lang/String;)V", "")]
		public unsafe void ShowToast (string? toast)
		{
			IntPtr native_toast = JNIEnv.NewString (toast);
			try {
				const string __id = "showToast.(Ljava/lang/String;)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_toast);
				// A non-virtual call, so it runs the showToast body declared on this Java class
				// rather than an override.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_toast);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.interfaces']/class[@name='WebAppInterface']/method[@name='submit' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("submit", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void Submit (string? formOptionsString, string? jsonFormat, string? jsonCustomer)
		{
			// Creates one local reference per string argument; the finally block below deletes
			// each of them.
			IntPtr native_formOptionsString = JNIEnv.NewString (formOptionsString);
			IntPtr native_jsonFormat = JNIEnv.NewString (jsonFormat);
			IntPtr native_jsonCustomer = JNIEnv.NewString (jsonCustomer);
			try {
				const string __id = "submit.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_formOptionsString);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_jsonFormat);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_jsonCustomer);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_formOptionsString);
				JNIEnv.DeleteLocalRef (native_jsonFormat);
				JNIEnv.DeleteLocalRef (native_jsonCustomer);
			}
		}

		/// <summary>
		/// Shared by every instance and by the class_ref, JniPeerMembers and Threshold members
		/// above. Its JNI class name is the same string as in the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/interfaces/WebAppInterface", typeof (WebAppInterface));
	}
}
