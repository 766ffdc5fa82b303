/*
 * Lets .NET code and Java code use the Java step listener's nested View callback in both
 * directions. For calls from .NET into Java, IViewInvoker wraps a raw Java handle. Its constructor
 * checks that the object is a View and holds a global reference to the object's class. Each method
 * looks up its Java method ID on first use and calls it through JNI. For calls from Java into
 * .NET, the Register attributes on IView name static handler getters, which hand out cached
 * delegates. Java's calls arrive in the n_ methods, which wrap the raw handles as managed objects
 * and forward them to the managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Step
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/interface[@name='ObStepListener']"
	[Register ("com/melnodex/onboarding/commons/entity/step/ObStepListener", "", "Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListenerInvoker")]
	public interface IObStepListener : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// Managed wrapper for a Java object that implements View but has no managed class of its
		/// own; DoNotGenerateAcw stops a Java callable wrapper from being produced for this type.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/ObStepListener$View", DoNotGenerateAcw=true)]
		internal class IViewInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener.IView {

			/// <summary>
			/// Shared by all instances, this resolves the Java type by its JNI name; java_class_ref
			/// and ThresholdType both come from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/ObStepListener$View", typeof (IViewInvoker));

			/// <summary>
			/// This is the declared interface class and is used only by Validate; class_ref, by
			/// contrast, is the runtime class of the wrapped object.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The base class gets the wrapped object's own runtime class here, not the interface
			/// class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference created in the constructor and valid until Dispose, which sets it
			/// back to zero; every method-ID lookup depends on it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the inherited GetObject so the result is typed as IView; transfer decides
			/// whether the wrapper takes ownership of the handle.
			/// </summary>
			public static new IView? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IView> (handle, transfer);
			}

			/// <summary>
			/// Called inside the base-constructor argument, so a handle of the wrong type throws
			/// before any wrapper takes ownership of it; for example, a handle to a
			/// java.lang.String gives a message naming java.lang.String.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (@"Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + @"' to type 'com.melnodex.onboarding.commons.entity.step.ObStepListener.View'.");
				return handle;
			}

			/// <summary>
			/// The class reference is released and zeroed before the base releases the instance
			/// handle, and a second Dispose skips DeleteGlobalRef because the field is already
			/// zero.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid in the current JNI
				// frame, so it is promoted to a global reference for later calls and the local one
				// is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			/// <summary>
			/// Delegate cache for the onStepError callback, filled on first request and reused
			/// after that.
			/// </summary>
			static Delegate? cb_onStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_;
			#pragma warning disable 0169
			/// <summary>
			/// This getter is named in IView's Register attribute and supplies the native entry
			/// point when a managed IView implementation is registered with Java; the
			/// _JniMarshal_PPL_V cast fixes the shape as env, this, one object argument and a void
			/// return.
			/// </summary>
			static Delegate GetOnStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_Handler ()
			{
				if (cb_onStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ == null)
					cb_onStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_);
				return cb_onStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_;
			}

			/// <summary>
			/// Entry point when Java calls onStepError. Both handles belong to the JNI caller,
			/// hence DoNotTransfer. The target is asserted non-null, while error stays null when
			/// Java passed null.
			/// </summary>
			static void n_OnStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
			{
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener.IView __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError? error = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError> (native_error, JniHandleOwnership.DoNotTransfer);
				__this.OnStepError (error);
			}
			#pragma warning restore 0169

			/// <summary>
			/// Java method ID, looked up on the first call against class_ref and cached per
			/// instance.
			/// </summary>
			IntPtr id_onStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_;
			public unsafe void OnStepError (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError? error)
			{
				if (id_onStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ == IntPtr.Zero)
					id_onStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ = JNIEnv.GetMethodID (class_ref, "onStepError", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResultError;)V");
				// A null error is passed as IntPtr.Zero, which Java receives as null; otherwise
				// the peer's existing handle is passed without a new reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_, __args);
			}

			/// <summary>
			/// Delegate cache for the four-argument onStepFinishStep callback, built the same way
			/// as the onStepError one.
			/// </summary>
			static Delegate? cb_onStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_;
			#pragma warning disable 0169
			/// <summary>
			/// The _JniMarshal_PPLLLL_V cast gives env, this, four object arguments and a void
			/// return, matching the Java signature in the attribute.
			/// </summary>
			static Delegate GetOnStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_Handler ()
			{
				if (cb_onStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ == null)
					cb_onStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_OnStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_);
				return cb_onStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java's generic parameter T is erased to java.lang.Object in the signature, so
			/// evidence arrives as a plain Java.Lang.Object and callers must cast it themselves.
			/// </summary>
			static void n_OnStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result, IntPtr native_p1, IntPtr native_step, IntPtr native_evidence)
			{
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener.IView __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? result = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult> (native_result, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? step = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (native_step, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object? evidence = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_evidence, JniHandleOwnership.DoNotTransfer);
				__this.OnStepFinishStep (result, p1, step, evidence);
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for onStepFinishStep, resolved lazily the same way as the
			/// onStepError ID.
			/// </summary>
			IntPtr id_onStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_;
			public unsafe void OnStepFinishStep (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? result, global::Java.Lang.Boolean? p1, global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? step, global::Java.Lang.Object? evidence)
			{
				if (id_onStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ == IntPtr.Zero)
					id_onStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onStepFinishStep", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V");
				// Unlike the other three arguments, evidence goes through ToLocalJniHandle, which
				// yields a fresh local reference, or zero for null, that this method owns.
				IntPtr native_evidence = JNIEnv.ToLocalJniHandle (evidence);
				JValue* __args = stackalloc JValue [4];
				// The result, p1 and step arguments reuse their peers' handles directly, each
				// becoming Java null when the managed value is null.
				__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (step == null ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
				__args [3] = new JValue (native_evidence);
				JNIEnv.CallVoidMethod  (Handle, id_onStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_, __args);
				// Frees the local reference made for evidence once the Java method has returned.
				JNIEnv.DeleteLocalRef (native_evidence);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/interface[@name='ObStepListener']/interface[@name='View']"
		[Register ("com/melnodex/onboarding/commons/entity/step/ObStepListener$View", "", "Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener/IViewInvoker")]
		public interface IView : IJavaObject, IDisposable, IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/interface[@name='ObStepListener']/interface[@name='View']/method[@name='onStepError' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStepResultError']]"
			[Register ("onStepError", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResultError;)V", "GetOnStepError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_Handler:Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener/IViewInvoker, OnBoardingSDK")]
			unsafe void OnStepError (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError? error);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/interface[@name='ObStepListener']/interface[@name='View']/method[@name='onStepFinishStep' and count(parameter)=4 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStepResult'] and parameter[2][@type='java.lang.Boolean'] and parameter[3][@type='com.melnodex.onboarding.commons.entity.step.ObStep.ObStepType'] and parameter[4][@type='T']]"
			[Register ("onStepFinishStep", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V", "GetOnStepFinishStep_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_Handler:Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener/IViewInvoker, OnBoardingSDK")]
			[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
			unsafe void OnStepFinishStep (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? result, global::Java.Lang.Boolean? p1, global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? step, global::Java.Lang.Object? evidence);
		}
	}
}
