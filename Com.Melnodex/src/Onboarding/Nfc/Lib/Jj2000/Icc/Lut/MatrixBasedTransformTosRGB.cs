/*
 * Wraps a Java transform that maps arrays of image data blocks, in float and int forms, using a
 * profile and two per-component int arrays. Calls run in both directions. Managed Apply copies
 * block arrays into Java arrays, invokes the Java method, then copies the arrays back. The n_Apply
 * thunks do the reverse when Java calls apply on an object whose managed subclass overrides it.
 * Each thunk's delegate is built on first request and cached in a static field. One static member
 * table supplies class and method lookups to every member.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/MatrixBasedTransformTosRGB", DoNotGenerateAcw = true)]
	public class MatrixBasedTransformTosRGB : Java.Lang.Object
	{
		/// <summary>
		/// Cached callback for the float overload; it stays null until its handler getter first
		/// runs.
		/// </summary>
		static Delegate cb_apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_;
		/// <summary>
		/// The matching cache for the int overload, filled on first request in the same way.
		/// </summary>
		static Delegate cb_apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_;

		internal static nint class_ref { get => _members.JniPeerType.PeerReference.Handle; }

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers { get => _members; }

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override nint ThresholdClass { get => _members.JniPeerType.PeerReference.Handle; }

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType { get => _members.ManagedPeerType; }

		/// <summary>
		/// Adopts an existing Java reference without running the Java constructor.
		/// </summary>
		protected MatrixBasedTransformTosRGB (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile;[I[I)V", "")]
		public unsafe MatrixBasedTransformTosRGB (RestrictedICCProfile ricc, int[] dwMaxValue, int[] dwShiftValue) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Signature of a profile followed by two int arrays, in the order they are packed
			// below.
			const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile;[I[I)V";

			// An attached handle means the Java object already exists, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Both managed int arrays are copied into new Java arrays, because the Java
			// constructor cannot read managed memory.
			nint native_dwMaxValue = JNIEnv.NewArray (dwMaxValue);
			nint native_dwShiftValue = JNIEnv.NewArray (dwShiftValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (ricc == null ? IntPtr.Zero : ricc.Handle);
				__args [1] = new JniArgumentValue (native_dwMaxValue);
				__args [2] = new JniArgumentValue (native_dwShiftValue);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Java may have written into its copies, so values flow back into the caller's
				// arrays and the local references are freed. A null managed array skips this.
				if (dwMaxValue != null) {
					JNIEnv.CopyArray (native_dwMaxValue, dwMaxValue);
					JNIEnv.DeleteLocalRef (native_dwMaxValue);
				}
				if (dwShiftValue != null) {
					JNIEnv.CopyArray (native_dwShiftValue, dwShiftValue);
					JNIEnv.DeleteLocalRef (native_dwShiftValue);
				}
				// The three inputs stay reachable until here, since Java received only raw
				// handles.
				GC.KeepAlive (ricc);
				GC.KeepAlive (dwMaxValue);
				GC.KeepAlive (dwShiftValue);
			}
		}

		/// <summary>
		/// Returns the float-overload callback, creating it on the first call. Apply's Register
		/// attribute names this getter, so the runtime can connect a managed override to the Java
		/// method.
		/// </summary>
		static Delegate GetApply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Handler ()
		{
			// Creation happens only while the field is null; later requests reuse the cached
			// delegate.
			if (cb_apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_ == null)
				cb_apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_Apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_));
			return cb_apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_;
		}

		/// <summary>
		/// Entry point when Java calls apply: it finds the managed peer for the Java object and
		/// reads both Java arrays into managed arrays without taking their references. It then
		/// calls the virtual Apply, so a managed override runs.
		/// </summary>
		static void n_Apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_ (nint jnienv, nint native__this, nint native_inb, nint native_outb)
		{
			var __this = Java.Lang.Object.GetObject<MatrixBasedTransformTosRGB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var inb = (DataBlkFloat[]) JNIEnv.GetArray (native_inb, JniHandleOwnership.DoNotTransfer, typeof (DataBlkFloat));
			var outb = (DataBlkFloat[]) JNIEnv.GetArray (native_outb, JniHandleOwnership.DoNotTransfer, typeof (DataBlkFloat));
			__this.Apply (inb, outb);
			// Each non-null array is written back to its Java array, so element changes made in
			// managed code reach the Java caller.
			if (inb != null)
				JNIEnv.CopyArray<DataBlkFloat> (inb, native_inb);
			if (outb != null)
				JNIEnv.CopyArray<DataBlkFloat> (outb, native_outb);
		}

		/// <summary>
		/// Maps this method to the Java name, its signature and the handler getter used for
		/// overrides.
		/// </summary>
		[Register ("apply", "([Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;)V", "GetApply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Handler")]
		public virtual unsafe void Apply (DataBlkFloat[] inb, DataBlkFloat[] outb)
		{
			const string __id = "apply.([Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;)V";
			// Each managed array becomes a Java array of the same length. For example, a
			// three-block outb gives a three-element Java array that Java fills. CopyArray then
			// writes the three elements back into outb.
			nint native_inb = JNIEnv.NewArray<DataBlkFloat> (inb);
			nint native_outb = JNIEnv.NewArray<DataBlkFloat> (outb);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_inb);
				__args [1] = new JniArgumentValue (native_outb);
				// Virtual dispatch on the Java side, so a Java subclass's apply is the one that
				// runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both arrays are copied back, inb included, because Java may have changed either
				// one. The release runs only for non-null managed arrays.
				if (inb != null) {
					JNIEnv.CopyArray<DataBlkFloat> (native_inb, inb);
					JNIEnv.DeleteLocalRef (native_inb);
				}
				if (outb != null) {
					JNIEnv.CopyArray<DataBlkFloat> (native_outb, outb);
					JNIEnv.DeleteLocalRef (native_outb);
				}
				// Keeps both arrays reachable until the copy-back and release are done.
				GC.KeepAlive (inb);
				GC.KeepAlive (outb);
			}
		}

		/// <summary>
		/// Int-overload counterpart of the float handler getter, with its own cached delegate.
		/// </summary>
		static Delegate GetApply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Handler ()
		{
			if (cb_apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_ == null)
				cb_apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_Apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_));
			return cb_apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_;
		}

		/// <summary>
		/// Same flow as the float thunk, with DataBlkInt arrays.
		/// </summary>
		static void n_Apply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_ (nint jnienv, nint native__this, nint native_inb, nint native_outb)
		{
			var __this = Java.Lang.Object.GetObject<MatrixBasedTransformTosRGB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var inb = (DataBlkInt[]) JNIEnv.GetArray (native_inb, JniHandleOwnership.DoNotTransfer, typeof (DataBlkInt));
			var outb = (DataBlkInt[]) JNIEnv.GetArray (native_outb, JniHandleOwnership.DoNotTransfer, typeof (DataBlkInt));
			__this.Apply (inb, outb);
			// Pushes managed edits back into the Java arrays, skipping any null array.
			if (inb != null)
				JNIEnv.CopyArray<DataBlkInt> (inb, native_inb);
			if (outb != null)
				JNIEnv.CopyArray<DataBlkInt> (outb, native_outb);
		}

		[Register ("apply", "([Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;)V", "GetApply_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_arrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Handler")]
		public virtual unsafe void Apply (DataBlkInt[] inb, DataBlkInt[] outb)
		{
			const string __id = "apply.([Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;)V";
			// Builds Java arrays from the int-block arrays in the same way as the float overload.
			nint native_inb = JNIEnv.NewArray<DataBlkInt> (inb);
			nint native_outb = JNIEnv.NewArray<DataBlkInt> (outb);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_inb);
				__args [1] = new JniArgumentValue (native_outb);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies results back and frees the local references for each non-null array.
				if (inb != null) {
					JNIEnv.CopyArray<DataBlkInt> (native_inb, inb);
					JNIEnv.DeleteLocalRef (native_inb);
				}
				if (outb != null) {
					JNIEnv.CopyArray<DataBlkInt> (native_outb, outb);
					JNIEnv.DeleteLocalRef (native_outb);
				}
				GC.KeepAlive (inb);
				GC.KeepAlive (outb);
			}
		}

		/// <summary>
		/// Member table keyed by the Java class name; the handle and method lookups above all go
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/MatrixBasedTransformTosRGB", typeof (MatrixBasedTransformTosRGB));
	}
}
