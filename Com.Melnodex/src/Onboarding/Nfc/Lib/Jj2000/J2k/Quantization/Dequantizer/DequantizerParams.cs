/*
 * Binds the abstract Java DequantizerParams class, whose only bound member is the read-only
 * DequantizerType int. A managed subclass must supply DequantizerType itself. When Java returns a
 * DequantizerParams whose class has no managed counterpart, DequantizerParamsInvoker wraps it and
 * reads the value by calling Java getDequantizerType.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/DequantizerParams", DoNotGenerateAcw=true)]
	public abstract partial class DequantizerParams : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java DequantizerParams class, shared by all instances of the base
		/// wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/DequantizerParams", typeof (DequantizerParams));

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

		/// <summary>
		/// Adopts an existing Java object; no constructor here creates a DequantizerParams from
		/// .NET.
		/// </summary>
		protected DequantizerParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Abstract here, so the base class never calls Java for it. The Register attribute ties
		/// overrides to getDequantizerType with signature ()I.
		/// </summary>
		public abstract int DequantizerType {
			[Register ("getDequantizerType", "()I", "")] get;
		}
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/DequantizerParams", DoNotGenerateAcw=true)]
	internal partial class DequantizerParamsInvoker : DequantizerParams {
		/// <summary>
		/// Passes the handle to the base constructor; the invoker keeps no state of its own.
		/// </summary>
		public DequantizerParamsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Separate table so the invoker's ManagedPeerType names DequantizerParamsInvoker rather
		/// than the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/DequantizerParams", typeof (DequantizerParamsInvoker));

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

		/// <summary>
		/// Asks Java on every access, since no value is stored on the managed side.
		/// </summary>
		public override unsafe int DequantizerType {
			[Register ("getDequantizerType", "()I", "")]
			get {
				const string __id = "getDequantizerType.()I";
				// Always a virtual JNI call, with null for the argument array because the getter
				// takes no arguments.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}
	}
}
