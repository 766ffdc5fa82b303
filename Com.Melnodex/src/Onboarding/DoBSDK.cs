/*
 * Lets managed code drive a Java onboarding library through JNI. It holds a wrapper for the Java
 * BaseActivity class, the DoBSDK class that starts an onboarding run, and an invoker for the Java
 * BaseActivityListener interface. A caller builds DoBSDK from an ObBaseActivity, then calls Start
 * with a list of ObStep objects and a workflow listener, and optionally an events delegate. Each
 * argument becomes a JNI reference, is passed to the Java start method, and the temporary list
 * reference is released afterwards. The listener invoker works both ways: its public members look
 * up, cache and call Java methods, while its static n_ methods take calls from Java and forward
 * them to the managed listener. Byte arrays in the scan callbacks are copied across in both
 * directions, so changes made on either side reach the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Interop;


namespace Com.Melnodex.Onboarding 
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='BaseActivity']"
	[Register ("com/melnodex/onboarding/BaseActivity", DoNotGenerateAcw=true)]
	internal class BaseActivityInvoker : global::Com.Melnodex.Onboarding.BaseActivity {


		/// <summary>
		/// Wraps an existing Java reference as a BaseActivity; transfer tells the base class how to
		/// treat ownership of handle.
		/// </summary>
		public BaseActivityInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static _members table, so every JNI lookup made for this wrapper targets
			// the BaseActivity Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered in _members for the BaseActivity Java class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds the Java class name to this managed wrapper type; every member lookup in this
		/// class goes through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/BaseActivity", typeof (BaseActivityInvoker));

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='DoBSDK']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/DoBSDK", DoNotGenerateAcw=true)]
	public sealed class DoBSDK : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the DoBSDK Java class, read from _members on each access; new hides
		/// the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// All instance and constructor calls below resolve their Java methods through this
			// shared table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Gives the base class the DoBSDK Java class handle from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with the DoBSDK Java class in _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java DoBSDK it already holds, rather than creating a new
		/// Java object.
		/// </summary>
		internal DoBSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='DoBSDK']/constructor[@name='DoBSDK' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.ObBaseActivity']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/ObBaseActivity;)V", "")]
		public unsafe DoBSDK (global::Com.Melnodex.Onboarding.ObBaseActivity activity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so building
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Reserves one JNI argument slot on the stack. A null activity is sent as Java
				// null through IntPtr.Zero.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Obtains the Java instance for this constructor signature and the runtime type
				// from GetType().
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/ObBaseActivity;)V", GetType (), __args);
				// Attaches the returned reference to this peer. TransferLocalRef hands ownership
				// of that local reference over, so it is not released separately here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments. It must come after
				// SetHandle because it needs this object's handle.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/ObBaseActivity;)V", this, __args);
			} finally {
				// Keeps activity reachable until the JNI calls have returned, so its handle stays
				// valid while Java uses it, even when an exception is thrown.
				GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='DoBSDK']/method[@name='start' and count(parameter)=2 and parameter[1][@type='java.util.ArrayList&lt;com.melnodex.onboarding.commons.entity.step.ObStep&gt;'] and parameter[2][@type='com.melnodex.onboarding.commons.entity.workflow.ObWorkflowListener']]"
		[Register ("start", "(Ljava/util/ArrayList;Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;)V", "")]
		public unsafe void Start (global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep> steps, Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener listener)
		{
			// Builds a Java list local reference holding the steps. The finally block releases it
			// whether or not the Java call throws.
			var native_steps = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep>.ToLocalJniHandle (steps);
			try {
				// Two argument slots, in Java parameter order: steps list, then listener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_steps);
				// A null listener is sent as Java null rather than failing on the managed side.
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Calls Java start directly on the DoBSDK class, without virtual dispatch. The key
				// joins the Java method name and its JNI signature, and it must match the Register
				// attribute.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("start.(Ljava/util/ArrayList;Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;)V", this, __args);
			} finally {
				// Deleting the local reference here keeps repeated Start calls from piling up JNI
				// local references on the calling thread.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_steps);
				// Keeps the managed step list and listener alive until the Java call has returned.
				GC.KeepAlive (steps);
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='DoBSDK']/method[@name='start' and count(parameter)=3 and parameter[1][@type='java.util.ArrayList&lt;com.melnodex.onboarding.commons.entity.step.ObStep&gt;'] and parameter[2][@type='com.melnodex.onboarding.commons.entity.workflow.ObWorkflowListener'] and parameter[3][@type='com.melnodex.onboarding.commons.entity.workflow.OBEventsDelegate']]"
		[Register ("start", "(Ljava/util/ArrayList;Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate;)V", "")]
		public unsafe void Start (global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep> steps, Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener listener, Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate OBEventsDelegateListener)
		{
			// Same list conversion and cleanup as the two-argument Start; only the extra events
			// delegate argument differs.
			var native_steps = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep>.ToLocalJniHandle (steps);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_steps);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// A null events delegate is also sent as Java null. The slot order must match the
				// three-parameter Java signature.
				__args [2] = new JniArgumentValue ((OBEventsDelegateListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) OBEventsDelegateListener).Handle);
				// Targets the three-parameter Java overload. Its signature string differs from the
				// two-argument Start only by the trailing delegate type.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("start.(Ljava/util/ArrayList;Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate;)V", this, __args);
			} finally {
				// Released in every case, including when the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_steps);
				GC.KeepAlive (steps);
				GC.KeepAlive (listener);
				// The delegate is kept alive along with the other arguments for the whole call.
				GC.KeepAlive (OBEventsDelegateListener);
			}
		}

		/// <summary>
		/// Binds the DoBSDK Java class name to this managed type for all lookups above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/DoBSDK", typeof (DoBSDK));
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding']/interface[@name='BaseActivityListener']"
	[Register ("com/melnodex/onboarding/BaseActivityListener", DoNotGenerateAcw=true)]
	internal class IBaseActivityListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.IBaseActivityListener {
		/// <summary>
		/// Global reference to the runtime Java class of the wrapped object. The constructor
		/// creates it and Dispose frees it, and every method ID below is looked up against it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			// Handle of the BaseActivityListener interface class itself. Validate uses it only for
			// the type check.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the wrapped object's own class, not the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type registered for the BaseActivityListener Java interface.
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Melnodex.Onboarding.IBaseActivityListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Finds the existing managed listener for a Java handle or creates one; transfer
			// decides what happens to the handle's ownership.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor because it is called in the base argument list, so
			// a handle of the wrong type is rejected before any peer is built. For example, a
			// handle to a Java String throws, and the message names its class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '", "com.melnodex.onboarding.BaseActivityListener", "'."));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference only while it is set. Zeroing it afterwards lets a
			// second Dispose call skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class then releases the object handle itself.
			base.Dispose (disposing);
		}

		public IBaseActivityListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it
			// outlives the current JNI frame, and the local one is then dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java calls to hasCameraPermission. It is built lazily and shared by all
		/// instances.
		/// </summary>
		static Delegate cb_hasCameraPermission;
#pragma warning disable 0169
		static Delegate GetHasCameraPermissionHandler ()
		{
			// Created on the first request; later requests return the same delegate.
			if (cb_hasCameraPermission == null)
				cb_hasCameraPermission = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasCameraPermission);
			return cb_hasCameraPermission;
		}

		static bool n_HasCameraPermission (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed listener for the Java this pointer without taking ownership of
			// that reference, then hands its property value back to Java.
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasCameraPermission;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_hasCameraPermission;
		public bool HasCameraPermission {
			get {
				// Looked up against class_ref, the object's own class, only on the first read.
				if (id_hasCameraPermission == IntPtr.Zero)
					id_hasCameraPermission = JNIEnv.GetMethodID (class_ref, "hasCameraPermission", "()Z");
				// Calls Java on every read; only the method ID is cached, not the result.
				return JNIEnv.CallBooleanMethod (Handle, id_hasCameraPermission);
			}
		}

		/// <summary>
		/// Same lazy, shared delegate pattern as the camera permission callback, here forwarding to
		/// HasRecordAudioPermission.
		/// </summary>
		static Delegate cb_hasRecordAudioPermission;
#pragma warning disable 0169
		static Delegate GetHasRecordAudioPermissionHandler ()
		{
			if (cb_hasRecordAudioPermission == null)
				cb_hasRecordAudioPermission = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasRecordAudioPermission);
			return cb_hasRecordAudioPermission;
		}

		static bool n_HasRecordAudioPermission (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed listener without taking ownership of native__this.
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasRecordAudioPermission;
		}
#pragma warning restore 0169

		IntPtr id_hasRecordAudioPermission;
		public bool HasRecordAudioPermission {
			get {
				// The ID is fetched once per instance and reused on later reads.
				if (id_hasRecordAudioPermission == IntPtr.Zero)
					id_hasRecordAudioPermission = JNIEnv.GetMethodID (class_ref, "hasRecordAudioPermission", "()Z");
				// Returns the Java boolean directly on each read.
				return JNIEnv.CallBooleanMethod (Handle, id_hasRecordAudioPermission);
			}
		}

		/// <summary>
		/// Shared delegate through which Java reaches ExecuteCurrent on the managed listener.
		/// </summary>
		static Delegate cb_executeCurrent;
#pragma warning disable 0169
		static Delegate GetExecuteCurrentHandler ()
		{
			if (cb_executeCurrent == null)
				cb_executeCurrent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExecuteCurrent);
			return cb_executeCurrent;
		}

		static void n_ExecuteCurrent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// No arguments and no result cross the boundary, so the call is forwarded as is.
			__this.ExecuteCurrent ();
		}
#pragma warning restore 0169

		IntPtr id_executeCurrent;
		public void ExecuteCurrent ()
		{
			// The method ID is fetched on the first call only.
			if (id_executeCurrent == IntPtr.Zero)
				id_executeCurrent = JNIEnv.GetMethodID (class_ref, "executeCurrent", "()V");
			// Called with no arguments, matching the ()V signature.
			JNIEnv.CallVoidMethod (Handle, id_executeCurrent);
		}

		/// <summary>
		/// Shared delegate that lets Java reach OnClickBack on the managed listener.
		/// </summary>
		static Delegate cb_onClickBack;
#pragma warning disable 0169
		static Delegate GetOnClickBackHandler ()
		{
			if (cb_onClickBack == null)
				cb_onClickBack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnClickBack);
			return cb_onClickBack;
		}

		static void n_OnClickBack (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java back-click call to the managed listener.
			__this.OnClickBack ();
		}
#pragma warning restore 0169

		IntPtr id_onClickBack;
		public void OnClickBack ()
		{
			if (id_onClickBack == IntPtr.Zero)
				id_onClickBack = JNIEnv.GetMethodID (class_ref, "onClickBack", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onClickBack);
		}

		/// <summary>
		/// Delegate for Java calls that pass a face scan byte array.
		/// </summary>
		static Delegate cb_onFacialScan_arrayB;
#pragma warning disable 0169
		static Delegate GetOnFacialScan_arrayBHandler ()
		{
			if (cb_onFacialScan_arrayB == null)
				cb_onFacialScan_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFacialScan_arrayB);
			return cb_onFacialScan_arrayB;
		}

		static void n_OnFacialScan_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_scanFace)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array, which the handler receives.
			byte[] scanFace = (byte[]) JNIEnv.GetArray (native_scanFace, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnFacialScan (scanFace);
			// Writes any changes the handler made back into the Java array, so the Java caller
			// sees them. This step is skipped when the array came through as null.
			if (scanFace != null)
				JNIEnv.CopyArray (scanFace, native_scanFace);
		}
#pragma warning restore 0169

		IntPtr id_onFacialScan_arrayB;
		public unsafe void OnFacialScan (byte[] scanFace)
		{
			if (id_onFacialScan_arrayB == IntPtr.Zero)
				id_onFacialScan_arrayB = JNIEnv.GetMethodID (class_ref, "onFacialScan", "([B)V");
			// Makes a Java array copy of scanFace to pass in the call.
			IntPtr native_scanFace = JNIEnv.NewArray (scanFace);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_scanFace);
			JNIEnv.CallVoidMethod (Handle, id_onFacialScan_arrayB, __args);
			// After the call, Java-side edits are copied back into scanFace and the local array
			// reference is released. Both steps are skipped when scanFace is null.
			if (scanFace != null) {
				JNIEnv.CopyArray (native_scanFace, scanFace);
				JNIEnv.DeleteLocalRef (native_scanFace);
			}
		}

		/// <summary>
		/// Delegate for Java calls that report a face scan error code.
		/// </summary>
		static Delegate cb_onFacialScanError_I;
#pragma warning disable 0169
		static Delegate GetOnFacialScanError_IHandler ()
		{
			if (cb_onFacialScanError_I == null)
				cb_onFacialScanError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnFacialScanError_I);
			return cb_onFacialScanError_I;
		}

		static void n_OnFacialScanError_I (IntPtr jnienv, IntPtr native__this, int errorCode)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// errorCode is forwarded unchanged; its meaning is left to the listener.
			__this.OnFacialScanError (errorCode);
		}
#pragma warning restore 0169

		IntPtr id_onFacialScanError_I;
		public unsafe void OnFacialScanError (int errorCode)
		{
			if (id_onFacialScanError_I == IntPtr.Zero)
				id_onFacialScanError_I = JNIEnv.GetMethodID (class_ref, "onFacialScanError", "(I)V");
			// One int argument slot; errorCode passes as a JNI int with no conversion.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (errorCode);
			JNIEnv.CallVoidMethod (Handle, id_onFacialScanError_I, __args);
		}

		/// <summary>
		/// Delegate for Java calls that report the result of a camera request.
		/// </summary>
		static Delegate cb_onRequestCamera_I;
#pragma warning disable 0169
		static Delegate GetOnRequestCamera_IHandler ()
		{
			if (cb_onRequestCamera_I == null)
				cb_onRequestCamera_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnRequestCamera_I);
			return cb_onRequestCamera_I;
		}

		static void n_OnRequestCamera_I (IntPtr jnienv, IntPtr native__this, int resultCode)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// resultCode reaches the listener exactly as Java sent it.
			__this.OnRequestCamera (resultCode);
		}
#pragma warning restore 0169

		IntPtr id_onRequestCamera_I;
		public unsafe void OnRequestCamera (int resultCode)
		{
			if (id_onRequestCamera_I == IntPtr.Zero)
				id_onRequestCamera_I = JNIEnv.GetMethodID (class_ref, "onRequestCamera", "(I)V");
			// One int slot matching the (I)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (resultCode);
			JNIEnv.CallVoidMethod (Handle, id_onRequestCamera_I, __args);
		}

		/// <summary>
		/// Delegate for Java calls that report the result of a record-audio request.
		/// </summary>
		static Delegate cb_onRequestRecordAudio_I;
#pragma warning disable 0169
		static Delegate GetOnRequestRecordAudio_IHandler ()
		{
			if (cb_onRequestRecordAudio_I == null)
				cb_onRequestRecordAudio_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnRequestRecordAudio_I);
			return cb_onRequestRecordAudio_I;
		}

		static void n_OnRequestRecordAudio_I (IntPtr jnienv, IntPtr native__this, int resultCode)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards resultCode unchanged to the managed listener.
			__this.OnRequestRecordAudio (resultCode);
		}
#pragma warning restore 0169

		IntPtr id_onRequestRecordAudio_I;
		public unsafe void OnRequestRecordAudio (int resultCode)
		{
			if (id_onRequestRecordAudio_I == IntPtr.Zero)
				id_onRequestRecordAudio_I = JNIEnv.GetMethodID (class_ref, "onRequestRecordAudio", "(I)V");
			// Single int argument, passed through to Java as is.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (resultCode);
			JNIEnv.CallVoidMethod (Handle, id_onRequestRecordAudio_I, __args);
		}

		/// <summary>
		/// Delegate for Java calls carrying the back-side scan bytes.
		/// </summary>
		static Delegate cb_onScanBack_arrayB;
#pragma warning disable 0169
		static Delegate GetOnScanBack_arrayBHandler ()
		{
			if (cb_onScanBack_arrayB == null)
				cb_onScanBack_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnScanBack_arrayB);
			return cb_onScanBack_arrayB;
		}

		static void n_OnScanBack_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_scanBack)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Managed copy of the Java array, handed to the handler.
			byte[] scanBack = (byte[]) JNIEnv.GetArray (native_scanBack, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnScanBack (scanBack);
			// Copies handler edits back into the Java array; skipped when the array is null.
			if (scanBack != null)
				JNIEnv.CopyArray (scanBack, native_scanBack);
		}
#pragma warning restore 0169

		IntPtr id_onScanBack_arrayB;
		public unsafe void OnScanBack (byte[] scanBack)
		{
			if (id_onScanBack_arrayB == IntPtr.Zero)
				id_onScanBack_arrayB = JNIEnv.GetMethodID (class_ref, "onScanBack", "([B)V");
			// Java copy of scanBack for the call; edits made by Java are copied back below.
			IntPtr native_scanBack = JNIEnv.NewArray (scanBack);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_scanBack);
			JNIEnv.CallVoidMethod (Handle, id_onScanBack_arrayB, __args);
			// Copy-back and local reference release both happen only for a non-null scanBack.
			if (scanBack != null) {
				JNIEnv.CopyArray (native_scanBack, scanBack);
				JNIEnv.DeleteLocalRef (native_scanBack);
			}
		}

		/// <summary>
		/// Delegate for Java calls reporting a document scan error with two int values.
		/// </summary>
		static Delegate cb_onScanDocError_II;
#pragma warning disable 0169
		static Delegate GetOnScanDocError_IIHandler ()
		{
			if (cb_onScanDocError_II == null)
				cb_onScanDocError_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_OnScanDocError_II);
			return cb_onScanDocError_II;
		}

		static void n_OnScanDocError_II (IntPtr jnienv, IntPtr native__this, int errorCode, int scanSide)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both ints are forwarded in the order Java sent them.
			__this.OnScanDocError (errorCode, scanSide);
		}
#pragma warning restore 0169

		IntPtr id_onScanDocError_II;
		public unsafe void OnScanDocError (int errorCode, int scanSide)
		{
			if (id_onScanDocError_II == IntPtr.Zero)
				id_onScanDocError_II = JNIEnv.GetMethodID (class_ref, "onScanDocError", "(II)V");
			// Two int slots in Java parameter order: errorCode first, then scanSide. Swapping them
			// would still match the (II)V signature but deliver swapped values.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (errorCode);
			__args [1] = new JValue (scanSide);
			JNIEnv.CallVoidMethod (Handle, id_onScanDocError_II, __args);
		}

		/// <summary>
		/// Delegate for Java calls carrying the front-side scan bytes.
		/// </summary>
		static Delegate cb_onScanFront_arrayB;
#pragma warning disable 0169
		static Delegate GetOnScanFront_arrayBHandler ()
		{
			if (cb_onScanFront_arrayB == null)
				cb_onScanFront_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnScanFront_arrayB);
			return cb_onScanFront_arrayB;
		}

		static void n_OnScanFront_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_scanFront)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Managed copy of the Java array, handed to OnScanFront.
			byte[] scanFront = (byte[]) JNIEnv.GetArray (native_scanFront, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnScanFront (scanFront);
			// Writes handler edits back into the Java array unless the array is null.
			if (scanFront != null)
				JNIEnv.CopyArray (scanFront, native_scanFront);
		}
#pragma warning restore 0169

		IntPtr id_onScanFront_arrayB;
		public unsafe void OnScanFront (byte[] scanFront)
		{
			if (id_onScanFront_arrayB == IntPtr.Zero)
				id_onScanFront_arrayB = JNIEnv.GetMethodID (class_ref, "onScanFront", "([B)V");
			// Java copy of scanFront for the call.
			IntPtr native_scanFront = JNIEnv.NewArray (scanFront);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_scanFront);
			JNIEnv.CallVoidMethod (Handle, id_onScanFront_arrayB, __args);
			// Java edits come back into scanFront and the local reference is freed, only when
			// scanFront is non-null.
			if (scanFront != null) {
				JNIEnv.CopyArray (native_scanFront, scanFront);
				JNIEnv.DeleteLocalRef (native_scanFront);
			}
		}

		/// <summary>
		/// Delegate for Java calls carrying passport scan bytes.
		/// </summary>
		static Delegate cb_onScanPassport_arrayB;
#pragma warning disable 0169
		static Delegate GetOnScanPassport_arrayBHandler ()
		{
			if (cb_onScanPassport_arrayB == null)
				cb_onScanPassport_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnScanPassport_arrayB);
			return cb_onScanPassport_arrayB;
		}

		static void n_OnScanPassport_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_scanPassport)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Managed copy of the Java passport array for the handler.
			byte[] scanPassport = (byte[]) JNIEnv.GetArray (native_scanPassport, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnScanPassport (scanPassport);
			// Copies handler edits back to Java; skipped for a null array.
			if (scanPassport != null)
				JNIEnv.CopyArray (scanPassport, native_scanPassport);
		}
#pragma warning restore 0169

		IntPtr id_onScanPassport_arrayB;
		public unsafe void OnScanPassport (byte[] scanPassport)
		{
			if (id_onScanPassport_arrayB == IntPtr.Zero)
				id_onScanPassport_arrayB = JNIEnv.GetMethodID (class_ref, "onScanPassport", "([B)V");
			// Java copy of scanPassport for the call.
			IntPtr native_scanPassport = JNIEnv.NewArray (scanPassport);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_scanPassport);
			JNIEnv.CallVoidMethod (Handle, id_onScanPassport_arrayB, __args);
			// Copy-back and release are skipped when scanPassport is null.
			if (scanPassport != null) {
				JNIEnv.CopyArray (native_scanPassport, scanPassport);
				JNIEnv.DeleteLocalRef (native_scanPassport);
			}
		}

		/// <summary>
		/// Shared delegate that lets Java reach RequestCamera on the managed listener.
		/// </summary>
		static Delegate cb_requestCamera;
#pragma warning disable 0169
		static Delegate GetRequestCameraHandler ()
		{
			if (cb_requestCamera == null)
				cb_requestCamera = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestCamera);
			return cb_requestCamera;
		}

		static void n_RequestCamera (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the call with no arguments.
			__this.RequestCamera ();
		}
#pragma warning restore 0169

		IntPtr id_requestCamera;
		public void RequestCamera ()
		{
			if (id_requestCamera == IntPtr.Zero)
				id_requestCamera = JNIEnv.GetMethodID (class_ref, "requestCamera", "()V");
			// Calls the Java method with no arguments, matching ()V.
			JNIEnv.CallVoidMethod (Handle, id_requestCamera);
		}

		/// <summary>
		/// Shared delegate that lets Java reach RequestRecordAudio on the managed listener.
		/// </summary>
		static Delegate cb_requestRecordAudio;
#pragma warning disable 0169
		static Delegate GetRequestRecordAudioHandler ()
		{
			if (cb_requestRecordAudio == null)
				cb_requestRecordAudio = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestRecordAudio);
			return cb_requestRecordAudio;
		}

		static void n_RequestRecordAudio (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestRecordAudio ();
		}
#pragma warning restore 0169

		IntPtr id_requestRecordAudio;
		public void RequestRecordAudio ()
		{
			if (id_requestRecordAudio == IntPtr.Zero)
				id_requestRecordAudio = JNIEnv.GetMethodID (class_ref, "requestRecordAudio", "()V");
			// No arguments and no return value cross the boundary.
			JNIEnv.CallVoidMethod (Handle, id_requestRecordAudio);
		}

		/// <summary>
		/// Shared delegate that lets Java reach RetryStep on the managed listener.
		/// </summary>
		static Delegate cb_retryStep;
#pragma warning disable 0169
		static Delegate GetRetryStepHandler ()
		{
			if (cb_retryStep == null)
				cb_retryStep = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RetryStep);
			return cb_retryStep;
		}

		static void n_RetryStep (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.IBaseActivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.IBaseActivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the retry request to the managed listener.
			__this.RetryStep ();
		}
#pragma warning restore 0169

		IntPtr id_retryStep;
		public void RetryStep ()
		{
			if (id_retryStep == IntPtr.Zero)
				id_retryStep = JNIEnv.GetMethodID (class_ref, "retryStep", "()V");
			// Calls Java retryStep on the wrapped object with its cached method ID.
			JNIEnv.CallVoidMethod (Handle, id_retryStep);
		}

		/// <summary>
		/// Binds the BaseActivityListener interface name to this invoker. java_class_ref and the
		/// type check in Validate both read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/BaseActivityListener", typeof (IBaseActivityListenerInvoker));
	}
}
