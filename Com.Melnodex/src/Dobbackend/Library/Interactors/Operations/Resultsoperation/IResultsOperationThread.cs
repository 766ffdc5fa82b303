/*
 * Declares the managed form of the Java ResultsOperationThread interface and its nested listener.
 * StartOperation starts the work, and the listener later reports either a JSON response string or
 * an ErrorCode. Two classes link the listener across JNI. IListenerImplementor is a Java object
 * that turns onResults and onResultsError into .NET events carrying ResultsEventArgs or
 * ResultsErrorEventArgs, with a fixed sender. IListenerInvoker wraps a listener written in Java so
 * managed code can call it, and its static n_ methods send Java's calls into a listener written in
 * managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Dobbackend.Library.Entities;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.resultsoperation']/interface[@name='ResultsOperationThread']"
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/resultsoperation/ResultsOperationThread", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationThreadInvoker")]
	public interface IResultsOperationThread : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// Java-visible listener built in two steps: StartCreateInstance allocates the Java object
		/// using its no-argument constructor, and FinishCreateInstance runs that constructor once
		/// Handle is set. Only after that is sender stored.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/interactors/operations/resultsoperation/ResultsOperationThread_listenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Passed as the sender of every event this implementor raises.
			/// </summary>
			object sender;

			public IListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/interactors/operations/resultsoperation/ResultsOperationThread_listenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// The handlers are public fields so that an event wrapper can combine or remove
			/// delegates on them; null means nothing is subscribed.
			/// </summary>
			public EventHandler<ResultsEventArgs>? OnResultsHandler;
			public EventHandler<ResultsErrorEventArgs>? OnResultsErrorHandler;

			public void OnResults (string? jsonResponse)
			{
				// The handler is read into a local before the null check, so a handler removed on
				// another thread between the check and the call cannot lead to a call on null.
				var __h = OnResultsHandler;
				if (__h != null)
					__h (sender, new ResultsEventArgs (jsonResponse));
			}

			/// <summary>
			/// Raises OnResultsErrorHandler with the ErrorCode exactly as received, which may be
			/// null; it does nothing when no handler is attached.
			/// </summary>
			public void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
			{
				var __h = OnResultsErrorHandler;
				if (__h != null)
					__h (sender, new ResultsErrorEventArgs (errorCode));
			}

			/// <summary>
			/// Returns true only when both handlers are null, which tells a caller that the
			/// implementor has no subscribers left.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return
					value.OnResultsHandler == null &&
					value.OnResultsErrorHandler == null;
			}
		}

		/// <summary>
		/// Wraps a listener object written in Java. Managed calls go to Java through JNI, and the
		/// static n_ methods route Java calls into a listener written in managed code.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/resultsoperation/ResultsOperationThread$listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/resultsoperation/ResultsOperationThread$listener", typeof (IListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the listener's concrete Java class, created in the constructor
			/// and freed in Dispose. The IDs for onResults and onResultsError are resolved against
			/// it.
			/// </summary>
			IntPtr class_ref;

			public static new IListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException when the object is not an instance of the Java listener
			/// interface, before the base class takes the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.interactors.operations.resultsoperation.ResultsOperationThread.listener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference only when it is set, then zeroes it, so
				// repeated Dispose calls delete it at most once.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference starts as a local reference and is promoted to a global one
				// so it stays valid after this native frame ends.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			#pragma warning disable 0169
			static Delegate? cb_onResults_Ljava_lang_String_;
			#pragma warning restore 0169

			/// <summary>
			/// Builds the delegate for n_OnResults_Ljava_lang_String_ on the first request and
			/// returns the cached copy after that.
			/// </summary>
			static Delegate GetOnResults_Ljava_lang_String_Handler ()
			{
				if (cb_onResults_Ljava_lang_String_ == null)
					cb_onResults_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnResults_Ljava_lang_String_));
				return cb_onResults_Ljava_lang_String_;
			}

			/// <summary>
			/// Both handles belong to Java, so the managed listener and the string are resolved
			/// with DoNotTransfer and neither handle is released here.
			/// </summary>
			static void n_OnResults_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
			{
				global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationThread.IListener? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationThread.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
				__this.OnResults (jsonResponse);
			}

			IntPtr id_onResults_Ljava_lang_String_;

			/// <summary>
			/// Resolves the method ID once, turns the argument into a new Java string and calls
			/// onResults. It then deletes that local reference so that repeated calls do not build
			/// up entries in the JNI local reference table.
			/// </summary>
			public unsafe void OnResults (string? jsonResponse)
			{
				if (id_onResults_Ljava_lang_String_ == IntPtr.Zero)
					id_onResults_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onResults", "(Ljava/lang/String;)V");
				IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
				// One stack slot, matching the single String parameter in the signature
				// "(Ljava/lang/String;)V".
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_jsonResponse);
				JNIEnv.CallVoidMethod (Handle, id_onResults_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}

			#pragma warning disable 0169
			static Delegate? cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
			#pragma warning restore 0169

			static Delegate GetOnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
			{
				if (cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
					cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_));
				return cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
			}

			static void n_OnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
			{
				global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationThread.IListener? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationThread.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming ErrorCode without taking ownership of Java's handle.
				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer);
				__this.OnResultsError (errorCode);
			}

			IntPtr id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;

			/// <summary>
			/// Passes the peer's existing handle, or a Java null when errorCode is null. No new
			/// local reference is made, so unlike OnResults there is nothing to delete afterwards.
			/// </summary>
			public unsafe void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
			{
				if (id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
					id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				JNIEnv.CallVoidMethod (Handle, id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
			}

		}

		/// <summary>
		/// Event data for onResults: holds the JSON response string exactly as received, possibly
		/// null.
		/// </summary>
		public class ResultsEventArgs : global::System.EventArgs {

			public ResultsEventArgs (string? jsonResponse)
			{
				this.jsonResponse = jsonResponse;
			}

			string? jsonResponse;
			public string? JsonResponse {
				get { return jsonResponse; }
			}
		}

		/// <summary>
		/// Event data for onResultsError: holds the ErrorCode peer exactly as received, possibly
		/// null.
		/// </summary>
		public class ResultsErrorEventArgs : global::System.EventArgs {

			public ResultsErrorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
			{
				this.errorCode = errorCode;
			}

			global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode;
			public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? ErrorCode {
				get { return errorCode; }
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.resultsoperation']/interface[@name='ResultsOperationThread']/method[@name='startOperation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("startOperation", "()V", "GetStartOperationHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationThreadInvoker, OnBoardingSDK")]
		void StartOperation ();

		/// <summary>
		/// Callback contract for the operation's outcome; the Register attribute names
		/// IListenerInvoker as the wrapper for Java objects that implement it.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/resultsoperation/ResultsOperationThread$listener", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationThread/IListenerInvoker")]
		public interface IListener : IJavaObject, IDisposable, IJavaPeerable {

			[global::Android.Runtime.Register ("onResults", "(Ljava/lang/String;)V", "GetOnResults_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationThread/IListenerInvoker, OnBoardingSDK")]
			void OnResults (string? jsonResponse);

			[global::Android.Runtime.Register ("onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationThread/IListenerInvoker, OnBoardingSDK")]
			void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode);
		}
	}
}
