/*
 * Wraps a Java table class that is built from six numeric parameters. It can be built either
 * through a protected constructor that only subclasses can reach, or through a public static
 * factory. Both paths pack the same six values in the same order to match the signature (IDIDDD):
 * int, double, int, double, double, double. The factory returns whatever object the Java static
 * method yields, wrapped as a managed peer. The threshold and peer-member overrides tie every call
 * to this class's Java type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable16LinearSRGBtoSRGB']"
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16LinearSRGBtoSRGB", DoNotGenerateAcw=true)]
	public class LookUpTable16LinearSRGBtoSRGB : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable16 {
		/// <summary>
		/// One static record for the whole class, and both the constructor and the factory resolve
		/// their signatures through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16LinearSRGBtoSRGB", typeof (LookUpTable16LinearSRGBtoSRGB));

		/// <summary>
		/// Shadows the parent's class reference for callers that reach it through this type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class invocation helpers read this property, so calls on this instance resolve
		/// against this class's Java type.
		/// </summary>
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
		/// Used by the runtime to wrap a Java object that already exists. No Java constructor runs.
		/// </summary>
		protected LookUpTable16LinearSRGBtoSRGB (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable16LinearSRGBtoSRGB']/constructor[@name='LookUpTable16LinearSRGBtoSRGB' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='double'] and parameter[3][@type='int'] and parameter[4][@type='double'] and parameter[5][@type='double'] and parameter[6][@type='double']]"
		[Register (".ctor", "(IDIDDD)V", "")]
		protected unsafe LookUpTable16LinearSRGBtoSRGB (int wShadowCutoff, double dfShadowSlope, int ksRGBLinearMaxValue, double ksRGB8ScaleAfterExp, double ksRGBExponent, double ksRGB8ReduceAfterExp)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, and a second allocation
			// must not happen.
			if (Handle != IntPtr.Zero)
				return;

			// No try/finally or KeepAlive is needed here, because all six arguments are primitives
			// copied into the stack array and no managed object has to stay alive across the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			// The slot order must match the signature: index 0 is int, 1 is double, 2 is int, and
			// 3 to 5 are doubles.
			__args [0] = new JniArgumentValue (wShadowCutoff);
			__args [1] = new JniArgumentValue (dfShadowSlope);
			__args [2] = new JniArgumentValue (ksRGBLinearMaxValue);
			__args [3] = new JniArgumentValue (ksRGB8ScaleAfterExp);
			__args [4] = new JniArgumentValue (ksRGBExponent);
			__args [5] = new JniArgumentValue (ksRGB8ReduceAfterExp);
			var __r = _members.InstanceMethods.StartCreateInstance ("(IDIDDD)V", GetType (), __args);
			// The peer takes over the local reference returned by allocation and makes it its own
			// handle before the Java constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IDIDDD)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable16LinearSRGBtoSRGB']/method[@name='createInstance' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='double'] and parameter[3][@type='int'] and parameter[4][@type='double'] and parameter[5][@type='double'] and parameter[6][@type='double']]"
		[Register ("createInstance", "(IDIDDD)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16LinearSRGBtoSRGB;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable16LinearSRGBtoSRGB? CreateInstance (int wShadowCutoff, double dfShadowSlope, int ksRGBLinearMaxValue, double ksRGB8ScaleAfterExp, double ksRGBExponent, double ksRGB8ReduceAfterEx)
		{
			// The factory fills the same six slots in the same order as the constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (wShadowCutoff);
			__args [1] = new JniArgumentValue (dfShadowSlope);
			__args [2] = new JniArgumentValue (ksRGBLinearMaxValue);
			__args [3] = new JniArgumentValue (ksRGB8ScaleAfterExp);
			__args [4] = new JniArgumentValue (ksRGBExponent);
			__args [5] = new JniArgumentValue (ksRGB8ReduceAfterEx);
			// The key combines the method name and its JNI signature, so an overload with
			// different parameters would need its own key.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(IDIDDD)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16LinearSRGBtoSRGB;", __args);
			// The return type is nullable, so a null result from the Java method comes back as
			// null and not as a peer. The local reference is handed to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable16LinearSRGBtoSRGB> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
