/*
 * Exposes a Java utility class to C# through JNI so managed code can run a Java callable
 * asynchronously and receive its result through a callback. ExecuteAsync passes the JNI handles of
 * a callable and a callback to the Java executeAsync method. ICallback is the managed face of the
 * Java callback interface. ICallbackInvoker wraps a Java object that implements that interface so
 * managed code can call its onComplete, and its static handler routes Java calls of onComplete
 * into a managed ICallback implementation. Both the outer class and the invoker resolve their Java
 * class through their own static peer-members table.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='AsyncTaskUtils']"
	[global::Android.Runtime.Register("com/eltevan/android/commons/utils/AsyncTaskUtils", DoNotGenerateAcw=true)]
	public sealed class AsyncTaskUtils : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle of the Java class, read from the shared peer-members table rather than
		/// looked up again on each use.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds this managed type to its Java class name; instance methods and construction below
		/// all go through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/eltevan/android/commons/utils/AsyncTaskUtils", typeof (AsyncTaskUtils));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal AsyncTaskUtils (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='AsyncTaskUtils']/constructor[@name='AsyncTaskUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AsyncTaskUtils () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java object already exists and this peer is only
			// being attached to it, so no second Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Creates the Java object in three steps: allocate it for the runtime type, adopt its
			// local reference as this peer's handle, then run the Java no-argument constructor.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='AsyncTaskUtils']/method[@name='executeAsync' and count(parameter)=2 and parameter[1][@type='java.util.concurrent.Callable'] and parameter[2][@type='com.eltevan.android.commons.utils.AsyncTaskUtils.Callback']]"
		[global::Android.Runtime.Register ("executeAsync", "(Ljava/util/concurrent/Callable;Lcom/eltevan/android/commons/utils/AsyncTaskUtils$Callback;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
		public unsafe void ExecuteAsync (global::Java.Util.Concurrent.ICallable? callable, global::Com.Eltevan.Android.Commons.Utils.AsyncTaskUtils.ICallback? callback)
		{
			// JNI name and signature of the target method, used as the lookup key for the cached
			// method ID.
			const string __id = "executeAsync.(Ljava/util/concurrent/Callable;Lcom/eltevan/android/commons/utils/AsyncTaskUtils$Callback;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null argument is passed as a zero handle, which Java receives as null; a
				// non-null argument must be a Java.Lang.Object subclass or the cast throws
				// InvalidCastException.
				__args [0] = new global::Java.Interop.JniArgumentValue ((callable == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) callable).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The nonvirtual call runs this class's own Java method body directly.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both managed peers reachable until the Java call returns, so their handles
				// cannot be released while Java still reads them.
				global::System.GC.KeepAlive (callable);
				global::System.GC.KeepAlive (callback);
			}
		}

		[global::Android.Runtime.Register ("com/eltevan/android/commons/utils/AsyncTaskUtils$Callback", DoNotGenerateAcw=true)]
		internal class ICallbackInvoker : global::Java.Lang.Object, ICallback {

			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/eltevan/android/commons/utils/AsyncTaskUtils$Callback", typeof (ICallbackInvoker));

			static nint java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override nint ThresholdClass {
				// Returns the instance's own runtime class held in class_ref, not the interface
				// class from the static table.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;
			public static ICallback? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ICallback?> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Validate runs before the base constructor, so a handle whose object does not
				// implement the callback interface throws before any peer is built around it.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.eltevan.android.commons.utils.AsyncTaskUtils.Callback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases the global class reference taken in the constructor; zeroing it
				// afterwards makes a repeated Dispose skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ICallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The object's class arrives as a local reference, so it is promoted to a global
				// one that outlives the current JNI call, and the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onComplete_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetOnComplete_Ljava_lang_Object_Handler ()
			{
				// The marshalling delegate is created on first request and reused for later
				// registrations.
				if (cb_onComplete_Ljava_lang_Object_ == null)
					cb_onComplete_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnComplete_Ljava_lang_Object_);
				return cb_onComplete_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java calls this when onComplete runs on a managed implementation; both handles are
			/// wrapped with DoNotTransfer because JNI still owns those references.
			/// </summary>
			static void n_OnComplete_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				global::Com.Eltevan.Android.Commons.Utils.AsyncTaskUtils.ICallback __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Utils.AsyncTaskUtils.ICallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_result, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.OnComplete (p0);
			}
#pragma warning restore 0169

			IntPtr id_onComplete_Ljava_lang_Object_;
			public unsafe void OnComplete (global::Java.Lang.Object? result)
			{
				// The method ID is looked up from the instance's class on first use and cached in
				// this invoker.
				if (id_onComplete_Ljava_lang_Object_ == IntPtr.Zero)
					id_onComplete_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Ljava/lang/Object;)V");
				// The result becomes a new local reference, or zero for null, which the call reads
				// and which is deleted once it returns.
				IntPtr native_result = JNIEnv.ToLocalJniHandle (result);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_result);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onComplete_Ljava_lang_Object_, __args);
				JNIEnv.DeleteLocalRef (native_result);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='AsyncTaskUtils']/interface[@name='AsyncTaskUtils.Callback']"
		[global::Android.Runtime.Register ("com/eltevan/android/commons/utils/AsyncTaskUtils$Callback", "", "Com.Eltevan.Android.Commons.Utils.AsyncTaskUtils/ICallbackInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
		public interface ICallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='AsyncTaskUtils']/interface[@name='AsyncTaskUtils.Callback']/method[@name='onComplete' and count(parameter)=1 and parameter[1][@type='R']]"
			[global::Android.Runtime.Register ("onComplete", "(Ljava/lang/Object;)V", "GetOnComplete_Ljava_lang_Object_Handler:Com.Eltevan.Android.Commons.Utils.AsyncTaskUtils/ICallbackInvoker, sdk.Android.CommonBinding")]
			void OnComplete (global::Java.Lang.Object? result);

		}
	}
}
