/*
 * Wraps the outer Java step listener interface for .NET. IObStepListenerInvoker follows the same
 * pattern as the nested View invoker: it validates the handle against the interface class before
 * base construction and holds a global reference to the object's runtime class until Dispose. The
 * outer interface declares no methods, so the invoker has no call paths of its own.
 * IObStepListenerImplementor creates a Java object of the mono-prefixed class in two steps.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Step
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step']/interface[@name='ObStepListener']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/ObStepListener", DoNotGenerateAcw=true)]
	internal class IObStepListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener {

		/// <summary>
		/// Resolves the interface's Java type once for all instances; java_class_ref for Validate
		/// and ThresholdType both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/ObStepListener", typeof (IObStepListenerInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Global reference to the wrapped object's class, released and zeroed in Dispose so that
		/// repeated disposal frees it only once.
		/// </summary>
		IntPtr class_ref;

		public static new IObStepListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IObStepListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a mismatched object throws
		/// InvalidCastException naming its real Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (@"Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + @"' to type 'com.melnodex.onboarding.commons.entity.step.ObStepListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference is promoted to a global one and then deleted, keeping the JNI
		/// local reference table from growing.
		/// </summary>
		public IObStepListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}

	[global::Android.Runtime.Register ("mono/com/melnodex/onboarding/commons/entity/step/ObStepListenerImplementor")]
	internal sealed class IObStepListenerImplementor : global::Java.Lang.Object, IObStepListener {
		/// <summary>
		/// StartCreateInstance allocates the Java object and the base takes over its local
		/// reference; FinishCreateInstance then runs the no-argument Java constructor once the
		/// managed peer exists.
		/// </summary>
		public IObStepListenerImplementor ()
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/onboarding/commons/entity/step/ObStepListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
		}

		/// <summary>
		/// Returns true for every value, including null, because the class has no fields to check.
		/// </summary>
		internal static bool __IsEmpty (IObStepListenerImplementor value)
		{
			return true;
		}
	}

}
