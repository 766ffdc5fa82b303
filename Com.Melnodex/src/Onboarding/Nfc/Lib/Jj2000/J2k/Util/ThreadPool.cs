/*
 * Lets C# code create and drive the Java class
 * com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ThreadPool through JNI. It also gives Java calls
 * on that class a way into managed code. Each public member forwards to the Java method with the
 * matching name and signature, found through one shared peer-members table. Each member is paired
 * with a cached delegate and a static n_ method that Java can call into. That path looks up the
 * managed object and calls the same virtual member, so a managed override runs. The constructor
 * builds the Java pool from a size, a priority and a name. The RunTarget overloads pass a Runnable
 * and an object to Java and return Java's boolean result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ThreadPool']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ThreadPool", DoNotGenerateAcw=true)]
	public class ThreadPool : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ThreadPool']/field[@name='CONCURRENCY_PROP_NAME']"
		[Register ("CONCURRENCY_PROP_NAME")]
		public const string ConcurrencyPropName = (string) "com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ThreadPool.concurrency";

		/// <summary>
		/// The single lookup table for this Java class. The constructor, Size, both error methods
		/// and all three RunTarget overloads resolve their Java IDs through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ThreadPool", typeof (ThreadPool));

		/// <summary>
		/// Raw JNI handle of the resolved Java class, for other code in this assembly.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1201:Do not use properties that return arrays", Justification = "Required to match Java API")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base object this class's own Java class handle and managed type.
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
		/// Wraps a Java ThreadPool that already exists. transfer decides whether this wrapper owns
		/// the JNI reference.
		/// </summary>
		protected ThreadPool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ThreadPool']/constructor[@name='ThreadPool' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(IILjava/lang/String;)V", "")]
		public unsafe ThreadPool (int size, int priority, string name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed a zero handle, so a non-zero handle means a Java object is
			// already bound and none is created here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// name is copied into a Java string local reference owned by this method. The finally
			// block releases it even if construction throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// The arguments follow the signature (IILjava/lang/String;)V: size, then priority,
				// then the string reference.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new JniArgumentValue (size);
				__args [1] = new JniArgumentValue (priority);
				__args [2] = new JniArgumentValue (native_name);
				global::Java.Interop.JniObjectReference native__p0 = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;)V", this.GetType (), __args);
				// The new object is bound before the Java constructor runs, so callbacks during
				// construction find this managed peer.
				base.SetHandle (native__p0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Delegate for Java's getSize callback. It is built on the first request and reused on
		/// every later one.
		/// </summary>
		static Delegate? cb_getSize;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in Size's Register attribute. It returns the delegate that Java's
		/// getSize is bound to when the call must reach managed code.
		/// </summary>
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSize);
			return cb_getSize;
		}

		/// <summary>
		/// Entry point from Java for getSize. It finds the managed peer without taking ownership of
		/// Java's reference, then reads the virtual Size, so an override's value goes back to Java.
		/// </summary>
		static int n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Size;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ThreadPool']/method[@name='getSize' and count(parameter)=0]"
		public virtual unsafe int Size {
			[Register ("getSize", "()I", "GetGetSizeHandler")]
			get {
				const string __id = "getSize.()I";

				// Calls getSize on the Java instance with no arguments and returns its int
				// unchanged.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for checkTargetErrors. It is built lazily, in the same pattern as
		/// cb_getSize.
		/// </summary>
		static Delegate? cb_checkTargetErrors;
#pragma warning disable 0169
		static Delegate GetCheckTargetErrorsHandler ()
		{
			if (cb_checkTargetErrors == null)
				cb_checkTargetErrors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CheckTargetErrors);
			return cb_checkTargetErrors;
		}

		/// <summary>
		/// Entry point from Java for checkTargetErrors. It calls the virtual method so a managed
		/// override runs.
		/// </summary>
		static void n_CheckTargetErrors (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CheckTargetErrors ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ThreadPool']/method[@name='checkTargetErrors' and count(parameter)=0]"
		[Register ("checkTargetErrors", "()V", "GetCheckTargetErrorsHandler")]
		public virtual unsafe void CheckTargetErrors ()
		{
			const string __id = "checkTargetErrors.()V";

			// Takes no arguments and returns nothing. A Java exception thrown by checkTargetErrors
			// comes back out of this call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for clearTargetErrors, built on first request.
		/// </summary>
		static Delegate? cb_clearTargetErrors;
#pragma warning disable 0169
		static Delegate GetClearTargetErrorsHandler ()
		{
			if (cb_clearTargetErrors == null)
				cb_clearTargetErrors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearTargetErrors);
			return cb_clearTargetErrors;
		}

		/// <summary>
		/// Entry point from Java for clearTargetErrors. It forwards to the virtual managed method.
		/// </summary>
		static void n_ClearTargetErrors (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearTargetErrors ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ThreadPool']/method[@name='clearTargetErrors' and count(parameter)=0]"
		[Register ("clearTargetErrors", "()V", "GetClearTargetErrorsHandler")]
		public virtual unsafe void ClearTargetErrors ()
		{
			const string __id = "clearTargetErrors.()V";

			// Calls the Java method with no arguments and no result.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Each runTarget overload has its own delegate cache, because each has a different Java
		/// signature and handler.
		/// </summary>
		static Delegate? cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetRunTarget_Ljava_lang_Runnable_Ljava_lang_Object_Handler ()
		{
			if (cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_ == null)
				cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_RunTarget_Ljava_lang_Runnable_Ljava_lang_Object_);
			return cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_;
		}

		/// <summary>
		/// Entry point from Java for the two-argument runTarget. It turns both Java references into
		/// managed wrappers before calling the virtual overload.
		/// </summary>
		static bool n_RunTarget_Ljava_lang_Runnable_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t, IntPtr native_l)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java reference arrives as null, and RunTarget receives it that way.
			global::Java.Lang.IRunnable? t = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_t, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? l = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_l, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RunTarget (t, l);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ThreadPool']/method[@name='runTarget' and count(parameter)=2 and parameter[1][@type='java.lang.Runnable'] and parameter[2][@type='java.lang.Object']]"
		[Register ("runTarget", "(Ljava/lang/Runnable;Ljava/lang/Object;)Z", "GetRunTarget_Ljava_lang_Runnable_Ljava_lang_Object_Handler")]
		public virtual unsafe bool RunTarget (global::Java.Lang.IRunnable? t, global::Java.Lang.Object? l)
		{
			const string __id = "runTarget.(Ljava/lang/Runnable;Ljava/lang/Object;)Z";

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// The Runnable is cast to Java.Lang.Object to reach its handle, so t must be
				// backed by a Java object. null is sent as a Java null.
				__args [0] = new JniArgumentValue ((t == null) ? IntPtr.Zero : ((global::Java.Lang.Object) t).Handle);
				__args [1] = new JniArgumentValue ((l == null) ? IntPtr.Zero : l.Handle);
				// Java's boolean result is returned as is.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps t and l reachable until the Java call returns, so their handles stay valid
				// while Java uses them.
				global::System.GC.KeepAlive (t);
				global::System.GC.KeepAlive (l);
			}
		}

		/// <summary>
		/// Delegate cache for the three-argument runTarget.
		/// </summary>
		static Delegate? cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_Z;
#pragma warning disable 0169
		static Delegate GetRunTarget_Ljava_lang_Runnable_Ljava_lang_Object_ZHandler ()
		{
			if (cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_Z == null)
				cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_Z) n_RunTarget_Ljava_lang_Runnable_Ljava_lang_Object_Z);
			return cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_Z;
		}

		/// <summary>
		/// Entry point from Java for the overload with async. It converts both references and
		/// passes async through.
		/// </summary>
		static bool n_RunTarget_Ljava_lang_Runnable_Ljava_lang_Object_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_t, IntPtr native_l, bool async)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.IRunnable? t = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_t, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? l = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_l, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RunTarget (t, l, async);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ThreadPool']/method[@name='runTarget' and count(parameter)=3 and parameter[1][@type='java.lang.Runnable'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='boolean']]"
		[Register ("runTarget", "(Ljava/lang/Runnable;Ljava/lang/Object;Z)Z", "GetRunTarget_Ljava_lang_Runnable_Ljava_lang_Object_ZHandler")]
		public virtual unsafe bool RunTarget (global::Java.Lang.IRunnable? t, global::Java.Lang.Object? l, bool async)
		{
			const string __id = "runTarget.(Ljava/lang/Runnable;Ljava/lang/Object;Z)Z";

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((t == null) ? IntPtr.Zero : ((global::Java.Lang.Object) t).Handle);
				__args [1] = new JniArgumentValue ((l == null) ? IntPtr.Zero : l.Handle);
				// async follows the two references, matching
				// (Ljava/lang/Runnable;Ljava/lang/Object;Z)Z.
				__args [2] = new JniArgumentValue (async);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps both wrappers alive until the Java call has returned.
				global::System.GC.KeepAlive (t);
				global::System.GC.KeepAlive (l);
			}
		}

		/// <summary>
		/// Delegate cache for the four-argument runTarget.
		/// </summary>
		static Delegate? cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_ZZ;
#pragma warning disable 0169
		static Delegate GetRunTarget_Ljava_lang_Runnable_Ljava_lang_Object_ZZHandler ()
		{
			if (cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_ZZ == null)
				cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZZ_Z) n_RunTarget_Ljava_lang_Runnable_Ljava_lang_Object_ZZ);
			return cb_runTarget_Ljava_lang_Runnable_Ljava_lang_Object_ZZ;
		}

		/// <summary>
		/// Entry point from Java for the overload with async and notifyAll. Both flags reach the
		/// managed overload unchanged.
		/// </summary>
		static bool n_RunTarget_Ljava_lang_Runnable_Ljava_lang_Object_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_t, IntPtr native_l, bool async, bool notifyAll)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ThreadPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.IRunnable? t = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_t, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? l = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_l, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RunTarget (t, l, async, notifyAll);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ThreadPool']/method[@name='runTarget' and count(parameter)=4 and parameter[1][@type='java.lang.Runnable'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register ("runTarget", "(Ljava/lang/Runnable;Ljava/lang/Object;ZZ)Z", "GetRunTarget_Ljava_lang_Runnable_Ljava_lang_Object_ZZHandler")]
		public virtual unsafe bool RunTarget (global::Java.Lang.IRunnable? t, global::Java.Lang.Object? l, bool async, bool notifyAll)
		{
			const string __id = "runTarget.(Ljava/lang/Runnable;Ljava/lang/Object;ZZ)Z";

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((t == null) ? IntPtr.Zero : ((global::Java.Lang.Object) t).Handle);
				__args [1] = new JniArgumentValue ((l == null) ? IntPtr.Zero : l.Handle);
				__args [2] = new JniArgumentValue (async);
				// The order must match (Ljava/lang/Runnable;Ljava/lang/Object;ZZ)Z: runnable,
				// object, async, then notifyAll.
				__args [3] = new JniArgumentValue (notifyAll);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// As in the other overloads, this keeps the handles of t and l valid for the whole
				// Java call.
				global::System.GC.KeepAlive (t);
				global::System.GC.KeepAlive (l);
			}
		}
	}
}
