/*
 * Exposes a Java document-scanner object to C#. Each constructor, property and method here packs
 * its arguments into JNI argument values and calls the Java member of the same name through the
 * shared _members table. All scanning state therefore lives in the Java instance, and the C#
 * object holds only its handle. The Java object is also registered as the camera's autofocus,
 * picture and preview callback, the surface holder's callback, and the image-processing listener,
 * and the matching C# overrides pass those calls on to Java. Callers drive it through methods such
 * as PrepareScanner, ResumeScanning, PauseScanning and EndScanning, and nothing on the C# side
 * enforces an order between them. The nested Companion type wraps the Kotlin companion object and
 * forwards four target-size properties in the same way.
 */
namespace Com.Melnodex.Onboarding.Capturer.View.Custom
{
	/// <java-name>
	/// com/melnodex/onboarding/capturer/view/custom/DocumentScanner
	/// </java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/view/custom/DocumentScanner", DoNotGenerateAcw=true)]
	public sealed class DocumentScanner : global::Java.Lang.Object, global::Android.Hardware.Camera.IAutoFocusCallback, global::Android.Hardware.Camera.IPictureCallback, global::Android.Hardware.Camera.IPreviewCallback, global::Android.Views.ISurfaceHolderCallback, IImageProcessor.IView, IJNIEventsListener
	{
		/// <summary>
		/// These four are C# compile-time constants. Their values are copied into every assembly
		/// that uses them, so changing one means rebuilding those callers. They are fixed here and
		/// are never read back from the Java field named in the Register attribute.
		/// </summary>
		[global::Android.Runtime.Register ("PREVIEW_INITIAL_HEIGHT_DNI")]
		public const int PreviewInitialHeightDni = 539;

		[global::Android.Runtime.Register ("PREVIEW_INITIAL_HEIGHT_PASSPORT")]
		public const int PreviewInitialHeightPassport = 589;

		[global::Android.Runtime.Register ("PREVIEW_INITIAL_WIDTH_DNI")]
		public const int PreviewInitialWidthDni = 865;

		[global::Android.Runtime.Register ("PREVIEW_INITIAL_WIDTH_PASSPORT")]
		public const int PreviewInitialWidthPassport = 965;

		/// <summary>
		/// Returns the JNI class reference that _members resolved for the Java class. The new
		/// modifier hides the base Java.Lang.Object member, so lookups through this type use this
		/// class rather than java.lang.Object.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that already exists, using its raw reference. The transfer value
		/// says whether this wrapper takes over that reference. No Java constructor runs on this
		/// path.
		/// </summary>
		internal DocumentScanner (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/melnodex/onboarding/capturer/Capturer$View;II)V", "")]
		public unsafe DocumentScanner (global::Android.Content.Context? context, ICapturer.IView? capturerListener, int currentFrameOrientation, int documentType) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so this constructor returns
			// at once. Continuing would create a second Java object for the same wrapper.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				// The four slots follow the Java signature (Context, Capturer$View, int, int) in
				// order. A null context or null listener is sent as a null Java reference rather
				// than rejected.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((capturerListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) capturerListener).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (currentFrameOrientation);
				__args [3] = new global::Java.Interop.JniArgumentValue (documentType);
				// StartCreateInstance allocates the Java object, and FinishCreateInstance runs its
				// constructor with the same arguments. SetHandle sits between the two so the
				// wrapper is already bound to the new object, and owns its local reference, before
				// the Java constructor code runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/melnodex/onboarding/capturer/Capturer$View;II)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/melnodex/onboarding/capturer/Capturer$View;II)V", this, __args);
			} finally {
				// Keeps the managed wrappers reachable until the JNI call has returned, so their
				// Java handles cannot be collected while the call is in progress.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (capturerListener);
			}
		}

		/// <summary>
		/// Every get and set crosses into Java and nothing is cached in C#. Two reads can therefore
		/// differ if Java code changes the value between them.
		/// </summary>
		public unsafe int DeviceOrientation {
			[global::Android.Runtime.Register ("getDeviceOrientation", "()I", "")]
			get {
				// The id joins the Java method name to its JNI signature, and _members resolves it
				// to a method ID. It must match the Java declaration exactly, or the lookup fails
				// when the property is first used.
				const string __id = "getDeviceOrientation.()I";
				// The nonvirtual call runs DocumentScanner's own Java implementation directly.
				// This matches the class being sealed, so no managed subclass can override it.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setDeviceOrientation", "(I)V", "")]
			set {
				const string __id = "setDeviceOrientation.(I)V";
				// The single argument slot is stack-allocated and lives only for this call.
				// Nothing here checks value, so any int, including zero or a negative number, is
				// passed to Java as it is.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		public unsafe int DocumentHeight {
			[global::Android.Runtime.Register ("getDocumentHeight", "()I", "")]
			get {
				const string __id = "getDocumentHeight.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setDocumentHeight", "(I)V", "")]
			set {
				const string __id = "setDocumentHeight.(I)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The target size is a separate pair of Java values from DocumentWidth and DocumentHeight.
		/// Setting one pair through this wrapper does not touch the other.
		/// </summary>
		public unsafe int DocumentTargetHeight {
			[global::Android.Runtime.Register ("getDocumentTargetHeight", "()I", "")]
			get {
				const string __id = "getDocumentTargetHeight.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setDocumentTargetHeight", "(I)V", "")]
			set {
				const string __id = "setDocumentTargetHeight.(I)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		public unsafe int DocumentTargetWidth {
			[global::Android.Runtime.Register ("getDocumentTargetWidth", "()I", "")]
			get {
				const string __id = "getDocumentTargetWidth.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setDocumentTargetWidth", "(I)V", "")]
			set {
				const string __id = "setDocumentTargetWidth.(I)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		public unsafe int DocumentWidth {
			[global::Android.Runtime.Register ("getDocumentWidth", "()I", "")]
			get {
				const string __id = "getDocumentWidth.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setDocumentWidth", "(I)V", "")]
			set {
				const string __id = "setDocumentWidth.(I)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only, because no setter is exposed. The flag can only be changed by code on the
		/// Java side.
		/// </summary>
		public unsafe bool IsAutoFocusing {
			[global::Android.Runtime.Register ("isAutoFocusing", "()Z", "")]
			get {
				const string __id = "isAutoFocusing.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Has no setter. Flash state is changed through SetFlashOn, which returns its own boolean
		/// result from Java.
		/// </summary>
		public unsafe bool IsFlashOn {
			[global::Android.Runtime.Register ("isFlashOn", "()Z", "")]
			get {
				const string __id = "isFlashOn.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// The Java accessor is getKeepScanning rather than isKeepScanning. The link is made
		/// through the Register names, so the C# property name can change without breaking the
		/// call.
		/// </summary>
		public unsafe bool KeepScanning {
			[global::Android.Runtime.Register ("getKeepScanning", "()Z", "")]
			get {
				const string __id = "getKeepScanning.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setKeepScanning", "(Z)V", "")]
			set {
				const string __id = "setKeepScanning.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The M prefix is taken from the Java accessor names getMCaptureHeight and
		/// setMCaptureHeight as they stand. Only the Register strings must stay unchanged.
		/// </summary>
		public unsafe int MCaptureHeight {
			[global::Android.Runtime.Register ("getMCaptureHeight", "()I", "")]
			get {
				const string __id = "getMCaptureHeight.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setMCaptureHeight", "(I)V", "")]
			set {
				const string __id = "setMCaptureHeight.(I)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		public unsafe int MCaptureWidth {
			[global::Android.Runtime.Register ("getMCaptureWidth", "()I", "")]
			get {
				const string __id = "getMCaptureWidth.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setMCaptureWidth", "(I)V", "")]
			set {
				const string __id = "setMCaptureWidth.(I)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Preview size and capture size are independent Java values. Writing MPreviewWidth or
		/// MPreviewHeight here does not change MCaptureWidth or MCaptureHeight.
		/// </summary>
		public unsafe int MPreviewHeight {
			[global::Android.Runtime.Register ("getMPreviewHeight", "()I", "")]
			get {
				const string __id = "getMPreviewHeight.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setMPreviewHeight", "(I)V", "")]
			set {
				const string __id = "setMPreviewHeight.(I)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		public unsafe int MPreviewWidth {
			[global::Android.Runtime.Register ("getMPreviewWidth", "()I", "")]
			get {
				const string __id = "getMPreviewWidth.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setMPreviewWidth", "(I)V", "")]
			set {
				const string __id = "setMPreviewWidth.(I)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Maps to the Java pair isRepeat and setRepeat. The getter uses the is prefix because the
		/// value is a boolean.
		/// </summary>
		public unsafe bool Repeat {
			[global::Android.Runtime.Register ("isRepeat", "()Z", "")]
			get {
				const string __id = "isRepeat.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setRepeat", "(Z)V", "")]
			set {
				const string __id = "setRepeat.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only from C#. The value is whatever the Java getter returns at the moment of the
		/// call.
		/// </summary>
		public unsafe int RotationalOffset {
			[global::Android.Runtime.Register ("getRotationalOffset", "()I", "")]
			get {
				const string __id = "getRotationalOffset.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Has no access modifier, so it is private to this class and outside callers cannot reach
		/// it.
		/// </summary>
		unsafe bool UseCamera {
			[global::Android.Runtime.Register ("getUseCamera", "()Z", "")]
			get {
				const string __id = "getUseCamera.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setUseCamera", "(Z)V", "")]
			set {
				const string __id = "setUseCamera.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Calls the Java method synchronously on the calling thread. It returns nothing, so any
		/// result of the capture has to reach callers some other way than this call.
		/// </summary>
		[global::Android.Runtime.Register ("capturePicture", "()V", "")]
		public unsafe void CapturePicture ()
		{
			const string __id = "capturePicture.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("endScanning", "()V", "")]
		public unsafe void EndScanning ()
		{
			const string __id = "endScanning.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The two GetGuideFrame overloads map to different Java signatures: (IIZ) here and (IIIZ)
		/// below. C# chooses between them by argument count, and this form takes no orientation.
		/// </summary>
		[global::Android.Runtime.Register ("getGuideFrame", "(IIZ)Landroid/graphics/Rect;", "")]
		public unsafe global::Android.Graphics.Rect? GetGuideFrame (int width, int height, bool isDocument)
		{
			const string __id = "getGuideFrame.(IIZ)Landroid/graphics/Rect;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (width);
			__args [1] = new global::Java.Interop.JniArgumentValue (height);
			__args [2] = new global::Java.Interop.JniArgumentValue (isDocument);
			// The Java method returns an object reference, which arrives here as a local
			// reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// GetObject takes ownership of the local reference and returns null when Java returned
			// null, so callers must handle a null Rect.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// This overload adds an orientation before the preview size. The arguments are passed in
		/// the order orientation, previewWidth, previewHeight, isDocument, matching (IIIZ).
		/// </summary>
		[global::Android.Runtime.Register ("getGuideFrame", "(IIIZ)Landroid/graphics/Rect;", "")]
		public unsafe global::Android.Graphics.Rect? GetGuideFrame (int orientation, int previewWidth, int previewHeight, bool isDocument)
		{
			const string __id = "getGuideFrame.(IIIZ)Landroid/graphics/Rect;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (orientation);
			__args [1] = new global::Java.Interop.JniArgumentValue (previewWidth);
			__args [2] = new global::Java.Interop.JniArgumentValue (previewHeight);
			__args [3] = new global::Java.Interop.JniArgumentValue (isDocument);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Unlike the accessors above, this interface member uses InvokeAbstractVoidMethod, which
		/// dispatches virtually to the Java implementation of the callback.
		/// </summary>
		[global::Android.Runtime.Register ("onAutoFocus", "(ZLandroid/hardware/Camera;)V", "")]
		public unsafe void OnAutoFocus (bool success, global::Android.Hardware.Camera? camera)
		{
			const string __id = "onAutoFocus.(ZLandroid/hardware/Camera;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (success);
				// A null camera is sent as a null Java reference. The KeepAlive in finally keeps
				// the wrapper alive until the call returns.
				__args [1] = new global::Java.Interop.JniArgumentValue ((camera == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) camera).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (camera);
			}
		}

		/// <summary>
		/// Passes the detection result to Java as an object reference. A null dInfo becomes a null
		/// Java reference.
		/// </summary>
		[global::Android.Runtime.Register ("onEdgeUpdate", "(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", "")]
		public unsafe void OnEdgeUpdate (global::Com.Melnodex.Onboarding.Capturer.Entity.Detector.DetectionInfo? dInfo)
		{
			const string __id = "onEdgeUpdate.(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((dInfo == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) dInfo).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (dInfo);
			}
		}

		[global::Android.Runtime.Register ("onPictureTaken", "([BLandroid/hardware/Camera;)V", "")]
		public unsafe void OnPictureTaken (byte[]? data, global::Android.Hardware.Camera? camera)
		{
			const string __id = "onPictureTaken.([BLandroid/hardware/Camera;)V";
			// NewArray copies the managed bytes into a new Java byte array before the call, so
			// Java works on its own copy rather than on the managed buffer.
			global::System.IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue ((camera == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) camera).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// After the call, the Java array is copied back into data, so any changes Java
				// made become visible to the caller. The local reference is then deleted so the
				// JNI local-reference table does not fill up. When data is null, neither step
				// runs.
				if (data != null) {
					if (native_data != global::System.IntPtr.Zero)
						global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (camera);
			}
		}

		[global::Android.Runtime.Register ("onPreviewFrame", "([BLandroid/hardware/Camera;)V", "")]
		public unsafe void OnPreviewFrame (byte[]? data, global::Android.Hardware.Camera? camera)
		{
			const string __id = "onPreviewFrame.([BLandroid/hardware/Camera;)V";
			// Uses the same copy-in and copy-back as OnPictureTaken. Preview frames arrive again
			// and again, and each call copies the buffer twice: a 3,110,400-byte frame costs about
			// 6.2 MB of copying per call.
			global::System.IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue ((camera == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) camera).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				if (data != null) {
					if (native_data != global::System.IntPtr.Zero)
						global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (camera);
			}
		}

		[global::Android.Runtime.Register ("onProccessImageError", "(Ljava/lang/String;)V", "")]
		public unsafe void OnProccessImageError (string? msg)
		{
			// The id must match the Java method name exactly, including the spelling of
			// onProccessImageError.
			const string __id = "onProccessImageError.(Ljava/lang/String;)V";
			// NewString creates a Java string from msg, and the finally block deletes that local
			// reference whether or not the Java call throws.
			global::System.IntPtr native_msg = global::Android.Runtime.JNIEnv.NewString (msg);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_msg);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		[global::Android.Runtime.Register ("onProccessImageFinish", "(Landroid/graphics/Bitmap;)V", "")]
		public unsafe void OnProccessImageFinish (global::Android.Graphics.Bitmap? detectedBitmap)
		{
			// Passes the bitmap handle without copying the pixels. Both sides refer to the same
			// Java Bitmap object.
			const string __id = "onProccessImageFinish.(Landroid/graphics/Bitmap;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((detectedBitmap == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) detectedBitmap).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (detectedBitmap);
			}
		}

		[global::Android.Runtime.Register ("pauseScanning", "()V", "")]
		public unsafe void PauseScanning ()
		{
			const string __id = "pauseScanning.()V";
			// Like PrepareScanner, ResetTimesForDetection and EndScanning, this is a plain call
			// with no arguments. Its effects happen entirely inside the Java object.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("prepareScanner", "()V", "")]
		public unsafe void PrepareScanner ()
		{
			const string __id = "prepareScanner.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("resetTimesForDetection", "()V", "")]
		public unsafe void ResetTimesForDetection ()
		{
			const string __id = "resetTimesForDetection.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Returns the Java boolean unchanged. A false result is not turned into an exception, so
		/// callers must check it.
		/// </summary>
		[global::Android.Runtime.Register ("resumeScanning", "(Landroid/view/SurfaceHolder;)Z", "")]
		public unsafe bool ResumeScanning (global::Android.Views.ISurfaceHolder? holder)
		{
			const string __id = "resumeScanning.(Landroid/view/SurfaceHolder;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null holder is sent as a null Java reference. Whether Java accepts that is
				// decided in Java.
				__args [0] = new global::Java.Interop.JniArgumentValue ((holder == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) holder).Handle);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (holder);
			}
		}

		/// <summary>
		/// Returns the Java method's boolean unchanged. The current state can be read separately
		/// through IsFlashOn.
		/// </summary>
		[global::Android.Runtime.Register ("setFlashOn", "(Z)Z", "")]
		public unsafe bool SetFlashOn (bool on)
		{
			const string __id = "setFlashOn.(Z)Z";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (on);
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("surfaceChanged", "(Landroid/view/SurfaceHolder;III)V", "")]
		public unsafe void SurfaceChanged (global::Android.Views.ISurfaceHolder? holder, [global::Android.Runtime.GeneratedEnum] global::Android.Graphics.Format format, int width, int height)
		{
			const string __id = "surfaceChanged.(Landroid/view/SurfaceHolder;III)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((holder == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) holder).Handle);
				// The format enum is cast to its int value to match the Java int parameter. Width
				// and height are passed as given, in pixels as the platform reports them.
				__args [1] = new global::Java.Interop.JniArgumentValue ((int) format);
				__args [2] = new global::Java.Interop.JniArgumentValue (width);
				__args [3] = new global::Java.Interop.JniArgumentValue (height);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (holder);
			}
		}

		/// <summary>
		/// Forwards the platform's surface-created callback to the Java implementation through
		/// virtual dispatch, as with the other callbacks.
		/// </summary>
		[global::Android.Runtime.Register ("surfaceCreated", "(Landroid/view/SurfaceHolder;)V", "")]
		public unsafe void SurfaceCreated (global::Android.Views.ISurfaceHolder? holder)
		{
			const string __id = "surfaceCreated.(Landroid/view/SurfaceHolder;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((holder == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) holder).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (holder);
			}
		}

		/// <summary>
		/// Forwards the surface-destroyed callback the same way. The holder wrapper is kept alive
		/// until Java returns.
		/// </summary>
		[global::Android.Runtime.Register ("surfaceDestroyed", "(Landroid/view/SurfaceHolder;)V", "")]
		public unsafe void SurfaceDestroyed (global::Android.Views.ISurfaceHolder? holder)
		{
			const string __id = "surfaceDestroyed.(Landroid/view/SurfaceHolder;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((holder == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) holder).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (holder);
			}
		}

		[global::Android.Runtime.Register ("triggerAutoFocus", "(Z)V", "")]
		public unsafe void TriggerAutoFocus (bool isManual)
		{
			// isManual is passed to Java unchanged. Its meaning is decided by the Java
			// implementation.
			const string __id = "triggerAutoFocus.(Z)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (isManual);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// This single static table is shared by every DocumentScanner instance. It maps the Java
		/// class name to this managed type, and every member above looks up its method ID through
		/// it by its id string.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/capturer/view/custom/DocumentScanner", typeof (DocumentScanner));
		/// <java-name>
		/// com/melnodex/onboarding/capturer/view/custom/DocumentScanner$Companion
		/// </java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/view/custom/DocumentScanner$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object
		{

			/// <summary>
			/// Resolves the Java class DocumentScanner$Companion, not the outer class. Companion
			/// members therefore look up methods on the companion class.
			/// </summary>
			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing companion instance from its raw reference, without running a Java
			/// constructor.
			/// </summary>
			internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the outer constructor: an already attached Java peer means no new
				// object is created.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The Kotlin DefaultConstructorMarker parameter only gives this constructor
					// its JNI signature. A null marker is sent as a null Java reference.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					// Binds the wrapper to the new Java companion before FinishCreateInstance runs
					// its constructor.
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// These are instance properties of the companion, so they need a Companion object to
			/// call. Each access reads or writes the Java companion's value directly.
			/// </summary>
			public unsafe int DNI_TARGET_INITIAL_HEIGHT {
				[global::Android.Runtime.Register ("getDNI_TARGET_INITIAL_HEIGHT", "()I", "")]
				get {
					const string __id = "getDNI_TARGET_INITIAL_HEIGHT.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
				[global::Android.Runtime.Register ("setDNI_TARGET_INITIAL_HEIGHT", "(I)V", "")]
				set {
					const string __id = "setDNI_TARGET_INITIAL_HEIGHT.(I)V";
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Sits next to DNI_TARGET_INITIAL_HEIGHT as an independent value. Neither setter
			/// adjusts the other.
			/// </summary>
			public unsafe int DNI_TARGET_INITIAL_WIDTH {
				[global::Android.Runtime.Register ("getDNI_TARGET_INITIAL_WIDTH", "()I", "")]
				get {
					const string __id = "getDNI_TARGET_INITIAL_WIDTH.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
				[global::Android.Runtime.Register ("setDNI_TARGET_INITIAL_WIDTH", "(I)V", "")]
				set {
					const string __id = "setDNI_TARGET_INITIAL_WIDTH.(I)V";
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// The passport values are a separate pair from the DNI ones, stored in the Java
			/// companion and forwarded in the same way.
			/// </summary>
			public unsafe int PASSPORT_TARGET_INITIAL_HEIGHT {
				[global::Android.Runtime.Register ("getPASSPORT_TARGET_INITIAL_HEIGHT", "()I", "")]
				get {
					const string __id = "getPASSPORT_TARGET_INITIAL_HEIGHT.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
				[global::Android.Runtime.Register ("setPASSPORT_TARGET_INITIAL_HEIGHT", "(I)V", "")]
				set {
					const string __id = "setPASSPORT_TARGET_INITIAL_HEIGHT.(I)V";
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Any int is passed through to Java without checking, as with the other companion
			/// setters.
			/// </summary>
			public unsafe int PASSPORT_TARGET_INITIAL_WIDTH {
				[global::Android.Runtime.Register ("getPASSPORT_TARGET_INITIAL_WIDTH", "()I", "")]
				get {
					const string __id = "getPASSPORT_TARGET_INITIAL_WIDTH.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
				[global::Android.Runtime.Register ("setPASSPORT_TARGET_INITIAL_WIDTH", "(I)V", "")]
				set {
					const string __id = "setPASSPORT_TARGET_INITIAL_WIDTH.(I)V";
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// A separate table bound to the $Companion Java class. Companion method IDs are
			/// resolved and cached here, apart from the outer class's table.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/capturer/view/custom/DocumentScanner$Companion", typeof (DocumentScanner.Companion));
		}
	}
}
