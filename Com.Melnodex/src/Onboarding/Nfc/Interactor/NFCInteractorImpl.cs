/*
 * Makes a Java NFC interactor class and its five nested classes usable from C#. Every call is
 * forwarded across JNI, and no logic is implemented here. Each wrapper type holds one static
 * member table keyed by its Java class name. Each method finds its Java counterpart through a
 * name-plus-signature string, packs argument handles into a stack buffer and invokes the method on
 * the Java object. Constructors create the Java object in two phases so that the managed peer is
 * bound before the Java constructor body runs, and managed arguments stay reachable until each JNI
 * call returns. Four nested types are AsyncTask peers whose doInBackground and onPostExecute are
 * forwarded the same way; Companion has only constructors.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Interactor;

/// <summary>
/// The Register attribute ties this managed type to the Java class path shown.
/// DoNotGenerateAcw=true tells the Android build not to emit a Java callable wrapper, because the
/// Java class already exists. Implementing INFCInteractor lets callers hold this peer through the
/// interface while every member still runs in Java.
/// </summary>
[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl", DoNotGenerateAcw=true)]
public sealed class NFCInteractorImpl : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor {

	/// <summary>
	/// Forwards to the Java doAccessControl with a card service and key. Nothing is returned; any
	/// Java-side failure surfaces from the invoke call rather than through a result value.
	/// </summary>
	[global::Android.Runtime.Register ("doAccessControl", "(Lnet/sf/scuba/smartcards/CardService;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;)V", "")]
	public unsafe void DoAccessControl (global::Net.SF.Scuba.Smartcards.CardService? cs, global::Com.Melnodex.Onboarding.Nfc.Entity.NFCBACKey? nfcbacKey)
	{
		// The member table uses this key as "javaName.jniSignature" to look up and cache the Java
		// method ID. The name and the signature must both match the Java declaration exactly, or
		// the lookup fails at call time.
		const string __id = "doAccessControl.(Lnet/sf/scuba/smartcards/CardService;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;)V";
		try {
			// The argument buffer lives on the stack, so it costs no heap allocation. It is valid
			// only until this method returns, which is long enough because the JNI call is
			// synchronous.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed argument becomes IntPtr.Zero, which Java receives as null. Otherwise
			// the raw JNI handle of the wrapper is passed, with no copy of the object.
			__args [0] = new JniArgumentValue ((cs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cs).Handle);
			__args [1] = new JniArgumentValue ((nfcbacKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nfcbacKey).Handle);
			// The call dispatches virtually on the Java object's runtime class, so the Java
			// implementation of doAccessControl runs even though the C# method has no body of its
			// own.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			// Only raw handles crossed into Java, so without these calls the wrappers could be
			// collected, and their Java references released, while the JNI call was still using
			// them. The finally block keeps them reachable even when the call throws.
			global::System.GC.KeepAlive (cs);
			global::System.GC.KeepAlive (nfcbacKey);
		}
	}

	/// <summary>
	/// Forwards doChipAuthentication with a single PassportService; the marshalling pattern is the
	/// same as in DoAccessControl.
	/// </summary>
	[global::Android.Runtime.Register ("doChipAuthentication", "(Lorg/jmrtd/PassportService;)V", "")]
	public unsafe void DoChipAuthentication (global::Org.Jmrtd.PassportService? passportService)
	{
		const string __id = "doChipAuthentication.(Lorg/jmrtd/PassportService;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((passportService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
			// A null passportService reaches Java as null; whether Java accepts that is decided on
			// the Java side.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (passportService);
		}
	}

	/// <summary>
	/// Forwards doFacialImage. It returns void here, so any result must come back through Java-side
	/// means such as the listener given to the constructor.
	/// </summary>
	[global::Android.Runtime.Register ("doFacialImage", "(Lorg/jmrtd/PassportService;)V", "")]
	public unsafe void DoFacialImage (global::Org.Jmrtd.PassportService? passportService)
	{
		const string __id = "doFacialImage.(Lorg/jmrtd/PassportService;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((passportService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (passportService);
		}
	}

	/// <summary>
	/// Forwards doPersonalData with the same single-argument marshalling as the other
	/// PassportService methods.
	/// </summary>
	[global::Android.Runtime.Register ("doPersonalData", "(Lorg/jmrtd/PassportService;)V", "")]
	public unsafe void DoPersonalData (global::Org.Jmrtd.PassportService? passportService)
	{
		const string __id = "doPersonalData.(Lorg/jmrtd/PassportService;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((passportService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (passportService);
		}
	}

	/// <summary>
	/// The runtime uses this constructor to wrap a Java object that already exists, for example one
	/// returned from a JNI call. The transfer argument decides whether this peer takes over the
	/// passed reference or duplicates it.
	/// </summary>
	internal NFCInteractorImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Creates a new Java NFCInteractorImpl from a finish listener and an Android context. The base
	/// call starts the peer with no handle, so the body below must supply one.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Landroid/content/Context;)V", "")]
	public unsafe NFCInteractorImpl (global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener? listener, global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If a Java object is already attached, running the creation sequence again would make a
		// second Java instance; returning early prevents that.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// Two slots hold listener and context, in the order the JNI constructor signature
			// declares them.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Step one allocates the Java object without running its constructor. GetType() is
			// passed so that the runtime class decides which Java class is allocated; since the
			// class is sealed, that is always this one.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Landroid/content/Context;)V", GetType (), __args);
			// Binding the handle before the Java constructor runs lets any callback made during
			// construction find this managed instance. TransferLocalRef hands the local reference
			// over to the peer, which then owns its lifetime.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Step two runs the Java constructor body on the object allocated above, with the same
			// arguments. Skipping it would leave a Java object that was never initialised.
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Landroid/content/Context;)V", this, __args);
		} finally {
			// The listener and context wrappers stay reachable until the Java constructor has used
			// their handles.
			global::System.GC.KeepAlive (listener);
			global::System.GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// One shared table per type caches the Java class reference and the method IDs looked up by
	/// the __id strings. Being static and readonly, it is built once on first use of the type and
	/// shared by every instance.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl", typeof (NFCInteractorImpl));

	/// <summary>
	/// Exposes the cached JNI class handle. It is internal, so other binding code in the assembly
	/// can reach the Java class without looking it up again.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// The runtime reads this override to find the member table of this exact type instead of the
	/// base type's, so the method lookups resolve against NFCInteractorImpl.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Reports this type's Java class to the runtime's peer machinery, which compares it when
	/// deciding how to dispatch calls.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Gives the managed type matching ThresholdClass, so the runtime can tell whether an instance
	/// is exactly this type.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/class[@name='NFCInteractorImpl.AccessControlTask']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl$AccessControlTask", DoNotGenerateAcw=true)]
	public sealed class AccessControlTask : global::Android.OS.AsyncTask {

		/// <summary>
		/// Wraps an existing Java AccessControlTask; the runtime uses it when a Java instance
		/// crosses into managed code. The task is an AsyncTask peer whose work and completion steps
		/// run in Java.
		/// </summary>
		internal AccessControlTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/class[@name='NFCInteractorImpl.AccessControlTask']/constructor[@name='NFCInteractorImpl.AccessControlTask' and count(parameter)=4 and parameter[1][@type='com.melnodex.onboarding.nfc.interactor.NFCInteractor.FinishListener'] and parameter[2][@type='net.sf.scuba.smartcards.CardService'] and parameter[3][@type='android.content.Context'] and parameter[4][@type='com.melnodex.onboarding.nfc.entity.NFCBACKey']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lnet/sf/scuba/smartcards/CardService;Landroid/content/Context;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;)V", "")]
		public unsafe AccessControlTask (global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener? listener, global::Net.SF.Scuba.Smartcards.CardService? cardService, global::Android.Content.Context? context, global::Com.Melnodex.Onboarding.Nfc.Entity.NFCBACKey? nfcbacKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The same early return as in the outer constructor: an attached handle means the Java
			// object exists already.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue ((cardService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardService).Handle);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [3] = new JniArgumentValue ((nfcbacKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nfcbacKey).Handle);
				// Four handles are passed in the order listener, card service, context, key.
				// Reordering the slots would pass the wrong objects, because JNI binds arguments
				// by position against this signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lnet/sf/scuba/smartcards/CardService;Landroid/content/Context;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;)V", GetType (), __args);
				// The peer takes ownership of the new reference before the Java constructor runs,
				// so Java code called during construction resolves back to this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This runs the Java constructor; only after it returns is the task ready to
				// execute.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lnet/sf/scuba/smartcards/CardService;Landroid/content/Context;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (cardService);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (nfcbacKey);
			}
		}

		/// <summary>
		/// This table is separate from the outer class's, keyed by the nested Java name containing
		/// "$", so its method IDs resolve against AccessControlTask.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl$AccessControlTask", typeof (AccessControlTask));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Forwards onPostExecute(boolean). It is a new overload, not an override of the base
		/// AsyncTask member, so it is reached only through a direct call on this type.
		/// </summary>
		[global::Android.Runtime.Register ("onPostExecute", "(Z)V", "")]
		protected unsafe void OnPostExecute (bool result)
		{
			// The signature "(Z)V" marks a boolean parameter and void return; it has to match the
			// Java declaration exactly.
			const string __id = "onPostExecute.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A bool is passed by value as a JNI primitive, so there is no handle to keep alive
			// and no try/finally is needed.
			__args [0] = new JniArgumentValue (result);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Overrides the base AsyncTask work step. The Java signature takes and returns Object,
		/// because Java generics are erased to Object in the JNI descriptor.
		/// </summary>
		[global::Android.Runtime.Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "")]
		protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object?[]? @params)
		{
			const string __id = "doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;";
			// Converts the managed params into a new Java Object array held as a local reference;
			// a null managed array becomes a zero handle.
			IntPtr native_params = global::Android.Runtime.JNIEnv.NewArray (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_params);
				// Virtual dispatch runs the Java task's own doInBackground, and its result returns
				// as a local reference inside __rm.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Wraps the returned reference and takes over its ownership. A zero handle,
				// meaning Java returned null, comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java side may have replaced elements of the array, so the finally block
				// copies them back into the managed params before the temporary Java array is
				// released. When params was null there is no array to copy or delete.
				if (@params != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_params, @params);
					// Deleting the local reference right away matters on the background thread,
					// because local references pile up until the thread detaches from the JVM.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_params);
				}
				// The managed array stays reachable until its elements have been copied back.
				global::System.GC.KeepAlive (@params);
			}
		}
	}


	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/class[@name='NFCInteractorImpl.ChipAuthenticationTask']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl$ChipAuthenticationTask", DoNotGenerateAcw=true)]
	public sealed class ChipAuthenticationTask : global::Android.OS.AsyncTask {

		/// <summary>
		/// Wraps an existing Java ChipAuthenticationTask. Its constructor takes a listener, a
		/// PassportService and a context, so no CardService or key is involved.
		/// </summary>
		internal ChipAuthenticationTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/class[@name='NFCInteractorImpl.ChipAuthenticationTask']/constructor[@name='NFCInteractorImpl.ChipAuthenticationTask' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.interactor.NFCInteractor.FinishListener'] and parameter[2][@type='org.jmrtd.PassportService'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lorg/jmrtd/PassportService;Landroid/content/Context;)V", "")]
		public unsafe ChipAuthenticationTask (global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener? listener, global::Org.Jmrtd.PassportService? passportService, global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object exists already, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue ((passportService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The first of the two construction phases; the three handles follow the order
				// listener, passportService, context.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lorg/jmrtd/PassportService;Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lorg/jmrtd/PassportService;Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (passportService);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// ChipAuthenticationTask has its own cached member table, keyed by its nested Java class
		/// name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl$ChipAuthenticationTask", typeof (ChipAuthenticationTask));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Forwards onPostExecute with an org.jmrtd ChipAuthenticationResult. The result's Java
		/// type is fixed by this signature, unlike the Object-typed doInBackground.
		/// </summary>
		[global::Android.Runtime.Register ("onPostExecute", "(Lorg/jmrtd/ChipAuthenticationResult;)V", "")]
		protected unsafe void OnPostExecute (global::Org.Jmrtd.ChipAuthenticationResult? result)
		{
			const string __id = "onPostExecute.(Lorg/jmrtd/ChipAuthenticationResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null result is passed on to Java as null rather than rejected here.
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (result);
			}
		}

		/// <summary>
		/// Forwards doInBackground exactly as AccessControlTask does: params go out as a temporary
		/// Java array, and the result comes back as a wrapped Object.
		/// </summary>
		[global::Android.Runtime.Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "")]
		protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object?[]? @params)
		{
			const string __id = "doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;";
			// This temporary Java array must be freed in the finally block below, even when the
			// call throws.
			IntPtr native_params = global::Android.Runtime.JNIEnv.NewArray (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_params);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Ownership of the returned local reference moves to the wrapper, so it is not
				// deleted separately.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Any element changes made in Java are copied back to the caller's params array,
				// then the local reference is dropped. This happens only when params was non-null.
				if (@params != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_params, @params);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_params);
				}
				global::System.GC.KeepAlive (@params);
			}
		}
	}


	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/class[@name='NFCInteractorImpl.Companion']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl$Companion", DoNotGenerateAcw=true)]
	public sealed class Companion : global::Java.Lang.Object {

		/// <summary>
		/// Wraps an existing Java NFCInteractorImpl$Companion object; this type exposes
		/// constructors and peer plumbing only.
		/// </summary>
		internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/class[@name='NFCInteractorImpl.Companion']/constructor[@name='NFCInteractorImpl.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The DefaultConstructorMarker is passed through as a handle; null becomes a Java
				// null, just like the other reference arguments.
				__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		/// <summary>
		/// The member table for the nested Companion Java class, used only by the constructor's
		/// create calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl$Companion", typeof (Companion));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}


	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/class[@name='NFCInteractorImpl.FacialImageTask']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl$FacialImageTask", DoNotGenerateAcw=true)]
	public sealed class FacialImageTask : global::Android.OS.AsyncTask {

		/// <summary>
		/// Wraps an existing Java FacialImageTask. Construction takes the same three arguments as
		/// ChipAuthenticationTask, and only the completion result type differs.
		/// </summary>
		internal FacialImageTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/class[@name='NFCInteractorImpl.FacialImageTask']/constructor[@name='NFCInteractorImpl.FacialImageTask' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.interactor.NFCInteractor.FinishListener'] and parameter[2][@type='org.jmrtd.PassportService'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lorg/jmrtd/PassportService;Landroid/content/Context;)V", "")]
		public unsafe FacialImageTask (global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener? listener, global::Org.Jmrtd.PassportService? passportService, global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips the creation when a handle is already present.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue ((passportService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lorg/jmrtd/PassportService;Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lorg/jmrtd/PassportService;Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (passportService);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// FacialImageTask's member table, keyed by its own nested Java name, so the IDs for
		/// onPostExecute resolve against this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl$FacialImageTask", typeof (FacialImageTask));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Forwards onPostExecute with an NFCPhotoFacial result.
		/// </summary>
		[global::Android.Runtime.Register ("onPostExecute", "(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V", "")]
		protected unsafe void OnPostExecute (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial? result)
		{
			const string __id = "onPostExecute.(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (result);
			}
		}

		/// <summary>
		/// Same marshalling as the other task types: a temporary Java array in, a wrapped Object
		/// out, and the elements copied back in the finally block.
		/// </summary>
		[global::Android.Runtime.Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "")]
		protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object?[]? @params)
		{
			const string __id = "doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;";
			// A null params yields a zero handle, which Java receives as a null array.
			IntPtr native_params = global::Android.Runtime.JNIEnv.NewArray (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_params);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and local-reference deletion happen only for a non-null params
				// array, because only then was a Java array created.
				if (@params != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_params, @params);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_params);
				}
				global::System.GC.KeepAlive (@params);
			}
		}
	}


	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/class[@name='NFCInteractorImpl.PersonalDataTask']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl$PersonalDataTask", DoNotGenerateAcw=true)]
	public sealed class PersonalDataTask : global::Android.OS.AsyncTask {

		/// <summary>
		/// Wraps an existing Java PersonalDataTask, which takes the same listener, PassportService
		/// and context arguments as the other PassportService tasks.
		/// </summary>
		internal PersonalDataTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/class[@name='NFCInteractorImpl.PersonalDataTask']/constructor[@name='NFCInteractorImpl.PersonalDataTask' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.interactor.NFCInteractor.FinishListener'] and parameter[2][@type='org.jmrtd.PassportService'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lorg/jmrtd/PassportService;Landroid/content/Context;)V", "")]
		public unsafe PersonalDataTask (global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener? listener, global::Org.Jmrtd.PassportService? passportService, global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Does not create the Java object again when one is already bound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue ((passportService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lorg/jmrtd/PassportService;Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener;Lorg/jmrtd/PassportService;Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (passportService);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// PersonalDataTask's member table, holding cached method IDs for its onPostExecute and
		/// doInBackground.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/interactor/NFCInteractorImpl$PersonalDataTask", typeof (PersonalDataTask));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Forwards onPostExecute with an NFCPersonalData result.
		/// </summary>
		[global::Android.Runtime.Register ("onPostExecute", "(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V", "")]
		protected unsafe void OnPostExecute (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData? result)
		{
			const string __id = "onPostExecute.(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (result);
			}
		}

		/// <summary>
		/// Overrides the base work step, forwarding it to the Java doInBackground with the erased
		/// Object[] to Object signature.
		/// </summary>
		[global::Android.Runtime.Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "")]
		protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object?[]? @params)
		{
			const string __id = "doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;";
			// Builds the temporary Java array that the finally block below copies back and frees.
			IntPtr native_params = global::Android.Runtime.JNIEnv.NewArray (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_params);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Java may write to the array during the call, so changed elements are copied into
				// the managed params first. The temporary Java array is deleted after that.
				if (@params != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_params, @params);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_params);
				}
				// The managed array stays reachable until the copy-back has finished.
				global::System.GC.KeepAlive (@params);
			}
		}
	}

}
