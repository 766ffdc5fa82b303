/*
 * Exposes a Java interface to .NET with three members: a string getter, an UploadDataResponse
 * getter and a StartOperation call that returns an ErrorCode object. It also nests a progress
 * listener that receives an int, with two implementations. The listener invoker wraps an existing
 * Java listener object, so managed calls on it go through JNI to that object. The listener
 * implementor is a Java object created from managed code that turns each Java progress callback
 * into a call to a .NET EventHandler, with the percentage carried in
 * UploadAndCheckOperationEventArgs. Each Register attribute maps a member to its Java name and JNI
 * signature, and names the static handler that links Java calls back to managed code.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation']/interface[@name='UploadAndCheckOperation']"
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperation", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationInvoker")]
	public partial interface IUploadAndCheckOperation : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {


		/// <summary>
		/// Maps to Java getJsonResponse, which takes no arguments and returns java.lang.String; the
		/// third Register argument names the static handler on IUploadAndCheckOperationInvoker that
		/// the runtime uses to bind this getter.
		/// </summary>
		string JsonResponse {
			[global::Android.Runtime.Register ("getJsonResponse", "()Ljava/lang/String;", "GetGetJsonResponseHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationInvoker, OnBoardingSDK")]
			get;
		}

		global::Com.Melnodex.Dobbackend.Library.Entities.UploadDataResponse UploadDataResponse {
			[global::Android.Runtime.Register ("getUploadDataResponse", "()Lcom/melnodex/dobbackend/library/entities/UploadDataResponse;", "GetGetUploadDataResponseHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationInvoker, OnBoardingSDK")]
			get;
		}

		/// <summary>
		/// Maps to Java startOperation, which takes no arguments and returns an ErrorCode object
		/// rather than a primitive, so the result arrives as a managed peer.
		/// </summary>
		[global::Android.Runtime.Register ("startOperation", "()Lcom/melnodex/dobbackend/library/entities/ErrorCode;", "GetStartOperationHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationInvoker, OnBoardingSDK")]
		global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode StartOperation ();

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation']/interface[@name='UploadAndCheckOperation.UploadAndCheckOperationListener']"
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperation$UploadAndCheckOperationListener", DoNotGenerateAcw=true)]
		internal partial class IUploadAndCheckOperationListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation.IUploadAndCheckOperationListener {
			/// <summary>
			/// The JNI class of the listener interface itself, taken from _members; Validate checks
			/// incoming handles against it, while class_ref holds the concrete class of the wrapped
			/// instance.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class; it is created in the
			/// constructor, released in Dispose, and used to look up method IDs.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for handle; transfer states whether this call takes over
			/// the JNI reference.
			/// </summary>
			public static new global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation.IUploadAndCheckOperationListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation.IUploadAndCheckOperationListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor argument, so a handle whose object does not
			/// implement the listener interface throws InvalidCastException before any peer wraps
			/// it; the message names the actual class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation.UploadAndCheckOperation.UploadAndCheckOperationListener"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it means a repeated Dispose does not delete the
			/// same global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The class is first obtained as a local reference, which is only valid in the current
			/// JNI frame, so it is promoted to a global reference before the local one is deleted.
			/// </summary>
			public IUploadAndCheckOperationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static and created lazily, so every instance shares one delegate for the native
			/// callback.
			/// </summary>
			static Delegate? cb_onUpdateProgressUploadAndCheckFile_I;
#pragma warning disable 0169
			/// <summary>
			/// Named in the listener's Register attribute; it wraps
			/// n_OnUpdateProgressUploadAndCheckFile with JNINativeWrapper.CreateDelegate on first
			/// use and returns the cached delegate afterwards.
			/// </summary>
			static Delegate GetOnUpdateProgressUploadAndCheckFile_IHandler ()
			{
				if (cb_onUpdateProgressUploadAndCheckFile_I == null)
					cb_onUpdateProgressUploadAndCheckFile_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnUpdateProgressUploadAndCheckFile_I);
				return cb_onUpdateProgressUploadAndCheckFile_I;
			}

			/// <summary>
			/// Entry point when Java calls the listener on a managed implementation; DoNotTransfer
			/// is used because the caller still owns native__this, and the int is forwarded
			/// unchanged.
			/// </summary>
			static void n_OnUpdateProgressUploadAndCheckFile_I (IntPtr jnienv, IntPtr native__this, int percentageUploaded)
			{
				global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation.IUploadAndCheckOperationListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation.IUploadAndCheckOperationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnUpdateProgressUploadAndCheckFile (percentageUploaded);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for this instance; IntPtr.Zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_onUpdateProgressUploadAndCheckFile_I;
			public unsafe void OnUpdateProgressUploadAndCheckFile (int percentageUploaded)
			{
				// The JNI signature (I)V means one int argument and a void return.
				if (id_onUpdateProgressUploadAndCheckFile_I == IntPtr.Zero)
					id_onUpdateProgressUploadAndCheckFile_I = JNIEnv.GetMethodID (class_ref, "onUpdateProgressUploadAndCheckFile", "(I)V");
				// A single stack-allocated JValue holds the int argument for CallVoidMethod.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (percentageUploaded);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUpdateProgressUploadAndCheckFile_I, __args);
			}

			/// <summary>
			/// Describes the Java listener type; java_class_ref, JniPeerMembers and ThresholdType
			/// all read from it.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperation$UploadAndCheckOperationListener", typeof (IUploadAndCheckOperationListenerInvoker));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete class of the wrapped object rather than the interface
				// class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}

		public partial class UploadAndCheckOperationEventArgs : global::System.EventArgs {

			/// <summary>
			/// Stores the percentage exactly as received from Java, with no range check.
			/// </summary>
			public UploadAndCheckOperationEventArgs (int percentageUploaded)
			{
				this.percentageUploaded = percentageUploaded;
			}

			int percentageUploaded;
			public int PercentageUploaded {
				get { return percentageUploaded; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperation_UploadAndCheckOperationListenerImplementor")]
		internal sealed partial class IUploadAndCheckOperationListenerImplementor : global::Java.Lang.Object, IUploadAndCheckOperation.IUploadAndCheckOperationListener {
			/// <summary>
			/// Passed as the sender argument to every Handler invocation.
			/// </summary>
			object sender;

			/// <summary>
			/// Starts creating a Java instance of the implementor class through its no-argument
			/// constructor; TransferLocalRef lets the base take over that local reference, and
			/// FinishCreateInstance completes construction once the managed peer is linked.
			/// </summary>
			public IUploadAndCheckOperationListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperation_UploadAndCheckOperationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// A multicast delegate; null means nobody is subscribed, and in that case progress
			/// callbacks are dropped.
			/// </summary>
			public global::System.EventHandler<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation.UploadAndCheckOperationEventArgs>? Handler;

			public void OnUpdateProgressUploadAndCheckFile (int percentageUploaded)
			{
				// Reading Handler into a local first means that an unsubscribe between the null
				// check and the call cannot turn it into a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation.UploadAndCheckOperationEventArgs (percentageUploaded));
			}

			/// <summary>
			/// True once no handler remains attached to the implementor.
			/// </summary>
			internal static bool __IsEmpty (IUploadAndCheckOperationListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperation$UploadAndCheckOperationListener", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation/IUploadAndCheckOperationListenerInvoker")]
		public partial interface IUploadAndCheckOperationListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {


			/// <summary>
			/// Java implementations reach managed code through the handler named here, which lives
			/// on the nested listener invoker.
			/// </summary>
			[global::Android.Runtime.Register ("onUpdateProgressUploadAndCheckFile", "(I)V", "GetOnUpdateProgressUploadAndCheckFile_IHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation/IUploadAndCheckOperationListenerInvoker, OnBoardingSDK")]
			void OnUpdateProgressUploadAndCheckFile (int percentageUploaded);

		}
	}
}
