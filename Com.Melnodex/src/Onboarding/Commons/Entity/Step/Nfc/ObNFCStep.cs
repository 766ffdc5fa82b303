/*
 * Wraps a Java step class and its nested types so C# code can drive them through JNI handles.
 * ObNFCStep holds a document number, a date of birth and a date of expiry, plus an optional set of
 * screen texts, and its Execute call takes an activity. Every member forwards to a Java
 * constructor, method or field, found by its JNI name and signature through a per-class
 * JniPeerMembers cache. Strings and object handles are converted on the way in, and returned local
 * references are wrapped on the way out. NFCStepDataObject and StylesStringsObNFCStep are
 * Parcelable holders, each with a CREATOR that rebuilds instances from a Parcel, and Companion
 * wraps the Kotlin companion object. Execute is the only member with a callback path, so Java can
 * also call into a managed override of it.
 */
using Android.OS;
using Android.Runtime;
using Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc;
using Com.Melnodex.Onboarding.Commons.Entity;
using Com.Melnodex.Onboarding.Commons.Entity.Step;
using Java.Interop;
using Java.Lang;
using Kotlin.Jvm.Internal;
using System;

namespace Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc
{
	/// <summary>
	/// <para>ObNFCStep is an step in order to run the NFC eMRTD reading of a document, based on its document number, date of birth and date of expiry.</para>
	/// </summary>
	/// <since version="1.0.0" />
	/// <java-name>
	/// com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep
	/// </java-name>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1707:Identifiers should not contain underscores", Justification = "Auto generated.")]
	[global::Android.Runtime.Register("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep", DoNotGenerateAcw = true)]
	public class ObNFCStep : global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep {

		/// <summary>
		/// Handle of the Java class reference kept by _members; it hides the base type's member of
		/// the same name, so code inside this type resolves against ObNFCStep's Java class and not
		/// ObStep's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's own member cache, so lookups made for an ObNFCStep
		/// instance use ObNFCStep's class and signatures rather than those cached for the base
		/// type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2213:Disposable fields should be disposed", Justification = "The readonly instance _members isn't holding onto Java peer instances.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and which managed
		/// type this wrapper level stands for; both read the same _members instance, so the class
		/// and the type always describe the same pair.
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
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the passed reference or leaves it with the caller, and no Java
		/// constructor runs.
		/// </summary>
		protected ObNFCStep (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ObNFCStep () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the runtime already attached a Java object, as when
			// Java code created the instance and a managed peer is being built for it; creating a
			// second Java object would leave the first one without its peer.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// StartCreateInstance obtains a new Java object for the runtime type, which may be a
			// managed subclass rather than ObNFCStep itself. The handle has to be set before
			// FinishCreateInstance runs the Java constructor, so any callback made during
			// construction finds this peer.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the returned local reference the handle this wrapper owns and
			// releases the local one, so the caller keeps nothing to delete.
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe ObNFCStep (string? documentNumber, string? dateOfBirth, string? dateOfExpiry) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the three-String Java constructor; the same string goes to both
			// creation calls so they resolve one and the same constructor.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";

			// Same reason as in the parameterless constructor: an already attached Java object
			// must not be replaced by a second one.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Each argument becomes a new Java string held as a JNI local reference, and a null
			// argument reaches Java as null; all three are released in the finally block whether
			// or not construction throws.
			IntPtr native_documentNumber = global::Android.Runtime.JNIEnv.NewString (documentNumber);
			IntPtr native_dateOfBirth = global::Android.Runtime.JNIEnv.NewString (dateOfBirth);
			IntPtr native_dateOfExpiry = global::Android.Runtime.JNIEnv.NewString (dateOfExpiry);
			try {
				// The stack buffer holds the arguments in Java parameter order: document number,
				// then date of birth, then date of expiry. Swapping two entries would still
				// compile and still call the constructor, but with the values stored in the wrong
				// fields.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_documentNumber);
				__args [1] = new JniArgumentValue (native_dateOfBirth);
				__args [2] = new JniArgumentValue (native_dateOfExpiry);
				// Start and finish receive the same signature and arguments, so the constructor
				// that runs matches the one named in the Register attribute above.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The local references are deleted because the JNI local reference table is finite
				// and would otherwise fill up over repeated calls on one thread; deleting them
				// does not affect the Java object, which holds its own references to whatever it
				// keeps.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_documentNumber);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dateOfBirth);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dateOfExpiry);
			}
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;)V", "")]
		public unsafe ObNFCStep (string? documentNumber, string? dateOfBirth, string? dateOfExpiry, global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.StylesStringsObNFCStep? stylesStringsObNFCStep) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Signature of the four-argument Java constructor; the fourth parameter is the nested
			// StylesStringsObNFCStep type, written in Java's outer$inner form.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;)V";

			// Returns early for an already attached Java object, as in the other constructors.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The three strings are turned into Java local references before the try block, so the
			// finally block can release every one of them even if a later step fails.
			IntPtr native_documentNumber = global::Android.Runtime.JNIEnv.NewString (documentNumber);
			IntPtr native_dateOfBirth = global::Android.Runtime.JNIEnv.NewString (dateOfBirth);
			IntPtr native_dateOfExpiry = global::Android.Runtime.JNIEnv.NewString (dateOfExpiry);
			try {
				// Four arguments, in the same order as the JNI signature: three strings followed
				// by the styles object.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_documentNumber);
				__args [1] = new JniArgumentValue (native_dateOfBirth);
				__args [2] = new JniArgumentValue (native_dateOfExpiry);
				// A null styles object reaches Java as null; otherwise the handle of its Java
				// object is passed, so Java receives that object itself.
				__args [3] = new JniArgumentValue ((stylesStringsObNFCStep == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stylesStringsObNFCStep).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_documentNumber);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dateOfBirth);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dateOfExpiry);
				// KeepAlive holds the managed styles wrapper until the Java constructor has
				// returned, so its finalizer cannot release the handle while Java still uses it;
				// that handle was not created here, so unlike the strings it is not deleted.
				global::System.GC.KeepAlive (stylesStringsObNFCStep);
			}
		}

		/// <summary>
		/// Callback delegate for execute, filled by the handler method on first request and reused
		/// after that, so every managed subclass shares one delegate instance.
		/// </summary>
		static Delegate? cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_;
		/// <java-name>
		/// execute
		/// </java-name>
		[global::Android.Runtime.Register ("execute", "(Lcom/melnodex/onboarding/ObBaseActivity;)V", "GetExecute_Lcom_melnodex_onboarding_ObBaseActivity_Handler")]
		public override unsafe void Execute (global::Com.Melnodex.Onboarding.ObBaseActivity baseActivity)
		{
			// For an exact ObNFCStep the call dispatches virtually in Java, so a Java override
			// runs. When the receiver is a managed subclass calling the base Execute, the Java
			// method of ObNFCStep is called directly, which keeps the call from looping back into
			// the managed override.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The activity goes over as its Java handle, or as null if no activity is given.
				__args [0] = new JniArgumentValue ((baseActivity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseActivity).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.(Lcom/melnodex/onboarding/ObBaseActivity;)V", this, __args);
			} finally {
				// Keeps the activity wrapper alive until the Java call returns, so its handle
				// stays valid throughout the call.
				global::System.GC.KeepAlive (baseActivity);
			}
		}

		/// <summary>
		/// The Register attribute on Execute names this method as its connector; the runtime calls
		/// it when it registers native methods for a managed subclass.
		/// JNINativeWrapper.CreateDelegate wraps n_Execute so that a managed exception is
		/// marshalled rather than crossing into Java unhandled.
		/// </summary>
		static Delegate GetExecute_Lcom_melnodex_onboarding_ObBaseActivity_Handler ()
		{
			if (cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_ == null)
				cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Execute_Lcom_melnodex_onboarding_ObBaseActivity_);
			return cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_;
		}

		/// <summary>
		/// Entry point Java calls with the JNI environment, the receiver and the activity;
		/// DoNotTransfer is used for both because these references belong to the JNI call and Java
		/// releases them when it returns.
		/// </summary>
		static void n_Execute_Lcom_melnodex_onboarding_ObBaseActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baseActivity)
		{
			// Finds or creates the managed peer for the Java receiver, so the call reaches the
			// managed override of Execute on that instance.
			ObNFCStep __this = global::Java.Lang.Object.GetObject<ObNFCStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.ObBaseActivity? baseActivity = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.ObBaseActivity> (native_baseActivity, JniHandleOwnership.DoNotTransfer);
			__this.Execute (baseActivity!);
		}

		/// <summary>
		/// Per-class cache of the Java class and of method and field IDs, keyed by the JNI names
		/// and signatures given to it; every member of ObNFCStep looks up through it, and it is
		/// built once when the type is initialized.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep", typeof (ObNFCStep));

		/// <summary>
		/// Read-only; each read asks the Java object again and returns a new C# string, with no
		/// value cached on the managed side.
		/// </summary>
		public unsafe string DateOfBirth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep']/method[@name='getDateOfBirth' and count(parameter)=0]"
			[Register ("getDateOfBirth", "()Ljava/lang/String;", "")]
			get  {
				const string __id = "getDateOfBirth.()Ljava/lang/String;";
				// A nonvirtual call runs ObNFCStep's own Java getter, so a Java subclass that
				// overrides it is not consulted.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to a C# string and releases the local
				// reference; a null Java return arrives here as null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same read path as DateOfBirth, through the getter for the date of expiry.
		/// </summary>
		public unsafe string DateOfExpiry {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep']/method[@name='getDateOfExpiry' and count(parameter)=0]"
			[Register ("getDateOfExpiry", "()Ljava/lang/String;", "")]
			get  {
				const string __id = "getDateOfExpiry.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same read path as DateOfBirth, through the getter for the document number.
		/// </summary>
		public unsafe string DocumentNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep']/method[@name='getDocumentNumber' and count(parameter)=0]"
			[Register ("getDocumentNumber", "()Ljava/lang/String;", "")]
			get  {
				const string __id = "getDocumentNumber.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads and replaces the step's data object on the Java side; the getter returns a wrapper
		/// for whatever object Java currently holds.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.NFCStepDataObject NfcStepDataObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep']/method[@name='getNfcStepDataObject' and count(parameter)=0]"
			[Register ("getNfcStepDataObject", "()Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject;", "")]
			get  {
				const string __id = "getNfcStepDataObject.()Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject reuses the managed peer the runtime already has for this Java object,
				// if there is one, or creates a wrapper for it; it takes over the local reference
				// and gives null for a null return.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.NFCStepDataObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep']/method[@name='setNfcStepDataObject' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.nfc.ObNFCStep.NFCStepDataObject']]"
			[Register ("setNfcStepDataObject", "(Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject;)V", "")]
			set  {
				// The setter calls setNfcStepDataObject nonvirtually, so ObNFCStep's own Java
				// implementation stores the value.
				const string __id = "setNfcStepDataObject.(Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Assigning null passes a null Java reference; otherwise the wrapper's handle
					// is passed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the assigned wrapper until the Java setter has returned, so its handle
					// cannot be released during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep']/method[@name='getStylesStringsObNFCStep' and count(parameter)=0]"
		[Register ("getStylesStringsObNFCStep", "()Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.StylesStringsObNFCStep GetStylesStringsObNFCStep ()
		{
			// Exposed as a method pair rather than a property; it returns the styles object
			// currently held by the Java step, or null.
			const string __id = "getStylesStringsObNFCStep.()Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Takes over the returned local reference and yields the matching managed wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.StylesStringsObNFCStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep']/method[@name='setStylesStringsObNFCStep' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.nfc.ObNFCStep.StylesStringsObNFCStep']]"
		[Register ("setStylesStringsObNFCStep", "(Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;)V", "")]
		public unsafe void SetStylesStringsObNFCStep (global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.StylesStringsObNFCStep? value)
		{
			// Replaces the styles object on the Java side; null is passed through as a null Java
			// reference.
			const string __id = "setStylesStringsObNFCStep.(Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the passed wrapper alive until the Java setter has finished with its
				// handle.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <since version="1.0.0" />
		/// <java-name>
		/// com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$Companion
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "Auto generated.")]
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$Companion", DoNotGenerateAcw = true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Class reference for the Kotlin companion class, looked up through the companion's
			/// own _members cache.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the companion's cache, so runtime lookups for this wrapper use the companion
			/// class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2213:Disposable fields should be disposed", Justification = "The readonly instance _members isn't holding onto Java peer instances.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Identifies the companion's Java class for the runtime, in the same way as in
			/// ObNFCStep.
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
			/// Wraps an existing companion object; internal, so only code in this assembly and the
			/// runtime create wrappers this way.
			/// </summary>
			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <java-name>
			/// &lt;init&gt;
			/// </java-name>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the runtime has already attached a Java object to this
				// wrapper.
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker is Kotlin's placeholder parameter that sets this synthetic
					// constructor apart from the others; a null marker reaches Java as null.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Holds the marker wrapper until the Java constructor has returned.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Cache for the companion class, keyed by its outer$inner JNI name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$Companion", typeof (Companion));
		}

		/// <summary>
		/// <para>Parcelable data of the step: step type, document number, date of birth, date of expiry and the texts of its screens.</para>
		/// </summary>
		/// <since version="1.0.0" />
		/// <java-name>
		/// com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "Auto generated.")]
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject", DoNotGenerateAcw = true)]
		public sealed class NFCStepDataObject : global::Java.Lang.Object, global::Android.OS.IParcelable {

			/// <summary>
			/// Android reads this static CREATOR object to rebuild NFCStepDataObject instances from
			/// a Parcel; each access reads the Java field again and returns a wrapper for it.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "Android pattern.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1716:Identifiers should not match keywords", Justification = "Android pattern.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "Android pattern.")]
			[global::Android.Runtime.Register ("CREATOR")]
			public static new global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.NFCStepDataObject.CREATOR? Creator {
				get {
					const string __id = "CREATOR.Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject$CREATOR;";
					// The field is found by its name and type signature joined by a dot; the value
					// comes back as a local reference that the next line takes over.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.NFCStepDataObject.CREATOR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class reference of the data object's Java class, read from its own cache.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies the data object's cache to the runtime, so member lookups use this nested
			/// class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2213:Disposable fields should be disposed", Justification = "The readonly instance _members isn't holding onto Java peer instances.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Identifies the data object's Java class for the runtime, matching ThresholdType
			/// below.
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
			/// Wraps an existing Java data object; no Java constructor runs.
			/// </summary>
			internal NFCStepDataObject (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <java-name>
			/// &lt;init&gt;
			/// </java-name>
			[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
			public unsafe NFCStepDataObject (global::Android.OS.Parcel parcel) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already attached to this wrapper.
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Builds the data object from a Parcel by passing the parcel's Java object to
					// the matching constructor; a null parcel is passed as null.
					__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
					SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
				} finally {
					// Keeps the parcel wrapper alive until the constructor has finished using it.
					global::System.GC.KeepAlive (parcel);
				}
			}

			/// <java-name>
			/// &lt;init&gt;
			/// </java-name>
			[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;)V", "")]
			public unsafe NFCStepDataObject (int stepTypeValue, string? documentNumber, string? dateOfBirth, string? dateOfExpiry, global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.StylesStringsObNFCStep? stylesStringsObNFCStep) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already attached, as in the other
				// constructors.
				if (Handle != global::System.IntPtr.Zero)
					return;

				// The three strings become Java local references, and a null argument is sent as
				// null; all three are released in the finally block.
				IntPtr native_documentNumber = global::Android.Runtime.JNIEnv.NewString (documentNumber);
				IntPtr native_dateOfBirth = global::Android.Runtime.JNIEnv.NewString (dateOfBirth);
				IntPtr native_dateOfExpiry = global::Android.Runtime.JNIEnv.NewString (dateOfExpiry);
				try {
					// Five arguments in Java parameter order: the step type goes in as a primitive
					// int with no reference to release, then the three strings, then the styles
					// object as its handle or null.
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (stepTypeValue);
					__args [1] = new JniArgumentValue (native_documentNumber);
					__args [2] = new JniArgumentValue (native_dateOfBirth);
					__args [3] = new JniArgumentValue (native_dateOfExpiry);
					__args [4] = new JniArgumentValue ((stylesStringsObNFCStep == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stylesStringsObNFCStep).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;)V", GetType (), __args);
					SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;)V", this, __args);
				} finally {
					// Only the string references created above are deleted; the styles handle
					// belongs to its wrapper and is kept alive instead.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_documentNumber);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dateOfBirth);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dateOfExpiry);
					global::System.GC.KeepAlive (stylesStringsObNFCStep);
				}
			}

			/// <summary>
			/// Read from the data object's own Java getter through a nonvirtual call; a new C#
			/// string comes back on each read.
			/// </summary>
			public unsafe string DateOfBirth {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.NFCStepDataObject']/method[@name='getDateOfBirth' and count(parameter)=0]"
				[Register ("getDateOfBirth", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getDateOfBirth.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same read path as DateOfBirth, here for the date of expiry.
			/// </summary>
			public unsafe string DateOfExpiry {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.NFCStepDataObject']/method[@name='getDateOfExpiry' and count(parameter)=0]"
				[Register ("getDateOfExpiry", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getDateOfExpiry.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same read path as DateOfBirth, here for the document number.
			/// </summary>
			public unsafe string DocumentNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.NFCStepDataObject']/method[@name='getDocumentNumber' and count(parameter)=0]"
				[Register ("getDocumentNumber", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getDocumentNumber.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Returned as a primitive Java int, so there is no reference to convert or release.
			/// </summary>
			public unsafe int StepTypeValue {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.NFCStepDataObject']/method[@name='getStepTypeValue' and count(parameter)=0]"
				[Register ("getStepTypeValue", "()I", "")]
				get  {
					const string __id = "getStepTypeValue.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
			}

			/// <summary>
			/// Returns the styles object held by the data object, wrapped as
			/// StylesStringsObNFCStep, or null if Java holds none.
			/// </summary>
			public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.StylesStringsObNFCStep StylesStringsObNFCStep {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.NFCStepDataObject']/method[@name='getStylesStringsObNFCStep' and count(parameter)=0]"
				[Register ("getStylesStringsObNFCStep", "()Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;", "")]
				get  {
					const string __id = "getStylesStringsObNFCStep.()Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.StylesStringsObNFCStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.NFCStepDataObject']/method[@name='describeContents' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Baseclass", "Java009:Don't hide implemented interface members with new", Justification = "Required to bind Java API members which are hidden in C#.")]
			[Register ("describeContents", "()I", "")]
			public unsafe int DescribeContents ()
			{
				// An abstract invoke dispatches through the object's actual Java class, which fits
				// a method declared by the Parcelable interface; the returned value comes straight
				// from Java.
				const string __id = "describeContents.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.NFCStepDataObject']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Baseclass", "Java009:Don't hide implemented interface members with new", Justification = "Required to bind Java API members which are hidden in C#.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "Android pattern.")]
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
			public unsafe void WriteToParcel (global::Android.OS.Parcel? parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
			{
				// Asks the Java object to write itself into the given Parcel;
				// CREATOR.CreateFromParcel is the matching read side.
				const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
					// ParcelableWriteFlags is sent as its int value, matching the int parameter in
					// the JNI signature.
					__args [1] = new JniArgumentValue ((int) flags);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps the parcel wrapper alive until the Java write has returned.
					global::System.GC.KeepAlive (parcel);
				}
			}

			/// <summary>
			/// Cache for the data object's Java class; every member of NFCStepDataObject looks up
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject", typeof (NFCStepDataObject));

			/// <java-name>
			/// com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject$CREATOR
			/// </java-name>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "Auto generated.")]
			[Register ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject$CREATOR", DoNotGenerateAcw = true)]
			public sealed class CREATOR : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {

				/// <summary>
				/// Class reference of the CREATOR class, read from its own cache.
				/// </summary>
				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2213:Disposable fields should be disposed", Justification = "The readonly instance _members isn't holding onto Java peer instances.")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					// Returns the CREATOR cache, so runtime lookups for this wrapper use the
					// CREATOR class.
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					// Identifies the CREATOR's Java class for the runtime, in the same way as the
					// enclosing types.
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing CREATOR object, such as the one the Creator property reads.
				/// </summary>
				internal CREATOR (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <java-name>
				/// &lt;init&gt;
				/// </java-name>
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe CREATOR (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when the runtime has already attached a Java object.
					if (Handle != global::System.IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null Kotlin marker is passed as a null Java reference.
						__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						var __o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
						SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
					} finally {
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.NFCStepDataObject.CREATOR']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
				[Register ("createFromParcel", "(Landroid/os/Parcel;)Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject;", "")]
				public unsafe global::Java.Lang.Object? CreateFromParcel (global::Android.OS.Parcel? parcel)
				{
					// Signature of createFromParcel with its Java return type NFCStepDataObject,
					// which differs from the managed return type.
					const string __id = "createFromParcel.(Landroid/os/Parcel;)Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject;";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
						// Dispatches through the CREATOR's actual Java class, as required for a
						// Parcelable.Creator interface method.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// The result is wrapped as Java.Lang.Object to fit IParcelableCreator, so
						// callers cast it to NFCStepDataObject; a null Java return gives null.
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::System.GC.KeepAlive (parcel);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.NFCStepDataObject.CREATOR']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("newArray", "(I)[Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject;", "")]
				public unsafe global::Java.Lang.Object?[]? NewArray (int size)
				{
					// Signature of newArray; Java returns a typed NFCStepDataObject array of the
					// requested size.
					const string __id = "newArray.(I)[Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject;";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The size is passed as a primitive int with no reference to manage.
					__args [0] = new JniArgumentValue (size);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// GetArray converts the returned Java array into a managed array whose
					// elements are wrapped as NFCStepDataObject, and releases the local reference;
					// a null Java array gives null.
					global::Java.Lang.Object?[]? __ret = (global::Java.Lang.Object?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.NFCStepDataObject));
					return __ret;
				}

				/// <summary>
				/// Cache for the data object's CREATOR class, keyed by its two-level nested JNI
				/// name.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$NFCStepDataObject$CREATOR", typeof (CREATOR));
			}
		}

		/// <summary>
		/// <para>Methods and parameter available to modify the styles and text for the different screens involved in the eMrtd NFC reading.</para>
		/// </summary>
		/// <since version="1.0.0" />
		/// <java-name>
		/// com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "Auto generated.")]
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep", DoNotGenerateAcw = true)]
		public sealed class StylesStringsObNFCStep : global::Java.Lang.Object, global::Android.OS.IParcelable {

			/// <summary>
			/// Static CREATOR that Android uses to rebuild StylesStringsObNFCStep instances from a
			/// Parcel; each access reads the Java field again.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "Android pattern.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1716:Identifiers should not match keywords", Justification = "Android pattern.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "Android pattern.")]
			[global::Android.Runtime.Register ("CREATOR")]
			public static new global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.StylesStringsObNFCStep.CREATOR? Creator {
				get {
					const string __id = "CREATOR.Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep$CREATOR;";
					// The field is found by name and type signature joined by a dot, and comes
					// back as a local reference taken over below.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.StylesStringsObNFCStep.CREATOR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class reference of the styles class, read from its own cache.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies the styles class cache to the runtime for member lookups.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2213:Disposable fields should be disposed", Justification = "The readonly instance _members isn't holding onto Java peer instances.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Identifies the styles class's Java class for the runtime, matching ThresholdType
			/// below.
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
			/// Wraps an existing Java styles object, such as one returned by a getter or by
			/// createFromParcel.
			/// </summary>
			internal StylesStringsObNFCStep (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <java-name>
			/// &lt;init&gt;
			/// </java-name>
			[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
			public unsafe StylesStringsObNFCStep (global::Android.OS.Parcel parcel) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already attached to this wrapper.
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the parcel's Java object to the matching constructor, or null for a
					// null parcel; KeepAlive below covers the call.
					__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
					SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (parcel);
				}
			}

			/// <java-name>
			/// &lt;init&gt;
			/// </java-name>
			[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
			public unsafe StylesStringsObNFCStep (string? nfcNotAvailableInstructionsDescription, string? nfcNotAvailableInstructionsDescription1, string? nfcNotAvailableInstructionsDescription2, string? settingsNfcInstructionsTitle, string? settingsNfcInstructionsDescription, string? settingsNfcInstructionsButton, string? verificationNfc) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Returns early for an already attached Java object, before any string references
				// are created.
				if (Handle != global::System.IntPtr.Zero)
					return;

				// Seven screen texts become Java local references, and a null argument reaches
				// Java as null; each is deleted in the finally block even if construction throws.
				IntPtr native_nfcNotAvailableInstructionsDescription = global::Android.Runtime.JNIEnv.NewString (nfcNotAvailableInstructionsDescription);
				IntPtr native_nfcNotAvailableInstructionsDescription1 = global::Android.Runtime.JNIEnv.NewString (nfcNotAvailableInstructionsDescription1);
				IntPtr native_nfcNotAvailableInstructionsDescription2 = global::Android.Runtime.JNIEnv.NewString (nfcNotAvailableInstructionsDescription2);
				IntPtr native_settingsNfcInstructionsTitle = global::Android.Runtime.JNIEnv.NewString (settingsNfcInstructionsTitle);
				IntPtr native_settingsNfcInstructionsDescription = global::Android.Runtime.JNIEnv.NewString (settingsNfcInstructionsDescription);
				IntPtr native_settingsNfcInstructionsButton = global::Android.Runtime.JNIEnv.NewString (settingsNfcInstructionsButton);
				IntPtr native_verificationNfc = global::Android.Runtime.JNIEnv.NewString (verificationNfc);
				try {
					// The order of the seven arguments must match the Java parameter order
					// exactly, since every parameter has the same String type and a swap would go
					// unnoticed by the compiler.
					JniArgumentValue* __args = stackalloc JniArgumentValue [7];
					__args [0] = new JniArgumentValue (native_nfcNotAvailableInstructionsDescription);
					__args [1] = new JniArgumentValue (native_nfcNotAvailableInstructionsDescription1);
					__args [2] = new JniArgumentValue (native_nfcNotAvailableInstructionsDescription2);
					__args [3] = new JniArgumentValue (native_settingsNfcInstructionsTitle);
					__args [4] = new JniArgumentValue (native_settingsNfcInstructionsDescription);
					__args [5] = new JniArgumentValue (native_settingsNfcInstructionsButton);
					__args [6] = new JniArgumentValue (native_verificationNfc);
					var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
					SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
				} finally {
					// Every local reference created above is released; none of them is owned by a
					// managed wrapper.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nfcNotAvailableInstructionsDescription);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nfcNotAvailableInstructionsDescription1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nfcNotAvailableInstructionsDescription2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_settingsNfcInstructionsTitle);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_settingsNfcInstructionsDescription);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_settingsNfcInstructionsButton);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_verificationNfc);
				}
			}

			/// <summary>
			/// Each text getter below calls its own Java getter nonvirtually and returns a new C#
			/// string, or null if Java holds none.
			/// </summary>
			public unsafe string NfcNotAvailableInstructionsDescription {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep']/method[@name='getNfcNotAvailableInstructionsDescription' and count(parameter)=0]"
				[Register ("getNfcNotAvailableInstructionsDescription", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getNfcNotAvailableInstructionsDescription.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same read path as NfcNotAvailableInstructionsDescription, through the getter whose
			/// name ends in 1.
			/// </summary>
			public unsafe string NfcNotAvailableInstructionsDescription1 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep']/method[@name='getNfcNotAvailableInstructionsDescription1' and count(parameter)=0]"
				[Register ("getNfcNotAvailableInstructionsDescription1", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getNfcNotAvailableInstructionsDescription1.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same read path as NfcNotAvailableInstructionsDescription, through the getter whose
			/// name ends in 2.
			/// </summary>
			public unsafe string NfcNotAvailableInstructionsDescription2 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep']/method[@name='getNfcNotAvailableInstructionsDescription2' and count(parameter)=0]"
				[Register ("getNfcNotAvailableInstructionsDescription2", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getNfcNotAvailableInstructionsDescription2.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the settings button text from the Java getter; the order of these properties
			/// differs from the constructor's parameter order.
			/// </summary>
			public unsafe string SettingsNfcInstructionsButton {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep']/method[@name='getSettingsNfcInstructionsButton' and count(parameter)=0]"
				[Register ("getSettingsNfcInstructionsButton", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getSettingsNfcInstructionsButton.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the settings description text from its own Java getter.
			/// </summary>
			public unsafe string SettingsNfcInstructionsDescription {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep']/method[@name='getSettingsNfcInstructionsDescription' and count(parameter)=0]"
				[Register ("getSettingsNfcInstructionsDescription", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getSettingsNfcInstructionsDescription.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the settings title text from its own Java getter.
			/// </summary>
			public unsafe string SettingsNfcInstructionsTitle {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep']/method[@name='getSettingsNfcInstructionsTitle' and count(parameter)=0]"
				[Register ("getSettingsNfcInstructionsTitle", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getSettingsNfcInstructionsTitle.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the verification text, the constructor's last argument, from its Java getter.
			/// </summary>
			public unsafe string VerificationNfc {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep']/method[@name='getVerificationNfc' and count(parameter)=0]"
				[Register ("getVerificationNfc", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getVerificationNfc.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep']/method[@name='describeContents' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Baseclass", "Java009:Don't hide implemented interface members with new", Justification = "Required to bind Java API members which are hidden in C#.")]
			[Register ("describeContents", "()I", "")]
			public unsafe int DescribeContents ()
			{
				// Dispatches through the object's actual Java class, as a Parcelable interface
				// method requires.
				const string __id = "describeContents.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Baseclass", "Java009:Don't hide implemented interface members with new", Justification = "Required to bind Java API members which are hidden in C#.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "Android pattern.")]
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
			public unsafe void WriteToParcel (global::Android.OS.Parcel? parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
			{
				// Writes this styles object into the given Parcel; the CREATOR below is the
				// matching read side.
				const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
					// Write flags are sent as their int value, matching the JNI signature.
					__args [1] = new JniArgumentValue ((int) flags);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps the parcel wrapper alive until the Java write returns.
					global::System.GC.KeepAlive (parcel);
				}
			}

			/// <summary>
			/// Cache for the styles Java class; every member of StylesStringsObNFCStep looks up
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep", typeof (StylesStringsObNFCStep));

			/// <java-name>
			/// com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep$CREATOR
			/// </java-name>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "Auto generated.")]
			[Register ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep$CREATOR", DoNotGenerateAcw = true)]
			public sealed class CREATOR : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {

				/// <summary>
				/// Class reference of the styles CREATOR class, read from its own cache.
				/// </summary>
				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2213:Disposable fields should be disposed", Justification = "The readonly instance _members isn't holding onto Java peer instances.")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					// Returns the styles CREATOR cache for runtime lookups.
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					// Identifies the styles CREATOR's Java class for the runtime.
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing styles CREATOR object, such as the one the Creator property
				/// returns.
				/// </summary>
				internal CREATOR (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <java-name>
				/// &lt;init&gt;
				/// </java-name>
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe CREATOR (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when the runtime has already attached a Java object.
					if (Handle != global::System.IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null Kotlin marker is passed through as a null Java reference.
						__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						var __o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
						SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
					} finally {
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep.CREATOR']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
				[Register ("createFromParcel", "(Landroid/os/Parcel;)Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;", "")]
				public unsafe global::Java.Lang.Object? CreateFromParcel (global::Android.OS.Parcel? parcel)
				{
					// Signature of createFromParcel with the Java return type
					// StylesStringsObNFCStep.
					const string __id = "createFromParcel.(Landroid/os/Parcel;)Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wrapped as Java.Lang.Object to fit IParcelableCreator, so callers cast
						// the result to StylesStringsObNFCStep; a null return gives null.
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::System.GC.KeepAlive (parcel);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.nfc']/class[@name='ObNFCStep.StylesStringsObNFCStep.CREATOR']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("newArray", "(I)[Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;", "")]
				public unsafe global::Java.Lang.Object?[]? NewArray (int size)
				{
					// Signature of newArray, which returns a typed StylesStringsObNFCStep array.
					const string __id = "newArray.(I)[Lcom/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep;";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (size);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Converts the returned Java array into a managed array with elements wrapped
					// as StylesStringsObNFCStep and releases the local reference; a null array
					// gives null.
					global::Java.Lang.Object?[]? __ret = (global::Java.Lang.Object?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Commons.Entity.Step.Nfc.ObNFCStep.StylesStringsObNFCStep));
					return __ret;
				}

				/// <summary>
				/// Cache for the styles CREATOR class, keyed by its two-level nested JNI name.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/nfc/ObNFCStep$StylesStringsObNFCStep$CREATOR", typeof (CREATOR));
			}
		}
	}
}
