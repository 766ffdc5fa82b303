/*
 * Makes a Java abstract class usable from C#. The class holds a Data value typed as a plain Java
 * object and an int DataType. CBlkWTData declares the abstract members bound to the Java getters
 * and setter. CBlkWTDataInvoker forwards them to a Java instance through JNI: it wraps returned
 * references in managed peers and passes a set value as a raw handle that stays reachable for the
 * length of the call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData", DoNotGenerateAcw=true)]
	public abstract partial class CBlkWTData : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData", typeof (CBlkWTData));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CBlkWTData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Data is typed as a bare Java object, so a reader gets a Java.Lang.Object wrapper and
		/// must convert it to the concrete array or object type itself.
		/// </summary>
		public abstract global::Java.Lang.Object Data {
			[Register ("getData", "()Ljava/lang/Object;", "")] get;
			[Register ("setData", "(Ljava/lang/Object;)V", "")] set;
		}

		/// <summary>
		/// Read-only here: only a getter is bound, and no setter exists for it.
		/// </summary>
		public abstract int DataType {
			[Register ("getDataType", "()I", "")] get;
		}
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData", DoNotGenerateAcw=true)]
	internal partial class CBlkWTDataInvoker : CBlkWTData {
		public CBlkWTDataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// The invoker's table is registered with its own managed type but the same Java class
		/// name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData", typeof (CBlkWTDataInvoker));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::Java.Lang.Object Data {
			[Register ("getData", "()Ljava/lang/Object;", "")]
			get {
				const string __id = "getData.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The returned local reference is taken over by the new wrapper. A Java null comes
				// back as null even though the property type is not marked nullable.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setData", "(Ljava/lang/Object;)V", "")]
			set {
				const string __id = "setData.(Ljava/lang/Object;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as IntPtr.Zero, so assigning null clears the Java field
					// through setData.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Only value's raw handle was passed. KeepAlive stops the wrapper from being
					// finalized, and its handle released, before setData has finished.
					GC.KeepAlive (value);
				}
			}
		}

		public override unsafe int DataType {
			[Register ("getDataType", "()I", "")]
			get {
				const string __id = "getDataType.()I";
				// Fetched from Java on every read; nothing is cached in this wrapper.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}
	}
}
