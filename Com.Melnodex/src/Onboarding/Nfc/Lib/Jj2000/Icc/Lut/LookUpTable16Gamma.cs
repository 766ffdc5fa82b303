/*
 * Wraps a Java lookup-table object so managed code can build one from a curve and two integer
 * sizes through JNI. Every Java call goes through one static peer-members record. The public
 * constructor allocates the Java object and binds its handle to this instance. The protected
 * constructor instead adopts a handle the runtime already holds. The threshold overrides name this
 * class's Java and managed types, so the runtime can tell this exact type from a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable16Gamma']"
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16Gamma", DoNotGenerateAcw=true)]
	public class LookUpTable16Gamma : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable16 {
		/// <summary>
		/// Binds the Java class path to this managed type, so constructor lookups by JNI signature
		/// resolve against this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16Gamma", typeof (LookUpTable16Gamma));

		/// <summary>
		/// Hides the parent's reference, so code that reads it through this type gets this Java
		/// class, not the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object, where transfer says whether this
		/// peer takes over that reference.
		/// </summary>
		protected LookUpTable16Gamma (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable16Gamma']/constructor[@name='LookUpTable16Gamma' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", "")]
		public unsafe LookUpTable16Gamma (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType curve, int dwNumInput, int dwMaxOutput)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor received a zero handle, so a non-zero one here means a Java
			// object already exists for this peer. Continuing would create a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null curve is passed as a null JNI reference and is not rejected on the
				// managed side.
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				__args [2] = new JniArgumentValue (dwMaxOutput);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (curve);
			}
		}
	}
}
