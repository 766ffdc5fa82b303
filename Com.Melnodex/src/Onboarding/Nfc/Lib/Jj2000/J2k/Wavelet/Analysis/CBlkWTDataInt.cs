/*
 * Managed proxy for a Java code-block object whose samples are stored as an int array. Every
 * member forwards through JNI to the Java class named in the Register attribute. Calls are
 * nonvirtual, so this class's own Java implementations run. Data and DataType pass values across
 * unchanged in form. GetDataInt and SetDataInt copy whole arrays between the managed and Java
 * heaps. SetDataInt also copies the Java array back into the caller's array after the call, so
 * changes made on the Java side show up in the array that was passed in.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTDataInt", DoNotGenerateAcw=true)]
	public class CBlkWTDataInt : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTDataInt", typeof (CBlkWTDataInt));

		/// <summary>
		/// JNI handle of the Java class, resolved once through the shared _members table; `new`
		/// hides the base class's own class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the reference.
		/// </summary>
		protected CBlkWTDataInt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CBlkWTDataInt ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A derived type's constructor may already have created the Java peer; returning here
			// keeps a second Java object from being made.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object through its no-argument constructor, adopts the returned
			// local reference as this wrapper's handle, then finishes linking the managed and Java
			// instances; the three calls must stay in this order.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		public override unsafe global::Java.Lang.Object Data {
			[Register ("getData", "()Ljava/lang/Object;", "")]
			get {
				const string __id = "getData.()Ljava/lang/Object;";
				// A nonvirtual call runs this class's Java getData even if a Java subclass
				// overrides it; the local reference is handed to GetObject and released there.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setData", "(Ljava/lang/Object;)V", "")]
			set {
				const string __id = "setData.(Ljava/lang/Object;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value goes to Java as a JNI null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the JNI call returns, so its Java reference is
					// not released in the middle of the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public override unsafe int DataType {
			[Register ("getDataType", "()I", "")]
			get {
				const string __id = "getDataType.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		[Register ("getDataInt", "()[I", "")]
		public unsafe int[] GetDataInt ()
		{
			const string __id = "getDataInt.()[I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Copies the Java int[] into a new managed int[]; TransferLocalRef frees the local
			// reference afterwards.
			return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		[Register ("setDataInt", "([I)V", "")]
		public unsafe void SetDataInt (int[] arr)
		{
			const string __id = "setDataInt.([I)V";
			// The Java side receives a fresh copy of arr, not the managed memory itself.
			IntPtr native_arr = JNIEnv.NewArray (arr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_arr);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Only a non-null arr gets its contents copied back from the Java array and the
				// temporary local reference deleted.
				if (arr != null) {
					JNIEnv.CopyArray (native_arr, arr);
					JNIEnv.DeleteLocalRef (native_arr);
				}
				global::System.GC.KeepAlive (arr);
			}
		}
	}
}
