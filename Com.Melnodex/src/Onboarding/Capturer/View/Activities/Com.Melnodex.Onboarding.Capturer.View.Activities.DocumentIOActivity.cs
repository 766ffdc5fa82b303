/*
 * Exposes a Java document-capture activity to .NET code by forwarding each property and method
 * over JNI. Each call packs its arguments into stack slots, looks up the Java method in the static
 * _members cache by a name-plus-signature key, calls the Java object behind Handle, and turns any
 * returned reference back into a managed wrapper. The class implements four listener and view
 * interfaces, so Java code holding it through any of them reaches these same members. An instance
 * works only once Handle is bound, either by the runtime through the internal handle constructor
 * or by the public constructor creating the Java object. The two nested types follow the same peer
 * pattern with their own caches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Capturer.View.Activities
{
	/// <summary>
	/// <para>Activity that manages the logic for the Document IO capture</para>
	/// </summary>
	/// <java-name>com/melnodex/onboarding/capturer/view/activities/DocumentIOActivity</java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/view/activities/DocumentIOActivity", DoNotGenerateAcw=true)]
	public sealed class DocumentIOActivity : global::Com.Melnodex.Onboarding.ObBaseActivity, global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener, global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView, global::Com.Melnodex.Onboarding.Commons.View.Fragments.BottomBarFragment.IOnCameraButtonClickListener, global::Com.Melnodex.Onboarding.Commons.View.Fragments.HelpFragment.IOnVisibleListener
	{

		/// <summary>
		/// Raw JNI class handle of the Java activity class, taken from the shared _members cache;
		/// 'new' hides the base class_ref so lookups for this type use its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this type's member cache, so inherited members
		/// resolve their JNI IDs against this Java class rather than the parent activity's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// The base class compares the runtime type with ThresholdType and ThresholdClass to choose
		/// between virtual and nonvirtual JNI dispatch; both come from _members, so they always
		/// name this Java class and this managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Marshaling IJavaPeerable dispose methods are Obsolete", Justification = "Android bindings are required to use protected (instead of public) dispose() methods.")]
		protected override IntPtr ThresholdClass {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Marshaling IJavaPeerable dispose methods are Obsolete", Justification = "Android bindings are required to use protected (instead of public) dispose() methods.")]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is DocumentIOActivity itself;
		/// paired with ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Marshaling IJavaPeerable dispose methods are Obsolete", Justification = "Android bindings are required to use protected (instead of public) dispose() methods.")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists: the handle is adopted as
		/// given and no new Java activity is created, while transfer says whether this wrapper
		/// takes over and later deletes the passed JNI reference.
		/// </summary>
		internal DocumentIOActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static and shared by every instance: it binds this wrapper to the Java class name and
		/// caches method IDs under the __id keys used below, so a method is looked up once and
		/// reused on later calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/view/activities/DocumentIOActivity", typeof (DocumentIOActivity));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/constructor[@name='DocumentIOActivity' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DocumentIOActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves no handle, so a nonzero Handle here means the runtime is
			// already activating this object for a Java instance; returning keeps that instance
			// instead of building a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object through its no-argument constructor signature; passing the
			// runtime type lets the runtime pick the Java class registered for the actual managed
			// type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Binds the returned Java reference to this wrapper before FinishCreateInstance runs,
			// because completing construction works through this object's handle; TransferLocalRef
			// makes the wrapper own and release the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Uses the same signature string as the start call, so both halves of creation refer
			// to one Java constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='getBottomBarFragmentMode' and count(parameter)=0]"
		public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.BottomBarMode BottomBarFragmentMode {
			// Register ties this getter to the Java method name and signature so the runtime can
			// map between the Java method and this property.
			[global::Android.Runtime.Register ("getBottomBarFragmentMode", "()Lcom/melnodex/onboarding/commons/entity/BottomBarMode;", "")]
			get {
				// A key is the Java method name, a dot, then its JNI signature, whose return part
				// names the Java BottomBarMode class; it must match the Java method exactly or the
				// lookup fails.
				const string __id = "getBottomBarFragmentMode.()Lcom/melnodex/onboarding/commons/entity/BottomBarMode;";
				// Abstract invoke dispatches virtually on the Java object, so whichever Java
				// implementation of the method that object carries is run; there are no arguments,
				// hence null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Turns the returned local reference into a managed BottomBarMode, reusing a
				// wrapper the runtime already holds for that Java object, and TransferLocalRef
				// frees the local reference afterwards.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.BottomBarMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='getDocCaptureObject' and count(parameter)=0]"
		public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.Doc.ObDocCaptureStep.DocCaptureObject DocCaptureObject {
			[global::Android.Runtime.Register ("getDocCaptureObject", "()Lcom/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep$DocCaptureObject;", "")]
			get {
				const string __id = "getDocCaptureObject.()Lcom/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep$DocCaptureObject;";
				// Nonvirtual invoke calls the DocumentIOActivity implementation of
				// getDocCaptureObject directly, unlike the abstract calls used for several other
				// members here.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The nested Java type appears in the signature with a dollar sign and is returned
				// as the nested managed DocCaptureObject type.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.Doc.ObDocCaptureStep.DocCaptureObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='getMPreview' and count(parameter)=0]"
		public unsafe global::Com.Melnodex.Onboarding.Capturer.View.Custom.Preview MPreview {
			[global::Android.Runtime.Register ("getMPreview", "()Lcom/melnodex/onboarding/capturer/view/custom/Preview;", "")]
			get {
				const string __id = "getMPreview.()Lcom/melnodex/onboarding/capturer/view/custom/Preview;";
				// Getter and setter map to two separate Java methods, getMPreview and setMPreview,
				// each cached under its own key.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.View.Custom.Preview> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMPreview", "(Lcom/melnodex/onboarding/capturer/view/custom/Preview;)V", "")]
			set {
				const string __id = "setMPreview.(Lcom/melnodex/onboarding/capturer/view/custom/Preview;)V";
				try {
					// One argument slot on the stack, so the call allocates no managed array; the
					// slot carries the JNI reference of value.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value's managed wrapper reachable until the JNI call returns, so a
					// collection during the call can't release the Java reference the slot points
					// to; being in finally, this holds even if the call throws.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='changeBottomBarFragmentMode' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.BottomBarMode']]"
		[global::Android.Runtime.Register ("changeBottomBarFragmentMode", "(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;)V", "")]
		public unsafe void ChangeBottomBarFragmentMode (global::Com.Melnodex.Onboarding.Commons.Entity.BottomBarMode bottomBarMode)
		{
			const string __id = "changeBottomBarFragmentMode.(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (bottomBarMode);
				// Dispatches virtually through the Java object; bottomBarMode is passed as it is,
				// with no check on this side.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Same keep-alive rule as the MPreview setter, applied to the mode argument.
				global::System.GC.KeepAlive (bottomBarMode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='finishView' and count(parameter)=0]"
		[global::Android.Runtime.Register ("finishView", "()V", "")]
		public unsafe void FinishView ()
		{
			const string __id = "finishView.()V";
			// No arguments, so null stands in for the argument pointer and there is nothing to
			// keep alive, which is why no try/finally wraps the call.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='fragmentActive' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[global::Android.Runtime.Register ("fragmentActive", "(Landroid/graphics/Bitmap;)V", "")]
		public unsafe void _FragmentActive (global::Android.Graphics.Bitmap bmResult)
		{
			// The Java method is fragmentActive while the managed name starts with an underscore;
			// callers use _FragmentActive, and the cache key still carries the Java name.
			const string __id = "fragmentActive.(Landroid/graphics/Bitmap;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (bmResult);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// bmResult is a managed Bitmap wrapper; keeping it alive protects the Java bitmap
				// reference for the length of the call.
				global::System.GC.KeepAlive (bmResult);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='isApplicationSentToBackground' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isApplicationSentToBackground", "(Landroid/content/Context;)Z", "")]
		public unsafe bool IsApplicationSentToBackground (global::Android.Content.Context context)
		{
			const string __id = "isApplicationSentToBackground.(Landroid/content/Context;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				// Nonvirtual boolean call; the JNI boolean comes back already converted to a C#
				// bool and is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps context alive here rather than after the return, because finally runs once
				// the call has finished but before control leaves the method.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='isEdgeToEdgeEnabled' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isEdgeToEdgeEnabled", "(Landroid/content/Context;)I", "")]
		public unsafe int IsEdgeToEdgeEnabled (global::Android.Content.Context context)
		{
			const string __id = "isEdgeToEdgeEnabled.(Landroid/content/Context;)I";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				// The Java signature ends in I, so the result is a 32-bit int returned as is; this
				// code gives no meaning to particular values and callers must interpret it
				// themselves.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='managePermissions' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("managePermissions", "(Z)V", "")]
		public unsafe void ManagePermissions (bool methodsNotSupported)
		{
			const string __id = "managePermissions.(Z)V";
			// The argument is a primitive copied into the slot by value, so there is no wrapper to
			// keep alive and no try/finally is needed.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (methodsNotSupported);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='onCameraButtonClick' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onCameraButtonClick", "()V", "")]
		public unsafe void OnCameraButtonClick ()
		{
			const string __id = "onCameraButtonClick.()V";
			// A parameterless virtual call: a Java subclass override of onCameraButtonClick, if
			// the object has one, is what runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='onCardDetected' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[global::Android.Runtime.Register ("onCardDetected", "(Landroid/graphics/Bitmap;)V", "")]
		public unsafe void OnCardDetected (global::Android.Graphics.Bitmap detectedBitmap)
		{
			const string __id = "onCardDetected.(Landroid/graphics/Bitmap;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (detectedBitmap);
				// The JNI call is synchronous, so the Java implementation finishes on the calling
				// thread before this method returns.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (detectedBitmap);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='onDismiss' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onDismiss", "()V", "")]
		public unsafe void OnDismiss ()
		{
			const string __id = "onDismiss.()V";
			// Dispatches virtually with no arguments, like OnShow.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='onEdgeUpdate' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.capturer.entity.detector.DetectionInfo']]"
		[global::Android.Runtime.Register ("onEdgeUpdate", "(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", "")]
		public unsafe void OnEdgeUpdate (global::Com.Melnodex.Onboarding.Capturer.Entity.Detector.DetectionInfo dInfo)
		{
			const string __id = "onEdgeUpdate.(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dInfo);
				// DetectionInfo goes over as a Java object reference, not copied field by field,
				// so the Java side sees the same object this wrapper points to.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (dInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='onFirstFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onFirstFrame", "(I)V", "")]
		public unsafe void OnFirstFrame (int orientation)
		{
			const string __id = "onFirstFrame.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			// orientation is passed as a Java int; nothing here checks its range, so any int value
			// reaches the Java method unchanged.
			__args [0] = new JniArgumentValue (orientation);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='onShow' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onShow", "()V", "")]
		public unsafe void OnShow ()
		{
			const string __id = "onShow.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='onTick' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("onTick", "(J)V", "")]
		public unsafe void OnTick (long ticks)
		{
			const string __id = "onTick.(J)V";
			var __args = stackalloc JniArgumentValue [1];
			// ticks maps to the Java long, signature J, a 64-bit value, so the full range of the
			// C# long passes without truncation.
			__args [0] = new JniArgumentValue (ticks);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='onUpdateProgress' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onUpdateProgress", "(I)V", "")]
		public unsafe void OnUpdateProgress (int percentage)
		{
			const string __id = "onUpdateProgress.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			// percentage goes over as a plain int; nothing here clamps or validates it.
			__args [0] = new JniArgumentValue (percentage);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='onUploadFinish' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onUploadFinish", "()V", "")]
		public unsafe void OnUploadFinish ()
		{
			const string __id = "onUploadFinish.()V";
			// Virtual dispatch with no arguments; nothing is returned, so no local reference needs
			// to be released.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='setFlashOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setFlashOn", "(Z)V", "")]
		public unsafe void SetFlashOn (bool b)
		{
			const string __id = "setFlashOn.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			// b is converted to a JNI boolean in the single slot; as a primitive it needs no
			// keep-alive.
			__args [0] = new JniArgumentValue (b);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='setModeBottomBar' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.BottomBarMode']]"
		[global::Android.Runtime.Register ("setModeBottomBar", "(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;)V", "")]
		public unsafe void SetModeBottomBar (global::Com.Melnodex.Onboarding.Commons.Entity.BottomBarMode mode)
		{
			const string __id = "setModeBottomBar.(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mode);
				// Nonvirtual, unlike ChangeBottomBarFragmentMode, which takes the same
				// BottomBarMode argument but dispatches virtually; the two are different Java
				// methods with different keys.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (mode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='setUiToDetectionSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setUiToDetectionSuccess", "()V", "")]
		public unsafe void SetUiToDetectionSuccess ()
		{
			const string __id = "setUiToDetectionSuccess.()V";
			// Virtual dispatch, so the Java object's own implementation of setUiToDetectionSuccess
			// runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='showCameraButtonInstructions' and count(parameter)=0]"
		[global::Android.Runtime.Register ("showCameraButtonInstructions", "()V", "")]
		public unsafe void ShowCameraButtonInstructions ()
		{
			const string __id = "showCameraButtonInstructions.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='showCancelProcess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("showCancelProcess", "()V", "")]
		public unsafe void ShowCancelProcess ()
		{
			const string __id = "showCancelProcess.()V";
			// No-argument nonvirtual calls such as this one need neither an argument slot nor a
			// keep-alive.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='toggleFlash' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toggleFlash", "()V", "")]
		public unsafe void ToggleFlash ()
		{
			const string __id = "toggleFlash.()V";
			// Calls this class's Java toggleFlash directly; it takes no argument.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity']/method[@name='triggerAutoFocus' and count(parameter)=0]"
		[global::Android.Runtime.Register ("triggerAutoFocus", "()V", "")]
		public unsafe void TriggerAutoFocus ()
		{
			const string __id = "triggerAutoFocus.()V";
			// Nonvirtual and argument-free; whatever the Java method does happens before this call
			// returns.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// <para>Companion object of <c>com.melnodex.onboarding.capturer.view.activities.DocumentIOActivity</c></para>
		/// </summary>
		/// <java-name>com/melnodex/onboarding/capturer/view/activities/DocumentIOActivity$Companion</java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/view/activities/DocumentIOActivity$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Companion keeps its own static _members for the nested Java class, so its class
			/// handle and method lookups never mix with the outer activity's cache.
			/// </summary>
			internal static new IntPtr class_ref {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get => _members;
			}

			/// <summary>
			/// These threshold members report the Companion Java class and managed type, used for
			/// the same dispatch choice as in the outer class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Marshaling IJavaPeerable dispose methods are Obsolete", Justification = "Android bindings are required to use protected (instead of public) dispose() methods.")]
			protected override IntPtr ThresholdClass {
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Marshaling IJavaPeerable dispose methods are Obsolete", Justification = "Android bindings are required to use protected (instead of public) dispose() methods.")]
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Marshaling IJavaPeerable dispose methods are Obsolete", Justification = "Android bindings are required to use protected (instead of public) dispose() methods.")]
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion object for the runtime without creating a new one.
			/// </summary>
			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The dollar sign in the Java name addresses the nested class inside
			/// DocumentIOActivity.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/view/activities/DocumentIOActivity$Companion", typeof (Companion));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.capturer.view.activities']/class[@name='DocumentIOActivity.Companion']/constructor[@name='DocumentIOActivity.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the runtime has already bound a handle, as in the activity
				// constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (_constructor_marker);
					// The marker argument is part of the constructor signature, so the same
					// argument set goes to both the start and finish calls to select this
					// constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker wrapper alive through both creation calls, even when either
					// throws.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

		}

		/// <java-name>com/melnodex/onboarding/capturer/view/activities/DocumentIOActivity$WhenMappings</java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/view/activities/DocumentIOActivity$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {

			/// <summary>
			/// WhenMappings follows the same peer pattern but declares no methods and no public
			/// constructor, so managed code gets one only when the runtime wraps an existing Java
			/// object.
			/// </summary>
			internal static new IntPtr class_ref {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get => _members;
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Marshaling IJavaPeerable dispose methods are Obsolete", Justification = "Android bindings are required to use protected (instead of public) dispose() methods.")]
			protected override IntPtr ThresholdClass {
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Marshaling IJavaPeerable dispose methods are Obsolete", Justification = "Android bindings are required to use protected (instead of public) dispose() methods.")]
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Marshaling IJavaPeerable dispose methods are Obsolete", Justification = "Android bindings are required to use protected (instead of public) dispose() methods.")]
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Its only constructor is internal, so code outside this assembly cannot create one.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Its own member cache, bound to the nested Java class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/view/activities/DocumentIOActivity$WhenMappings", typeof (WhenMappings));
		}
	}
}
