/*
 * Binds a Java onboarding step class and its nested enum so that C# can use them and subclass the
 * step. ObStep is the abstract managed view of the Java step. Each Java method is reached through
 * the shared _members table, using a string ID that joins the JNI name and signature. The n_*
 * callbacks carry calls from Java back into managed overrides, and the Register attributes name
 * the handler getter that supplies each callback. ObStepType wraps the Java enum, and its
 * Companion wraps the Kotlin lookup helpers. ObStepInvoker is the concrete wrapper that the
 * runtime uses when a Java-side ObStep instance reaches C# with no managed subclass behind it.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Melnodex.Onboarding.Commons.Entity.Step {
	/// <summary>
	/// DoNotGenerateAcw=true maps this type to the existing Java class named in the attribute and
	/// stops the build from creating a separate Java callable wrapper for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/ObStep", DoNotGenerateAcw=true)]
	public abstract class ObStep : global::Java.Lang.Object {
		/// <summary>
		/// Holds the delegate for Java-to-managed calls of execute. It stays null until the handler
		/// getter first runs, and is reused after that.
		/// </summary>
		static Delegate? cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Execute names this getter, and the runtime looks it up by that
		/// name when a managed subclass overrides Execute. The delegate is made on the first call
		/// and cached, so later registrations get the same instance.
		/// </summary>
		static Delegate GetExecute_Lcom_melnodex_onboarding_ObBaseActivity_Handler ()
		{
			if (cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_ == null)
				cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Execute_Lcom_melnodex_onboarding_ObBaseActivity_);
			return cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_;
		}

		/// <summary>
		/// Entry point for Java calling execute on an object whose implementation is managed. It
		/// finds the managed peers for the receiver and the argument and then dispatches virtually,
		/// so the subclass's Execute override runs.
		/// </summary>
		static void n_Execute_Lcom_melnodex_onboarding_ObBaseActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baseActivity)
		{
			// DoNotTransfer is used because the JNI caller still owns these references and the
			// managed side must not release them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var baseActivity = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.ObBaseActivity> (native_baseActivity, JniHandleOwnership.DoNotTransfer)!;
			__this.Execute (baseActivity);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls of getObStepType that should reach a managed override. It
		/// is created lazily, like the execute delegate.
		/// </summary>
		static Delegate? cb_getObStepType;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on GetObStepType, so a managed override of that virtual
		/// method can be called from Java.
		/// </summary>
		static Delegate GetGetObStepTypeHandler ()
		{
			if (cb_getObStepType == null)
				cb_getObStepType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetObStepType);
			return cb_getObStepType;
		}

		/// <summary>
		/// Returns a new JNI local reference to the managed result. Java then owns that reference
		/// when the native call returns.
		/// </summary>
		static IntPtr n_GetObStepType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetObStepType ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setObStepType callback. It stays null until the getter below
		/// first builds it.
		/// </summary>
		static Delegate? cb_setObStepType_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetObStepType, so Java calls can reach a managed
		/// override of that setter.
		/// </summary>
		static Delegate GetSetObStepType_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Handler ()
		{
			if (cb_setObStepType_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ == null)
				cb_setObStepType_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetObStepType_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_);
			return cb_setObStepType_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
		}

		/// <summary>
		/// Wraps the receiver and the enum argument without taking over their references, then
		/// calls the possibly overridden SetObStepType.
		/// </summary>
		static void n_SetObStepType_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.SetObStepType (value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Peer member table for the Java class. It resolves and caches method and field IDs from
		/// the __id strings and holds the Java class reference that class_ref and ThresholdClass
		/// return.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/ObStep", typeof (ObStep));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so inherited operations use
		/// the right Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type mark
		/// this binding's level. The runtime uses them when it chooses how to dispatch calls on
		/// subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer argument
		/// says whether this wrapper takes over the given reference.
		/// </summary>
		protected ObStep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java instance for a managed object. The base is first called with a zero
		/// handle so that the Java object is built here rather than wrapped.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ObStep () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the peer was already attached, for example during activation
			// from Java. Creating a second Java object would then break the one-to-one link, so
			// the constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// StartCreateInstance uses the runtime type rather than ObStep. A managed subclass
			// therefore gets an instance of its own Java class, which routes execute back through
			// the callbacks.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is attached before FinishCreateInstance runs the Java constructor. Any
			// callback made during that constructor can then resolve this same managed peer.
			// TransferLocalRef lets the wrapper take over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Managed subclasses implement this method, and Java reaches their implementation through
		/// n_Execute. Instances that come from Java are called through ObStepInvoker.Execute, which
		/// forwards to the Java implementation.
		/// </summary>
		[Register ("execute", "(Lcom/melnodex/onboarding/ObBaseActivity;)V", "GetExecute_Lcom_melnodex_onboarding_ObBaseActivity_Handler")]
		public abstract void Execute (global::Com.Melnodex.Onboarding.ObBaseActivity? baseActivity);

		public unsafe global::Com.Melnodex.Onboarding.Instructions.StartUpHolder.RowItem RowItem {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep']/method[@name='getRowItem' and count(parameter)=0]"
			[Register ("getRowItem", "()Lcom/melnodex/onboarding/instructions/StartUpHolder$RowItem;", "")]
			get  {
				// The getter uses a nonvirtual call, so it always runs ObStep's own Java
				// getRowItem even if a Java subclass overrides that method.
				const string __id = "getRowItem.()Lcom/melnodex/onboarding/instructions/StartUpHolder$RowItem;";
				// TransferLocalRef lets the returned wrapper own the local reference that the call
				// produced, so the reference is not leaked.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.StartUpHolder.RowItem> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep']/method[@name='setRowItem' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.instructions.StartUpHolder.RowItem']]"
			[Register ("setRowItem", "(Lcom/melnodex/onboarding/instructions/StartUpHolder$RowItem;)V", "")]
			set  {
				// The setter also uses a nonvirtual call. A null value is passed to Java as a zero
				// handle, which Java receives as null.
				const string __id = "setRowItem.(Lcom/melnodex/onboarding/instructions/StartUpHolder$RowItem;)V";
				try {
					// One stack-allocated slot holds the single argument. It lives only for this
					// call, so no heap allocation or cleanup is needed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed value reachable until the Java call returns, so its peer
					// and handle cannot be collected while Java is still using them.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep']/method[@name='getObStepType' and count(parameter)=0]"
		[Register ("getObStepType", "()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", "GetGetObStepTypeHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? GetObStepType ()
		{
			// Virtual invocation respects Java overrides, and the Register connector lets a
			// managed override run instead. A C# call and a Java call therefore reach the same
			// implementation.
			const string __id = "getObStepType.()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep']/method[@name='setObStepType' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStep.ObStepType']]"
		[Register ("setObStepType", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "GetSetObStepType_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Handler")]
		public virtual unsafe void SetObStepType (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? value)
		{
			// Mirrors GetObStepType with a virtual void call. A null argument becomes a zero
			// handle, and KeepAlive protects the argument until Java returns.
			const string __id = "setObStepType.(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Managed view of the Java enum nested in ObStep. The sealed class has only an internal
		/// constructor, so instances come only from wrapping the constants that Java supplies.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/ObStep$ObStepType", DoNotGenerateAcw=true)]
		public sealed class ObStepType : global::Java.Lang.Enum {

			/// <summary>
			/// This nested class has its own member table, which hides the outer _members. Every
			/// lookup below therefore resolves against the enum's Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/ObStep$ObStepType", typeof (ObStepType));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='CERTIFICATE']"
			[Register ("CERTIFICATE")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? Certificate {
				// Each constant property reads the Java static field again on every access. The
				// __id joins the field name with its type descriptor, GetObjectValue returns a
				// local reference, and GetObject wraps it and takes ownership.
				get {
					const string __id = "CERTIFICATE.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='END_INSTRUCTIONS']"
			[Register ("END_INSTRUCTIONS")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? EndInstructions {
				get {
					const string __id = "END_INSTRUCTIONS.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='ERROR']"
			[Register ("ERROR")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? Error {
				get {
					const string __id = "ERROR.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='ID_BACK']"
			[Register ("ID_BACK")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? IdBack {
				get {
					// The constants fall into capture steps (ID_BACK, ID_FRONT, MRZ, NFC,
					// PASSPORT, SELFIE, VIDEO_SELFIE), their matching *_INSTRUCTIONS steps, and
					// flow steps such as INITIAL_INSTRUCTIONS, END_INSTRUCTIONS, ERROR, RETRY,
					// MANUAL and CERTIFICATE.
					const string __id = "ID_BACK.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='ID_BACK_INSTRUCTIONS']"
			[Register ("ID_BACK_INSTRUCTIONS")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? IdBackInstructions {
				get {
					const string __id = "ID_BACK_INSTRUCTIONS.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='ID_FRONT']"
			[Register ("ID_FRONT")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? IdFront {
				get {
					const string __id = "ID_FRONT.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='ID_FRONT_INSTRUCTIONS']"
			[Register ("ID_FRONT_INSTRUCTIONS")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? IdFrontInstructions {
				get {
					const string __id = "ID_FRONT_INSTRUCTIONS.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='ID_MRZ_INSTRUCTIONS']"
			[Register ("ID_MRZ_INSTRUCTIONS")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? IdMrzInstructions {
				get {
					const string __id = "ID_MRZ_INSTRUCTIONS.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='INITIAL_INSTRUCTIONS']"
			[Register ("INITIAL_INSTRUCTIONS")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? InitialInstructions {
				get {
					const string __id = "INITIAL_INSTRUCTIONS.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='MANUAL']"
			[Register ("MANUAL")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? Manual {
				get {
					const string __id = "MANUAL.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='MRZ']"
			[Register ("MRZ")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? Mrz {
				get {
					const string __id = "MRZ.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='NFC']"
			[Register ("NFC")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? Nfc {
				get {
					const string __id = "NFC.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='PASSPORT']"
			[Register ("PASSPORT")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? Passport {
				get {
					const string __id = "PASSPORT.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='PASSPORT_INSTRUCTIONS']"
			[Register ("PASSPORT_INSTRUCTIONS")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? PassportInstructions {
				get {
					const string __id = "PASSPORT_INSTRUCTIONS.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='PASSPORT_MRZ_INSTRUCTIONS']"
			[Register ("PASSPORT_MRZ_INSTRUCTIONS")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? PassportMrzInstructions {
				get {
					const string __id = "PASSPORT_MRZ_INSTRUCTIONS.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='RETRY']"
			[Register ("RETRY")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? Retry {
				get {
					const string __id = "RETRY.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='SELFIE']"
			[Register ("SELFIE")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? Selfie {
				get {
					const string __id = "SELFIE.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='SELFIE_INSTRUCTIONS']"
			[Register ("SELFIE_INSTRUCTIONS")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? SelfieInstructions {
				get {
					const string __id = "SELFIE_INSTRUCTIONS.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='VIDEOSELFIE_INSTRUCTIONS']"
			[Register ("VIDEOSELFIE_INSTRUCTIONS")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? VideoselfieInstructions {
				get {
					// The Java name here is VIDEOSELFIE_INSTRUCTIONS, with no underscore inside
					// VIDEOSELFIE, while the capture constant below is VIDEO_SELFIE. String
					// lookups such as ValueOf must use these exact spellings.
					const string __id = "VIDEOSELFIE_INSTRUCTIONS.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/field[@name='VIDEO_SELFIE']"
			[Register ("VIDEO_SELFIE")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? VideoSelfie {
				get {
					const string __id = "VIDEO_SELFIE.Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Raw handle of the enum's Java class, taken from the enum's own member table rather
			/// than ObStep's.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used only when wrapping existing Java enum constants. Java enums cannot be created
			/// by callers, so no public constructor is offered.
			/// </summary>
			internal ObStepType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe string StepName {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/method[@name='getStepName' and count(parameter)=0]"
				[Register ("getStepName", "()Ljava/lang/String;", "")]
				get  {
					// A nonvirtual call to getStepName. GetString turns the returned Java string
					// into a .NET string and releases the local reference, and the ! marks the
					// result as non-null.
					const string __id = "getStepName.()Ljava/lang/String;";
					return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get  {
					// Returns the Java int directly. There is no object reference to wrap or
					// release, so no ownership handling is needed. Companion.GetFromValue takes
					// this kind of int back to a constant.
					const string __id = "getValue.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", "")]
			public static unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? ValueOf (string? p0)
			{
				// Creates a Java string local reference for the name. The finally block deletes it
				// whether the call returns or throws.
				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					// This is the standard Java enum valueOf, which matches the exact constant
					// name. For example, "MRZ" returns Mrz, and an unknown name makes Java throw
					// IllegalArgumentException, which surfaces in managed code.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", "")]
			public static unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType?[]? Values ()
			{
				// Java's values() returns a new array of the constants in declaration order.
				// GetArray copies it into a managed array of wrappers and takes over the array's
				// local reference.
				const string __id = "values.()[Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType));
			}

			/// <summary>
			/// Wraps the Kotlin companion object of the Java enum. Its lookups are instance
			/// methods, so they must be called on a Companion instance rather than statically.
			/// </summary>
			[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/ObStep$ObStepType$Companion", DoNotGenerateAcw=true)]
			public sealed class Companion : global::Java.Lang.Object {

				/// <summary>
				/// The Companion's own member table, bound to the nested Companion Java class,
				/// which hides the enclosing enum's table.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/ObStep$ObStepType$Companion", typeof (Companion));
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java companion instance under the given reference ownership.
				/// </summary>
				internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// The single parameter matches Kotlin's synthetic constructor marker. As in
				/// ObStep's constructor, the early return skips creation when a handle is already
				/// attached.
				/// </summary>
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
						return;

					const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null marker is passed as a zero handle, which Java receives as null.
						__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps the marker's peer alive until the Java constructor has finished
						// with its handle.
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType.Companion']/method[@name='getFromName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("getFromName", "(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", "")]
				public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? GetFromName (string? stepName)
				{
					// The name is handed to Kotlin's getFromName as a new Java string. The result
					// is wrapped as returned and may be null by its declared type. The finally
					// block frees the string reference even if the call throws.
					var native_stepName = JNIEnv.NewString (stepName);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_stepName);
						const string __id = "getFromName.(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (native_stepName);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep.ObStepType.Companion']/method[@name='getFromValue' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("getFromValue", "(I)Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", "")]
				public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? GetFromValue (int value)
				{
					// An int is passed by value in the argument slot, so there is no Java
					// reference to free and no try/finally is needed.
					const string __id = "getFromValue.(I)Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

			}
		}
	}

	/// <summary>
	/// Concrete wrapper that the runtime can create when a Java ObStep instance reaches C# and the
	/// abstract ObStep cannot be instantiated directly. It uses the same Java class name as ObStep.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/ObStep", DoNotGenerateAcw=true)]
	internal class ObStepInvoker : ObStep {

		/// <summary>
		/// Returns the invoker's own member table, which is declared at the end of the class and
		/// bound to typeof(ObStepInvoker), rather than ObStep's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime with the handle of the Java object being wrapped. The transfer
		/// argument says who owns that reference.
		/// </summary>
		public ObStepInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/class[@name='ObStep']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.ObBaseActivity']]"
		[Register ("execute", "(Lcom/melnodex/onboarding/ObBaseActivity;)V", "GetExecute_Lcom_melnodex_onboarding_ObBaseActivity_Handler")]
		public override unsafe void Execute (global::Com.Melnodex.Onboarding.ObBaseActivity? baseActivity)
		{
			// Execute is abstract on the managed side, so this override forwards to Java, where
			// the object's real class supplies the implementation.
			const string __id = "execute.(Lcom/melnodex/onboarding/ObBaseActivity;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (baseActivity == null ? IntPtr.Zero : ((global::Java.Lang.Object) baseActivity).Handle);
				// InvokeAbstractVoidMethod uses virtual dispatch on the Java object, which reaches
				// whatever subclass implements execute.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the activity's managed peer alive until the Java call has returned.
				global::System.GC.KeepAlive (baseActivity);
			}
		}

		/// <summary>
		/// Registers the same Java class again under the invoker's managed type, so lookups through
		/// ObStepInvoker report it as the peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/ObStep", typeof (ObStepInvoker));
	}
}
