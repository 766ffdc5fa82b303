/*
 * Lets managed code create and drive a Java presenter object through JNI. Each property and method
 * calls the matching Java member through the shared static _members table, using an id made of the
 * Java name plus its JNI signature. Members with arguments first pack them into a stack-allocated
 * JniArgumentValue array in signature order. Object arguments travel as raw handles, with null
 * sent as IntPtr.Zero, and GC.KeepAlive keeps their managed wrappers reachable until the Java call
 * returns. Strings and arrays are copied into new Java local references that are released in
 * finally blocks. Returned Java references are wrapped again with GetObject.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Melnodex.Onboarding.Mrz.Presenter {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/presenter/MrzReaderActivityPresenterImp", DoNotGenerateAcw=true)]
	public sealed partial class MrzReaderActivityPresenterImp : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener, global::Com.Melnodex.Onboarding.Commons.Presenter.ObTimerTask.ITimerTaskListener, global::Com.Melnodex.Onboarding.Mrz.Interactors.IProcessImageInteractor.IProcessImageListener, global::Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract.IPresenter, global::Com.Melnodex.Onboarding.Mrz.View.ICameraPreview.ICameraPreviewListener {
		/// <summary>
		/// Returns the JNI class handle held by _members, the same handle ThresholdClass reports.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery the shared _members table, so every member id
		/// in this class is resolved against this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Java.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports this class's own JNI class handle to the base class, which uses it together with
		/// ThresholdType when deciding how to dispatch members on a wrapper.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Java.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pairs with ThresholdClass by giving the managed type registered in _members, so the
		/// handle and the managed type describe the same peer.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Java.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer decides whether
		/// this wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		internal MrzReaderActivityPresenterImp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/constructor[@name='MrzReaderActivityPresenterImp' and count(parameter)=8 and parameter[1][@type='com.melnodex.onboarding.mrz.protocol.MrzContract.View.ViewListener'] and parameter[2][@type='com.melnodex.pruebaocr.view.MrzReaderActivity'] and parameter[3][@type='android.util.DisplayMetrics'] and parameter[4][@type='android.content.Context'] and parameter[5][@type='android.view.TextureView'] and parameter[6][@type='android.widget.FrameLayout'] and parameter[7][@type='com.melnodex.onboarding.mrz.view.OverlayMRZCapturerView'] and parameter[8][@type='com.melnodex.onboarding.mrz.protocol.MrzContract.View']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/mrz/protocol/MrzContract$View$ViewListener;Lcom/melnodex/pruebaocr/view/MrzReaderActivity;Landroid/util/DisplayMetrics;Landroid/content/Context;Landroid/view/TextureView;Landroid/widget/FrameLayout;Lcom/melnodex/onboarding/mrz/view/OverlayMRZCapturerView;Lcom/melnodex/onboarding/mrz/protocol/MrzContract$View;)V", "")]
		public unsafe MrzReaderActivityPresenterImp (global::Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract.IView.IViewListener? viewListener, global::Com.Melnodex.Pruebaocr.View.MrzReaderActivity? activity, global::Android.Util.DisplayMetrics? displayMetrics, global::Android.Content.Context? context, global::Android.Views.TextureView? textureView, global::Android.Widget.FrameLayout? framePreview, global::Com.Melnodex.Onboarding.Mrz.View.OverlayMRZCapturerView? captureZone, global::Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract.IView? view) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance; returning
			// here avoids creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Eight slots, one per constructor parameter, filled in the same order as the
				// signature string below; a mismatch in order or count would hand Java the wrong
				// object in a slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				// The casts reach Handle through Java.Lang.Object because several parameter types
				// are interfaces; a null argument reaches the Java constructor as null.
				__args [0] = new JniArgumentValue (viewListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) viewListener).Handle);
				__args [1] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((Java.Lang.Object) activity).Handle);
				__args [2] = new JniArgumentValue ((displayMetrics == null) ? IntPtr.Zero : ((Java.Lang.Object) displayMetrics).Handle);
				__args [3] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
				__args [4] = new JniArgumentValue ((textureView == null) ? IntPtr.Zero : ((Java.Lang.Object) textureView).Handle);
				__args [5] = new JniArgumentValue ((framePreview == null) ? IntPtr.Zero : ((Java.Lang.Object) framePreview).Handle);
				__args [6] = new JniArgumentValue ((captureZone == null) ? IntPtr.Zero : ((Java.Lang.Object) captureZone).Handle);
				__args [7] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// Starts creation of the Java object with the eight-argument constructor
				// signature; GetType tells the runtime which managed type the new peer belongs to.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/mrz/protocol/MrzContract$View$ViewListener;Lcom/melnodex/pruebaocr/view/MrzReaderActivity;Landroid/util/DisplayMetrics;Landroid/content/Context;Landroid/view/TextureView;Landroid/widget/FrameLayout;Lcom/melnodex/onboarding/mrz/view/OverlayMRZCapturerView;Lcom/melnodex/onboarding/mrz/protocol/MrzContract$View;)V", GetType (), __args);
				// Binds this wrapper to the new Java reference before FinishCreateInstance runs;
				// TransferLocalRef makes the wrapper take over the local reference that was
				// returned.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation with the same signature and the same __args, so the two calls
				// must stay identical whenever the parameter list changes.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/mrz/protocol/MrzContract$View$ViewListener;Lcom/melnodex/pruebaocr/view/MrzReaderActivity;Landroid/util/DisplayMetrics;Landroid/content/Context;Landroid/view/TextureView;Landroid/widget/FrameLayout;Lcom/melnodex/onboarding/mrz/view/OverlayMRZCapturerView;Lcom/melnodex/onboarding/mrz/protocol/MrzContract$View;)V", this, __args);
			} finally {
				// Only raw handles were passed to Java, so each managed argument is kept reachable
				// until here; otherwise a wrapper could be collected while Java still used its
				// handle.
				global::System.GC.KeepAlive (viewListener);
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (displayMetrics);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (textureView);
				global::System.GC.KeepAlive (framePreview);
				global::System.GC.KeepAlive (captureZone);
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Static and shared by every instance; caches JNI method ids per name-and-signature id,
		/// and its Java class name must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/mrz/presenter/MrzReaderActivityPresenterImp", typeof (MrzReaderActivityPresenterImp));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/field[@name='cameraPreview']"
		public unsafe global::Com.Melnodex.Onboarding.Mrz.View.ICameraPreview CameraPreview {
			// Reads the Java getter; nonvirtual invocation calls this class's own getter directly,
			// which fits a sealed class.
			[Register ("getCameraPreview", "()Lcom/melnodex/onboarding/mrz/view/CameraPreview;", "")]
			get {
				const string __id = "getCameraPreview.()Lcom/melnodex/onboarding/mrz/view/CameraPreview;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject takes over the returned local reference; the result is declared
					// non-null, while a zero handle from Java would come back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Mrz.View.ICameraPreview> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/field[@name='lastDocumentoDetectado']"
		public unsafe global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult.DocumentType LastDocumentoDetectado {
			// Getter and setter both go through Java accessors, so the value is stored only on the
			// Java side and no managed field caches it.
			[Register ("getLastDocumentoDetectado", "()Lcom/melnodex/onboarding/mrz/model/DocumentResult$DocumentType;", "")]
			get {
				const string __id = "getLastDocumentoDetectado.()Lcom/melnodex/onboarding/mrz/model/DocumentResult$DocumentType;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult.DocumentType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setLastDocumentoDetectado", "(Lcom/melnodex/onboarding/mrz/model/DocumentResult$DocumentType;)V", "")]
			set {
				const string __id = "setLastDocumentoDetectado.(Lcom/melnodex/onboarding/mrz/model/DocumentResult$DocumentType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as IntPtr.Zero, so Java stores null for the last
					// detected type.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the argument's wrapper alive until the Java setter has returned.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/field[@name='mrz']"
		public unsafe global::Com.Melnodex.Onboarding.Capturer.Entity.Mrz.MRZData? Mrz {
			// Unlike the two properties above, this one is nullable in both directions: the getter
			// may return null and the setter accepts null.
			[Register ("getMrz", "()Lcom/melnodex/onboarding/capturer/entity/mrz/MRZData;", "")]
			get {
				const string __id = "getMrz.()Lcom/melnodex/onboarding/capturer/entity/mrz/MRZData;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.Entity.Mrz.MRZData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMrz", "(Lcom/melnodex/onboarding/capturer/entity/mrz/MRZData;)V", "")]
			set {
				const string __id = "setMrz.(Lcom/melnodex/onboarding/capturer/entity/mrz/MRZData;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// MRZData exposes Handle directly, so no cast through Java.Lang.Object is
					// needed, unlike the interface-typed arguments elsewhere.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='finished' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.ObErrorCode']]"
		[Register ("finished", "(Lcom/melnodex/onboarding/commons/entity/ObErrorCode;)V", "")]
		public unsafe void Finished (global::Com.Melnodex.Onboarding.Commons.Entity.ObErrorCode? error)
		{
			// Methods from here on use abstract (virtual) invocation, so the Java object's own
			// implementation of the interface method runs.
			const string __id = "finished.(Lcom/melnodex/onboarding/commons/entity/ObErrorCode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null error code reaches Java as null.
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((Java.Lang.Object) error).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (error);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='flashButtonClick' and count(parameter)=0]"
		[Register ("flashButtonClick", "()V", "")]
		public unsafe void FlashButtonClick ()
		{
			const string __id = "flashButtonClick.()V";
			// Parameterless calls pass null instead of an argument array.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='getGuideFrame' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='float']]"
		[Register ("getGuideFrame", "(IIF)Landroid/graphics/Rect;", "")]
		public unsafe global::Android.Graphics.Rect? GetGuideFrame (int previewWidth, int previewHeight, float documentAspectRatio)
		{
			// Three primitives passed by value, so nothing needs KeepAlive; for
			// GetGuideFrame(1080, 1920, 1.5f) the slots hold 1080, 1920 and 1.5f, matching the
			// "(IIF)" part of the signature.
			const string __id = "getGuideFrame.(IIF)Landroid/graphics/Rect;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (previewWidth);
			__args [1] = new JniArgumentValue (previewHeight);
			__args [2] = new JniArgumentValue (documentAspectRatio);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The returned Rect's local reference is taken over by the wrapper; a zero handle
			// gives null, which the nullable return type allows.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onActivityCreate' and count(parameter)=0]"
		[Register ("onActivityCreate", "()V", "")]
		public unsafe void OnActivityCreate ()
		{
			// Forwards the activity lifecycle step to Java with no arguments; OnPauseActivity,
			// OnResumeActivity and OnDestroyActivity work the same way.
			const string __id = "onActivityCreate.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onCameraConnectError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onCameraConnectError", "(Ljava/lang/String;)V", "")]
		public unsafe void OnCameraConnectError (string message)
		{
			const string __id = "onCameraConnectError.(Ljava/lang/String;)V";
			// Copies the managed string into a new Java string local reference, which the finally
			// block deletes even when the Java call throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onCameraConnectOk' and count(parameter)=0]"
		[Register ("onCameraConnectOk", "()V", "")]
		public unsafe void OnCameraConnectOk ()
		{
			const string __id = "onCameraConnectOk.()V";
			// Forwards the successful camera connection to Java with no arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onDestroyActivity' and count(parameter)=0]"
		[Register ("onDestroyActivity", "()V", "")]
		public unsafe void OnDestroyActivity ()
		{
			const string __id = "onDestroyActivity.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onErrorProcess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onErrorProcess", "(Ljava/lang/String;)V", "")]
		public unsafe void OnErrorProcess (string error)
		{
			const string __id = "onErrorProcess.(Ljava/lang/String;)V";
			// Same string handling as OnCameraConnectError: a new local reference, released in
			// finally.
			IntPtr native_error = JNIEnv.NewString (error);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_error);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_error);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onExpired' and count(parameter)=0]"
		[Register ("onExpired", "()V", "")]
		public unsafe void OnExpired ()
		{
			const string __id = "onExpired.()V";
			// Forwards the expiry event to Java with no arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onFlashLigthOff' and count(parameter)=0]"
		[Register ("onFlashLigthOff", "()V", "")]
		public unsafe void OnFlashLigthOff ()
		{
			const string __id = "onFlashLigthOff.()V";
			// The misspelled name must stay as is, because the id string has to match the Java
			// method name exactly.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onFlashLigthOn' and count(parameter)=0]"
		[Register ("onFlashLigthOn", "()V", "")]
		public unsafe void OnFlashLigthOn ()
		{
			const string __id = "onFlashLigthOn.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onPauseActivity' and count(parameter)=0]"
		[Register ("onPauseActivity", "()V", "")]
		public unsafe void OnPauseActivity ()
		{
			const string __id = "onPauseActivity.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onProcess' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.mrz.model.DocumentResult']]"
		[Register ("onProcess", "(Lcom/melnodex/onboarding/mrz/model/DocumentResult;)V", "")]
		public unsafe void OnProcess (global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult? documentResult)
		{
			// The result object is passed as its handle, or as null when documentResult is null.
			const string __id = "onProcess.(Lcom/melnodex/onboarding/mrz/model/DocumentResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (documentResult == null ? IntPtr.Zero : ((global::Java.Lang.Object) documentResult).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (documentResult);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onRequestPermisionResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='int[]']]"
		[Register ("onRequestPermisionResult", "(I[Ljava/lang/String;[I)V", "")]
		public unsafe void OnRequestPermisionResult (int requestCode, string[] permissions, int[] grantResults)
		{
			const string __id = "onRequestPermisionResult.(I[Ljava/lang/String;[I)V";
			// Both arrays are copied into new Java arrays before the call, in the order given by
			// "(I[Ljava/lang/String;[I)".
			IntPtr native_permissions = JNIEnv.NewArray (permissions);
			IntPtr native_grantResults = JNIEnv.NewArray (grantResults);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (requestCode);
				__args [1] = new JniArgumentValue (native_permissions);
				__args [2] = new JniArgumentValue (native_grantResults);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// After the call, the Java array contents are copied back into the managed array,
				// so changes Java made become visible to the caller; copying back and deleting the
				// local reference happen only for a non-null managed array.
				if (permissions != null) {
					JNIEnv.CopyArray (native_permissions, permissions);
					JNIEnv.DeleteLocalRef (native_permissions);
				}
				if (grantResults != null) {
					JNIEnv.CopyArray (native_grantResults, grantResults);
					JNIEnv.DeleteLocalRef (native_grantResults);
				}
				// Keeps both managed arrays reachable until the copy-back above has finished.
				global::System.GC.KeepAlive (permissions);
				global::System.GC.KeepAlive (grantResults);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onResetProgressUploadFile' and count(parameter)=0]"
		[Register ("onResetProgressUploadFile", "()V", "")]
		public unsafe void OnResetProgressUploadFile ()
		{
			const string __id = "onResetProgressUploadFile.()V";
			// Forwards the progress reset to Java with no arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onResumeActivity' and count(parameter)=0]"
		[Register ("onResumeActivity", "()V", "")]
		public unsafe void OnResumeActivity ()
		{
			const string __id = "onResumeActivity.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onTick' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("onTick", "(J)V", "")]
		public unsafe void OnTick (long ticks)
		{
			const string __id = "onTick.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The long is sent as a JNI long ("J"), with its full 64-bit value.
			__args [0] = new JniArgumentValue (ticks);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onUpdatePreview' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='float']]"
		[Register ("onUpdatePreview", "(Landroid/graphics/Bitmap;F)V", "")]
		public unsafe void OnUpdatePreview (global::Android.Graphics.Bitmap? preview, float rotation)
		{
			const string __id = "onUpdatePreview.(Landroid/graphics/Bitmap;F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The bitmap goes as a handle, or null, and the rotation goes as a float; the
				// finally block keeps the bitmap wrapper alive through the call.
				__args [0] = new JniArgumentValue (preview == null ? IntPtr.Zero : ((global::Java.Lang.Object) preview).Handle);
				__args [1] = new JniArgumentValue (rotation);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (preview);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onUploadFileError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[Register ("onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			const string __id = "onUploadFileError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null error code reaches Java as null.
				__args [0] = new JniArgumentValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='onUploadFileFinish' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onUploadFileFinish", "(Ljava/lang/String;)V", "")]
		public unsafe void OnUploadFileFinish (string jsonResponse)
		{
			const string __id = "onUploadFileFinish.(Ljava/lang/String;)V";
			// The response text goes to Java as a new string local reference, freed in finally.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.mrz.presenter']/class[@name='MrzReaderActivityPresenterImp']/method[@name='updateProgressUploadFile' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateProgressUploadFile", "(I)V", "")]
		public unsafe void UpdateProgressUploadFile (int percentage)
		{
			const string __id = "updateProgressUploadFile.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The percentage is passed unchanged; no range is checked on this side, so a value
			// like 150 reaches Java as 150.
			__args [0] = new JniArgumentValue (percentage);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/presenter/MrzReaderActivityPresenterImp$WhenMappings", DoNotGenerateAcw=true)]
		public sealed partial class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// The nested class keeps its own _members, so its class handle refers to the
			/// "$WhenMappings" Java class and not to the outer presenter.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes the nested class's own member table to the base class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Java.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Reports the nested class's own JNI class handle, paired with ThresholdType below.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Java.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Java.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only wraps an existing Java reference; no constructor here creates a new
			/// WhenMappings object from managed code.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The "$" name refers to the Java nested class, and must match the Register attribute
			/// above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/mrz/presenter/MrzReaderActivityPresenterImp$WhenMappings", typeof (MrzReaderActivityPresenterImp.WhenMappings));
		}
	}
}
