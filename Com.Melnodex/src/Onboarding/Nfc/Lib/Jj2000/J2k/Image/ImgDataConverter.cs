/*
 * Exposes the Java ImgDataConverter to C# and lets Java call back into managed overrides. The
 * public constructors create the Java object, then bind this wrapper to it. GetCompData and
 * GetFixedPoint call into Java virtually, and GetInternCompData calls non-virtually. The n_
 * callbacks carry Java calls back to whatever override the managed object has. Their delegates are
 * built on first request by the handler methods named in the Register attributes, then cached in
 * static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgDataConverter", DoNotGenerateAcw=true)]
	public class ImgDataConverter : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc {

		/// <summary>
		/// Holds the JNI class name and the managed type. Every method and constructor lookup below
		/// goes through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgDataConverter", typeof (ImgDataConverter));

		/// <summary>
		/// Raw handle of the Java class, read from the shared peer-members table.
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
		/// Wraps an existing Java reference without creating a new Java object.
		/// </summary>
		protected ImgDataConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Stays null until the handler below first runs, then the same delegate is reused.
		/// </summary>
		static Delegate cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in GetCompData's Register attribute when
		/// it wires a managed override to Java.
		/// </summary>
		static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Java calls this on the managed side. It resolves this and blk to their wrappers without
		/// taking their references (DoNotTransfer). It then calls the virtual GetCompData so any
		/// override runs, and hands Java a new local reference to the result.
		/// </summary>
		static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			// The ! means native__this is treated as never null, whereas blk may be null.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var blk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCompData (blk, c));
		}
#pragma warning restore 0169

		static Delegate cb_getFixedPoint_I;
#pragma warning disable 0169
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I == null)
				cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
			return cb_getFixedPoint_I;
		}

		/// <summary>
		/// Same path as the GetCompData callback, but the int result goes back to Java as is, with
		/// no handle conversion.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetFixedPoint (c);
		}
#pragma warning restore 0169

		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;)V", "")]
		public unsafe ImgDataConverter (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? imgSrc) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists for this wrapper, so returning
			// here avoids making a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null imgSrc is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((imgSrc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imgSrc).Handle);
				// Uses the runtime type of this, so a subclass is created under its own Java class
				// rather than ImgDataConverter.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;)V", ((object) this).GetType (), __args);
				// The handle is set before FinishCreateInstance, so Java callbacks made during
				// construction can already reach this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;)V", this, __args);
			} finally {
				// Keeps imgSrc alive until Java has finished using its handle.
				GC.KeepAlive (imgSrc);
			}
		}

		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;I)V", "")]
		public unsafe ImgDataConverter (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? imgSrc, int fp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((imgSrc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imgSrc).Handle);
				// fp is passed to Java as a plain int.
				__args [1] = new JniArgumentValue (fp);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;I)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;I)V", this, __args);
			} finally {
				GC.KeepAlive (imgSrc);
			}
		}

		[Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			// Method name plus JNI signature, used to look up the Java method in _members.
			const string __id = "getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : blk.Handle);
				__args [1] = new JniArgumentValue (c);
				// Virtual dispatch, so a Java subclass's getCompData runs when one exists.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference passes to the wrapper, which now owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps blk alive until the Java call returns.
				GC.KeepAlive (blk);
			}
		}

		[Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public virtual unsafe int GetFixedPoint (int c)
		{
			const string __id = "getFixedPoint.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			// A primitive result needs no reference handling, unlike GetCompData.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// The empty connector in Register means no managed override can be wired to Java for this
		/// method.
		/// </summary>
		[Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetInternCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			const string __id = "getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : blk.Handle);
				__args [1] = new JniArgumentValue (c);
				// Non-virtual call, so ImgDataConverter's own getInternCompData runs even on a
				// subclass instance.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps blk alive while Java still uses its handle.
				GC.KeepAlive (blk);
			}
		}
	}
}
