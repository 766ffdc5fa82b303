/*
 * Wraps the Java class com/melnodex/onboarding/BaseActivity so managed code can use it and
 * subclass it, forwarding every call through JNI by way of the shared _members table. Properties
 * and non-virtual methods call the Java implementation directly with non-virtual invocation.
 * Virtual members go both ways: the public wrapper invokes the Java method virtually, and a static
 * n_ callback, reached through a lazily cached connector delegate, lets Java dispatch into a
 * managed override. Object arguments are passed as JNI handles and kept alive until the call
 * returns. Strings and byte arrays are copied across, and the local references made for them are
 * released afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Nfc;

namespace Com.Melnodex.Onboarding {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/BaseActivity", DoNotGenerateAcw=true)]
	public abstract class BaseActivity : global::AndroidX.AppCompat.App.AppCompatActivity, global::Com.Melnodex.Onboarding.IBaseActivityListener, global::Com.Melnodex.Onboarding.Nfc.INFCResultListener {
		/// <summary>
		/// One peer-member table per Java class, keyed by its JNI name; every field, method and
		/// constructor lookup below goes through it, so the string must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/BaseActivity", typeof (BaseActivity));

		/// <summary>
		/// Raw handle of the Java class object, taken from the peer table; `new` hides the
		/// same-named member inherited from the base wrapper.
		/// </summary>
		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Exposes this class's peer table to the interop runtime, so that inherited code resolves
		/// members against BaseActivity rather than the base activity class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Java class handle the runtime treats as this wrapper's own class when it decides how to
		/// dispatch a call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Managed type paired with the Java class in the peer table; together with ThresholdClass
		/// it marks the boundary between this binding and subclasses of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected BaseActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/constructor[@name='BaseActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor: no parameters, void result.
			const string __id = "()V";
			// A non-zero handle means a Java object is already bound to this instance, so creating
			// a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type of this instance rather than for
			// BaseActivity, so a managed subclass gets an instance of its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds the new Java object to this wrapper and hands the local reference over to it;
			// this must come before FinishCreateInstance, which runs the constructor on that
			// handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object created above, finishing the three-step
			// creation sequence.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Reads and writes the Java-side DobLog through the getter and setter named in the
		/// attributes; nothing is cached here, so each access crosses into Java.
		/// </summary>
		protected unsafe global::Com.Melnodex.Doblogger.IDobLog DobLog {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='getDobLog' and count(parameter)=0]"
			[Register ("getDobLog", "()Lcom/melnodex/doblogger/DobLog;", "")]
			get {
				// Lookup key for the peer table: the Java method name, a dot, then its JNI
				// signature; it must match the Java declaration or the lookup fails at run time.
				const string __id = "getDobLog.()Lcom/melnodex/doblogger/DobLog;";
				// Non-virtual invocation always runs BaseActivity's own getter and skips any
				// override in a Java subclass.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as IDobLog and takes ownership of the local
				// reference; a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Doblogger.IDobLog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='setDobLog' and count(parameter)=1 and parameter[1][@type='com.melnodex.doblogger.DobLog']]"
			[Register ("setDobLog", "(Lcom/melnodex/doblogger/DobLog;)V", "")]
			set {
				const string __id = "setDobLog.(Lcom/melnodex/doblogger/DobLog;)V";
				// try/finally ensures that value stays reachable even when the JNI call throws.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper alive until the call returns, so its Java
					// reference cannot be released while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Java-side environment setting, exposed through the same non-virtual getter and setter
		/// pattern as DobLog.
		/// </summary>
		protected unsafe global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment Environment {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='getEnvironment' and count(parameter)=0]"
			[Register ("getEnvironment", "()Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;", "")]
			get {
				const string __id = "getEnvironment.()Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='setEnvironment' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.bam2.interactor.BAMDataConexion.Environment']]"
			[Register ("setEnvironment", "(Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;)V", "")]
			set {
				const string __id = "setEnvironment.(Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Casting to object makes this a plain reference check, whatever equality
					// operators the type may define; null is sent as a zero handle.
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Holds a string on the Java side; each read produces a fresh managed copy and each write
		/// a fresh Java string.
		/// </summary>
		protected unsafe string? FragmentActive {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='getFragmentActive' and count(parameter)=0]"
			[Register ("getFragmentActive", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getFragmentActive.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to a managed string and releases its local
				// reference; a zero handle comes back as null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='setFragmentActive' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setFragmentActive", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setFragmentActive.(Ljava/lang/String;)V";
				// Makes a Java copy of value as a local reference, which has to be freed once the
				// call is done.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed in finally so the local reference does not leak when the setter
					// throws; JNI allows only a limited number of local references per frame.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached connector delegate, created once on first request and then reused, so repeated
		/// registration does not allocate new delegates.
		/// </summary>
		static Delegate? cb_hasCameraPermission;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of HasCameraPermission; the runtime calls it
		/// when a managed subclass overrides the property, so Java calls can reach the override.
		/// </summary>
		static Delegate GetHasCameraPermissionHandler ()
		{
			if (cb_hasCameraPermission == null)
				cb_hasCameraPermission = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasCameraPermission);
			return cb_hasCameraPermission;
		}

		/// <summary>
		/// Entry point for Java: resolves the managed peer from the JNI instance handle and returns
		/// the result of the possibly overridden property.
		/// </summary>
		static bool n_HasCameraPermission (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle belongs to the calling Java frame; the `!` assumes
			// Java always passes a live instance.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasCameraPermission;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overridable in managed code; the getter invokes the Java method virtually, so an
		/// override in a Java subclass also takes effect.
		/// </summary>
		public virtual unsafe bool HasCameraPermission {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='hasCameraPermission' and count(parameter)=0]"
			[Register ("hasCameraPermission", "()Z", "GetHasCameraPermissionHandler")]
			get {
				const string __id = "hasCameraPermission.()Z";
				// The JNI boolean comes back as a bool, so no references need freeing; a managed
				// override that calls base ends up in the Java implementation instead of calling
				// itself again.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Same caching scheme as cb_hasCameraPermission, for the record-audio permission query.
		/// </summary>
		static Delegate? cb_hasRecordAudioPermission;
#pragma warning disable 0169
		/// <summary>
		/// Connector used by the runtime to register n_HasRecordAudioPermission for managed
		/// overrides.
		/// </summary>
		static Delegate GetHasRecordAudioPermissionHandler ()
		{
			if (cb_hasRecordAudioPermission == null)
				cb_hasRecordAudioPermission = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasRecordAudioPermission);
			return cb_hasRecordAudioPermission;
		}

		/// <summary>
		/// Lets Java reach a managed override of HasRecordAudioPermission.
		/// </summary>
		static bool n_HasRecordAudioPermission (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasRecordAudioPermission;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual permission query matching HasCameraPermission, bound to hasRecordAudioPermission
		/// with signature ()Z.
		/// </summary>
		public virtual unsafe bool HasRecordAudioPermission {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='hasRecordAudioPermission' and count(parameter)=0]"
			[Register ("hasRecordAudioPermission", "()Z", "GetHasRecordAudioPermissionHandler")]
			get {
				const string __id = "hasRecordAudioPermission.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/field[@name='ACTIVITY_INVOKED_FROM_OLD_SDK']"
		[Register ("ACTIVITY_INVOKED_FROM_OLD_SDK")]
		public const string ActivityInvokedFromOldSdk = (string) "invoked_from_old_sdk";
		/// <summary>
		/// Java boolean flag with a non-virtual getter and setter; the constant above is a separate
		/// compile-time string, copied into each caller when it is compiled.
		/// </summary>
		protected unsafe bool InvokedFromOldSDK {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='getInvokedFromOldSDK' and count(parameter)=0]"
			[Register ("getInvokedFromOldSDK", "()Z", "")]
			get {
				const string __id = "getInvokedFromOldSDK.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='setInvokedFromOldSDK' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setInvokedFromOldSDK", "(Z)V", "")]
			set {
				const string __id = "setInvokedFromOldSDK.(Z)V";
				// A boolean argument holds no reference, so unlike the object setters no
				// try/finally or KeepAlive is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Java-side flag read through isSafeToCommitTransaction and written through
		/// setSafeToCommitTransaction; the getter uses Java's is- prefix, the setter the usual set-
		/// prefix.
		/// </summary>
		protected unsafe bool SafeToCommitTransaction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='isSafeToCommitTransaction' and count(parameter)=0]"
			[Register ("isSafeToCommitTransaction", "()Z", "")]
			get {
				// Non-virtual boolean call; it reads exactly the value BaseActivity's own getter
				// returns.
				const string __id = "isSafeToCommitTransaction.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='setSafeToCommitTransaction' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSafeToCommitTransaction", "(Z)V", "")]
			set {
				const string __id = "setSafeToCommitTransaction.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Java-side user identifier, with the same string copying and local-reference cleanup as
		/// FragmentActive.
		/// </summary>
		protected unsafe string? UserId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='getUserId' and count(parameter)=0]"
			[Register ("getUserId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='setUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setUserId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setUserId.(Ljava/lang/String;)V";
				// A null value is passed to Java as a null string; the local reference is still
				// deleted in finally.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='acquireGooglePlayServices' and count(parameter)=0]"
		[Register ("acquireGooglePlayServices", "()V", "")]
		public unsafe void AcquireGooglePlayServices ()
		{
			// The empty connector in the Register attribute means this method cannot be overridden
			// from managed code; it always runs the Java implementation.
			const string __id = "acquireGooglePlayServices.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='executeCurrent' and count(parameter)=0]"
		[Register ("executeCurrent", "()V", "GetExecuteCurrentHandler")]
		public virtual unsafe void ExecuteCurrent ()
		{
			// Virtual call, so Java subclasses and managed overrides registered through
			// GetExecuteCurrentHandler both take part.
			const string __id = "executeCurrent.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for executeCurrent, filled in on first use by the connector below.
		/// </summary>
		static Delegate? cb_executeCurrent;
		/// <summary>
		/// Connector that wraps n_ExecuteCurrent in a JNI-callable delegate with signature (env,
		/// this) returning void.
		/// </summary>
		static Delegate GetExecuteCurrentHandler ()
		{
			if (cb_executeCurrent == null)
				cb_executeCurrent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExecuteCurrent);
			return cb_executeCurrent;
		}

		/// <summary>
		/// Java-to-managed bridge: resolves the peer and calls ExecuteCurrent, which dispatches to
		/// a managed override when one exists.
		/// </summary>
		static void n_ExecuteCurrent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ExecuteCurrent ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='finishSDKActivities' and count(parameter)=0]"
		[Register ("finishSDKActivities", "()V", "")]
		public unsafe void FinishSDKActivities ()
		{
			// Non-virtual call into the Java implementation; it has no managed override point.
			const string __id = "finishSDKActivities.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='initBAM' and count(parameter)=0]"
		[Register ("initBAM", "()V", "")]
		public unsafe void InitBAM ()
		{
			// Non-virtual call with no arguments or result; anything it initialises stays on the
			// Java side.
			const string __id = "initBAM.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onClickBack' and count(parameter)=0]"
		[Register ("onClickBack", "()V", "GetOnClickBackHandler")]
		public virtual unsafe void OnClickBack ()
		{
			// Virtual back-click hook, overridable in managed code through GetOnClickBackHandler.
			const string __id = "onClickBack.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for onClickBack, created on first registration.
		/// </summary>
		static Delegate? cb_onClickBack;
		/// <summary>
		/// Connector named in OnClickBack's Register attribute.
		/// </summary>
		static Delegate GetOnClickBackHandler ()
		{
			if (cb_onClickBack == null)
				cb_onClickBack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnClickBack);
			return cb_onClickBack;
		}

		/// <summary>
		/// Lets Java-side back handling reach a managed override of OnClickBack.
		/// </summary>
		static void n_OnClickBack (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnClickBack ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onFacialScan' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onFacialScan", "([B)V", "GetOnFacialScan_arrayBHandler")]
		public virtual unsafe void OnFacialScan (byte[]? facialScan)
		{
			// Signature ([B)V: one Java byte[] argument, void result.
			const string __id = "onFacialScan.([B)V";
			// Copies the managed bytes into a new Java byte array held as a local reference.
			IntPtr native_facialScan = JNIEnv.NewArray (facialScan);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_facialScan);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs only when a managed array was given: Java's changes to the array are copied
				// back into facialScan, then the local reference is deleted.
				if (facialScan != null) {
					JNIEnv.CopyArray (native_facialScan, facialScan);
					JNIEnv.DeleteLocalRef (native_facialScan);
				}
				// Keeps the managed array reachable until the copy-back is complete.
				global::System.GC.KeepAlive (facialScan);
			}
		}

		/// <summary>
		/// Cached delegate for onFacialScan; the arrayB suffix tells apart the byte-array overload
		/// shape.
		/// </summary>
		static Delegate? cb_onFacialScan_arrayB;
		/// <summary>
		/// Connector pairing n_OnFacialScan_arrayB with a (env, this, reference) to void JNI shape.
		/// </summary>
		static Delegate GetOnFacialScan_arrayBHandler ()
		{
			if (cb_onFacialScan_arrayB == null)
				cb_onFacialScan_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFacialScan_arrayB);
			return cb_onFacialScan_arrayB;
		}

		/// <summary>
		/// Java-to-managed bridge for byte-array callbacks: copies the Java array in, calls the
		/// override, and copies it back out.
		/// </summary>
		static void n_OnFacialScan_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_facialScan)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Creates a managed copy of the Java array without taking over the caller's reference;
			// a null Java array gives null.
			byte[]? facialScan = (byte[]?) JNIEnv.GetArray (native_facialScan, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnFacialScan (facialScan);
			if (facialScan != null) {
				// Writes changes made by the managed override back into the caller's Java array,
				// so both sides end up with the same bytes.
				JNIEnv.CopyArray (facialScan, native_facialScan);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onFacialScanError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onFacialScanError", "(I)V", "GetOnFacialScanError_IHandler")]
		public virtual unsafe void OnFacialScanError (int errorCode)
		{
			// Forwards the int error code unchanged; how to read it is up to the Java
			// implementation and to overrides.
			const string __id = "onFacialScanError.(I)V";
			// A single stack-allocated argument slot; an int needs no cleanup.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (errorCode);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for onFacialScanError.
		/// </summary>
		static Delegate? cb_onFacialScanError_I;
		/// <summary>
		/// Connector for the (env, this, int) to void shape.
		/// </summary>
		static Delegate GetOnFacialScanError_IHandler ()
		{
			if (cb_onFacialScanError_I == null)
				cb_onFacialScanError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnFacialScanError_I);
			return cb_onFacialScanError_I;
		}

		/// <summary>
		/// Passes the Java int directly to the managed override; primitives need no conversion.
		/// </summary>
		static void n_OnFacialScanError_I (IntPtr jnienv, IntPtr native__this, int errorCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFacialScanError (errorCode);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onNFCFailed' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.entity.NFCErrorCode']]"
		[Register ("onNFCFailed", "(Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;)V", "GetOnNFCFailed_Lcom_melnodex_onboarding_nfc_entity_NFCErrorCode_Handler")]
		public virtual unsafe void OnNFCFailed (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode errorCode)
		{
			// Signature takes one NFCErrorCode object reference.
			const string __id = "onNFCFailed.(Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Though the parameter is declared non-nullable, a null is still sent as a zero
				// handle instead of failing.
				__args [0] = new JniArgumentValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps errorCode's wrapper alive until Java has finished with its handle.
				global::System.GC.KeepAlive (errorCode);
			}
		}

		/// <summary>
		/// Cached delegate for onNFCFailed; the name spells out the Java parameter type to keep
		/// overloads apart.
		/// </summary>
		static Delegate? cb_onNFCFailed_Lcom_melnodex_onboarding_nfc_entity_NFCErrorCode_;
		/// <summary>
		/// Connector registered for managed overrides of OnNFCFailed.
		/// </summary>
		static Delegate GetOnNFCFailed_Lcom_melnodex_onboarding_nfc_entity_NFCErrorCode_Handler ()
		{
			if (cb_onNFCFailed_Lcom_melnodex_onboarding_nfc_entity_NFCErrorCode_ == null)
				cb_onNFCFailed_Lcom_melnodex_onboarding_nfc_entity_NFCErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNFCFailed_Lcom_melnodex_onboarding_nfc_entity_NFCErrorCode_);
			return cb_onNFCFailed_Lcom_melnodex_onboarding_nfc_entity_NFCErrorCode_;
		}

		/// <summary>
		/// Java-to-managed bridge for NFC failure results.
		/// </summary>
		static void n_OnNFCFailed_Lcom_melnodex_onboarding_nfc_entity_NFCErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java error code without taking ownership; the `!` assumes Java never
			// passes null here.
			var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNFCFailed (errorCode);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onNFCSuccess' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.entity.NFCDataRequest']]"
		[Register ("onNFCSuccess", "(Lcom/melnodex/onboarding/nfc/entity/NFCDataRequest;)V", "GetOnNFCSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCDataRequest_Handler")]
		public virtual unsafe void OnNFCSuccess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCDataRequest? request)
		{
			// Virtual success callback carrying a possibly null request object.
			const string __id = "onNFCSuccess.(Lcom/melnodex/onboarding/nfc/entity/NFCDataRequest;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Reference-only null check through object; a null request reaches Java as null.
				__args [0] = new JniArgumentValue (((object) request) == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps request alive for the length of the JNI call.
				global::System.GC.KeepAlive (request);
			}
		}

		/// <summary>
		/// Cached delegate for onNFCSuccess.
		/// </summary>
		static Delegate? cb_onNFCSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCDataRequest_;
		/// <summary>
		/// Connector registered for managed overrides of OnNFCSuccess.
		/// </summary>
		static Delegate GetOnNFCSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCDataRequest_Handler ()
		{
			if (cb_onNFCSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCDataRequest_ == null)
				cb_onNFCSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCDataRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNFCSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCDataRequest_);
			return cb_onNFCSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCDataRequest_;
		}

		/// <summary>
		/// Java-to-managed bridge for NFC success results.
		/// </summary>
		static void n_OnNFCSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCDataRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// No `!` here, because request is nullable and a null Java argument reaches the
			// override as null.
			var request = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCDataRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			__this.OnNFCSuccess (request);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onRequestCamera' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onRequestCamera", "(I)V", "GetOnRequestCamera_IHandler")]
		public virtual unsafe void OnRequestCamera (int resultCode)
		{
			// Forwards the camera request result code as a plain int.
			const string __id = "onRequestCamera.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (resultCode);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for onRequestCamera.
		/// </summary>
		static Delegate? cb_onRequestCamera_I;
		/// <summary>
		/// Connector for the (env, this, int) to void shape used by onRequestCamera.
		/// </summary>
		static Delegate GetOnRequestCamera_IHandler ()
		{
			if (cb_onRequestCamera_I == null)
				cb_onRequestCamera_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnRequestCamera_I);
			return cb_onRequestCamera_I;
		}

		/// <summary>
		/// Lets Java deliver the camera request result to a managed override.
		/// </summary>
		static void n_OnRequestCamera_I (IntPtr jnienv, IntPtr native__this, int resultCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRequestCamera (resultCode);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onRequestRecordAudio' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onRequestRecordAudio", "(I)V", "GetOnRequestRecordAudio_IHandler")]
		public virtual unsafe void OnRequestRecordAudio (int resultCode)
		{
			// Forwards the record-audio request result code as a plain int.
			const string __id = "onRequestRecordAudio.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (resultCode);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for onRequestRecordAudio.
		/// </summary>
		static Delegate? cb_onRequestRecordAudio_I;
		/// <summary>
		/// Connector registered for managed overrides of OnRequestRecordAudio.
		/// </summary>
		static Delegate GetOnRequestRecordAudio_IHandler ()
		{
			if (cb_onRequestRecordAudio_I == null)
				cb_onRequestRecordAudio_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnRequestRecordAudio_I);
			return cb_onRequestRecordAudio_I;
		}

		/// <summary>
		/// Lets Java deliver the record-audio result to a managed override.
		/// </summary>
		static void n_OnRequestRecordAudio_I (IntPtr jnienv, IntPtr native__this, int resultCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRequestRecordAudio (resultCode);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onScanBack' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onScanBack", "([B)V", "GetOnScanBack_arrayBHandler")]
		public virtual unsafe void OnScanBack (byte[]? scanBack)
		{
			// Same byte-array marshalling as OnFacialScan: copy in, call virtually, copy back,
			// then release.
			const string __id = "onScanBack.([B)V";
			IntPtr native_scanBack = JNIEnv.NewArray (scanBack);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_scanBack);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release run only for a non-null managed array.
				if (scanBack != null) {
					JNIEnv.CopyArray (native_scanBack, scanBack);
					JNIEnv.DeleteLocalRef (native_scanBack);
				}
				// Keeps scanBack reachable until the copy-back is done.
				global::System.GC.KeepAlive (scanBack);
			}
		}

		/// <summary>
		/// Cached delegate for onScanBack.
		/// </summary>
		static Delegate? cb_onScanBack_arrayB;
		/// <summary>
		/// Connector registered for managed overrides of OnScanBack.
		/// </summary>
		static Delegate GetOnScanBack_arrayBHandler ()
		{
			if (cb_onScanBack_arrayB == null)
				cb_onScanBack_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnScanBack_arrayB);
			return cb_onScanBack_arrayB;
		}

		/// <summary>
		/// Java-to-managed bridge with a managed copy of the array in each direction.
		/// </summary>
		static void n_OnScanBack_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_scanBack)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Managed copy of the Java bytes; the caller keeps its own reference.
			byte[]? scanBack = (byte[]?) JNIEnv.GetArray (native_scanBack, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnScanBack (scanBack);
			if (scanBack != null) {
				// Writes any changes made by the override back into the Java array.
				JNIEnv.CopyArray (scanBack, native_scanBack);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onScanDocError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onScanDocError", "(II)V", "GetOnScanDocError_IIHandler")]
		public virtual unsafe void OnScanDocError (int errorCode, int scanSide)
		{
			// Signature (II)V: two ints in declaration order, errorCode first.
			const string __id = "onScanDocError.(II)V";
			// Two argument slots; their order must match the JNI signature or Java receives the
			// values swapped.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (errorCode);
			__args [1] = new JniArgumentValue (scanSide);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for onScanDocError.
		/// </summary>
		static Delegate? cb_onScanDocError_II;
		/// <summary>
		/// Connector for the two-int (env, this, int, int) to void shape.
		/// </summary>
		static Delegate GetOnScanDocError_IIHandler ()
		{
			if (cb_onScanDocError_II == null)
				cb_onScanDocError_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_OnScanDocError_II);
			return cb_onScanDocError_II;
		}

		/// <summary>
		/// Passes both ints to the managed override in the order Java sent them.
		/// </summary>
		static void n_OnScanDocError_II (IntPtr jnienv, IntPtr native__this, int errorCode, int scanSide)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnScanDocError (errorCode, scanSide);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onScanFront' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onScanFront", "([B)V", "GetOnScanFront_arrayBHandler")]
		public virtual unsafe void OnScanFront (byte[]? scanFront)
		{
			// Byte-array callback for the front side, marshalled like OnScanBack.
			const string __id = "onScanFront.([B)V";
			IntPtr native_scanFront = JNIEnv.NewArray (scanFront);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_scanFront);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies Java's changes back and releases the local reference, only when a managed
				// array was given.
				if (scanFront != null) {
					JNIEnv.CopyArray (native_scanFront, scanFront);
					JNIEnv.DeleteLocalRef (native_scanFront);
				}
				// Keeps scanFront alive until the copy-back finishes.
				global::System.GC.KeepAlive (scanFront);
			}
		}

		/// <summary>
		/// Cached delegate for onScanFront.
		/// </summary>
		static Delegate? cb_onScanFront_arrayB;
		/// <summary>
		/// Connector registered for managed overrides of OnScanFront.
		/// </summary>
		static Delegate GetOnScanFront_arrayBHandler ()
		{
			if (cb_onScanFront_arrayB == null)
				cb_onScanFront_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnScanFront_arrayB);
			return cb_onScanFront_arrayB;
		}

		/// <summary>
		/// Java-to-managed bridge for front-side bytes.
		/// </summary>
		static void n_OnScanFront_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_scanFront)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Managed copy of the Java array; a null Java array gives null, which is passed on as
			// is.
			byte[]? scanFront = (byte[]?) JNIEnv.GetArray (native_scanFront, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnScanFront (scanFront);
			if (scanFront != null) {
				// Makes changes done in managed code visible to the Java caller.
				JNIEnv.CopyArray (scanFront, native_scanFront);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='onScanPassport' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onScanPassport", "([B)V", "GetOnScanPassport_arrayBHandler")]
		public virtual unsafe void OnScanPassport (byte[]? scanResult)
		{
			// Byte-array callback for passport results, with the same copy-in and copy-back
			// handling as the other scan callbacks.
			const string __id = "onScanPassport.([B)V";
			IntPtr native_scanResult = JNIEnv.NewArray (scanResult);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_scanResult);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release are skipped for a null managed array.
				if (scanResult != null) {
					JNIEnv.CopyArray (native_scanResult, scanResult);
					JNIEnv.DeleteLocalRef (native_scanResult);
				}
				// Keeps scanResult reachable through the copy-back.
				global::System.GC.KeepAlive (scanResult);
			}
		}

		/// <summary>
		/// Cached delegate for onScanPassport.
		/// </summary>
		static Delegate? cb_onScanPassport_arrayB;
		/// <summary>
		/// Connector registered for managed overrides of OnScanPassport.
		/// </summary>
		static Delegate GetOnScanPassport_arrayBHandler ()
		{
			if (cb_onScanPassport_arrayB == null)
				cb_onScanPassport_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnScanPassport_arrayB);
			return cb_onScanPassport_arrayB;
		}

		/// <summary>
		/// Java-to-managed bridge for passport bytes.
		/// </summary>
		static void n_OnScanPassport_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Managed copy of the Java array; the caller keeps ownership of its reference.
			byte[]? scanResult = (byte[]?) JNIEnv.GetArray (native_scanResult, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnScanPassport (scanResult);
			if (scanResult != null) {
				// Writes bytes changed by the override back to Java.
				JNIEnv.CopyArray (scanResult, native_scanResult);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='requestCamera' and count(parameter)=0]"
		[Register ("requestCamera", "()V", "GetRequestCameraHandler")]
		public virtual unsafe void RequestCamera ()
		{
			// Virtual call with no arguments; the paired result arrives separately through
			// OnRequestCamera only if the Java side calls it.
			const string __id = "requestCamera.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for requestCamera.
		/// </summary>
		static Delegate? cb_requestCamera;
		/// <summary>
		/// Connector registered for managed overrides of RequestCamera.
		/// </summary>
		static Delegate GetRequestCameraHandler ()
		{
			if (cb_requestCamera == null)
				cb_requestCamera = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestCamera);
			return cb_requestCamera;
		}

		/// <summary>
		/// Lets Java-side code trigger a managed override of RequestCamera.
		/// </summary>
		static void n_RequestCamera (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RequestCamera ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='requestRecordAudio' and count(parameter)=0]"
		[Register ("requestRecordAudio", "()V", "GetRequestRecordAudioHandler")]
		public virtual unsafe void RequestRecordAudio ()
		{
			// Virtual call with no arguments, mirroring RequestCamera for audio.
			const string __id = "requestRecordAudio.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for requestRecordAudio.
		/// </summary>
		static Delegate? cb_requestRecordAudio;
		/// <summary>
		/// Connector registered for managed overrides of RequestRecordAudio.
		/// </summary>
		static Delegate GetRequestRecordAudioHandler ()
		{
			if (cb_requestRecordAudio == null)
				cb_requestRecordAudio = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestRecordAudio);
			return cb_requestRecordAudio;
		}

		/// <summary>
		/// Lets Java reach a managed override of RequestRecordAudio.
		/// </summary>
		static void n_RequestRecordAudio (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RequestRecordAudio ();
		}

		/// <summary>
		/// Overridable like the other void hooks; it is bound to retryStep with signature ()V.
		/// </summary>
		[Register ("retryStep", "()V", "GetRetryStepHandler")]
		public virtual unsafe void RetryStep ()
		{
			const string __id = "retryStep.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for retryStep.
		/// </summary>
		static Delegate? cb_retryStep;
		/// <summary>
		/// Connector registered for managed overrides of RetryStep.
		/// </summary>
		static Delegate GetRetryStepHandler ()
		{
			if (cb_retryStep == null)
				cb_retryStep = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RetryStep);
			return cb_retryStep;
		}

		/// <summary>
		/// Lets Java reach a managed override of RetryStep.
		/// </summary>
		static void n_RetryStep (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RetryStep ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='showCancelProcessDialog' and count(parameter)=0]"
		[Register ("showCancelProcessDialog", "()V", "")]
		protected unsafe void ShowCancelProcessDialog ()
		{
			// Protected and non-virtual, so only subclasses can call it, and it always runs the
			// Java implementation.
			const string __id = "showCancelProcessDialog.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']/method[@name='showGooglePlayServicesAvailabilityErrorDialog' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("showGooglePlayServicesAvailabilityErrorDialog", "(I)V", "")]
		public unsafe void ShowGooglePlayServicesAvailabilityErrorDialog (int connectionStatusCode)
		{
			// Passes the connection status code straight to Java; the wrapper does not check its
			// range.
			const string __id = "showGooglePlayServicesAvailabilityErrorDialog.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (connectionStatusCode);
			// Non-virtual, with no managed override point.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity.WhenMappings']"
		[global::Android.Runtime.Register ("com/melnodex/onboarding/BaseActivity$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// Separate peer table for the nested Java class BaseActivity$WhenMappings; the $ is
			/// how JNI names nested classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/BaseActivity$WhenMappings", typeof (WhenMappings));

			/// <summary>
			/// Java class handle for WhenMappings; it exposes no members beyond this interop
			/// plumbing.
			/// </summary>
			internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Internal, so only the runtime wraps existing Java instances; managed code cannot
			/// create this type directly.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity.Companion']"
		[global::Android.Runtime.Register ("com/melnodex/onboarding/BaseActivity$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Peer table for the nested Java class BaseActivity$Companion.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/BaseActivity$Companion", typeof (Companion));

			/// <summary>
			/// Java class handle for Companion, used like class_ref in the outer class.
			/// </summary>
			internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Used by the runtime to wrap an existing Companion instance.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity.Companion']/constructor[@name='BaseActivity.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Kotlin constructor signature taking a DefaultConstructorMarker.
				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				// Skips creation when a Java object is already bound to this wrapper.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// try/finally keeps the marker alive across creation even if it throws.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed as a zero handle.
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Creates the Java object for the runtime type, passing the constructor
					// arguments.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// Binds the new handle before the constructor runs, following the same order
					// as the BaseActivity constructor.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the same argument array used to create the
					// instance.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the marker's wrapper reachable until the Java constructor has
					// returned.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

		}
	}
}
