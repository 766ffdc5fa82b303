/*
 * Gives managed code a peer for a Java lookup table that is built from a curve plus two integers,
 * one input count and one output maximum. Construction runs in two phases. The Java object is
 * allocated and its handle is attached to this instance, and only then does the Java constructor
 * run. All lookups go through a single static members record keyed by the Java class path. A
 * second constructor lets the runtime wrap a Java object it already holds, without allocating
 * anything.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable16Interp']"
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16Interp", DoNotGenerateAcw=true)]
	public class LookUpTable16Interp : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable16 {
		/// <summary>
		/// Shared by every instance and resolved once, and all JNI signatures in this class are
		/// looked up against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16Interp", typeof (LookUpTable16Interp));

		/// <summary>
		/// The `new` modifier shadows the parent's reference for callers that reach it through this
		/// type.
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
		/// Adopts an existing Java reference, and no Java constructor runs on this path.
		/// </summary>
		protected LookUpTable16Interp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable16Interp']/constructor[@name='LookUpTable16Interp' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", "")]
		public unsafe LookUpTable16Interp (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType curve, int dwNumInput, int dwMaxOutput)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guards against a second allocation when a handle has already been attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				__args [2] = new JniArgumentValue (dwMaxOutput);
				// Passing GetType() lets a managed subclass get a Java object of its own Java type
				// and not of this base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor only after SetHandle, so callbacks made during
				// construction can find this peer.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", this, __args);
			} finally {
				// Keeps the curve's managed peer reachable until the Java constructor returns, so
				// its handle is not released in the middle of the call.
				global::System.GC.KeepAlive (curve);
			}
		}
	}
}
