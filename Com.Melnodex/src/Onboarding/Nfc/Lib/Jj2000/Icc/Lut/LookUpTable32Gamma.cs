/*
 * Wraps a Java lookup table built from a curve and two integers. It derives from the general table
 * base rather than the 16-bit one. Besides the constructor, it exposes a static factory typed as
 * the base table, indexed element reads, and two string renderings. The string methods are wired
 * in both directions. Managed calls reach Java through virtual invocation, and Java calls on a
 * managed subclass come back through lazily built callback delegates. This way an override of
 * ToString or ToStringWholeLut is seen from either side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Gamma']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable32Gamma", DoNotGenerateAcw=true)]
	public class LookUpTable32Gamma : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable {
		/// <summary>
		/// Resolved once per class, and constructor, instance and static lookups all go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable32Gamma", typeof (LookUpTable32Gamma));

		/// <summary>
		/// The `new` modifier shadows the base table's reference for callers that reach it through
		/// this type.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class invocation helpers read this property, so calls on this instance use this
		/// class's Java type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, names the Java class this managed type stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts a Java object the runtime already holds. Nothing is allocated.
		/// </summary>
		protected LookUpTable32Gamma (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Gamma']/constructor[@name='LookUpTable32Gamma' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", "")]
		public unsafe LookUpTable32Gamma (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType curve, int dwNumInput, int dwMaxOutput) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side already created this object, so allocation is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null curve becomes a null JNI reference, and any checks on it happen on the
				// Java side.
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				__args [2] = new JniArgumentValue (dwMaxOutput);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", GetType (), __args);
				// The handle must be attached before FinishCreateInstance, so the Java constructor
				// runs against a bound peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", this, __args);
			} finally {
				// Keeps the curve's peer alive until the Java call is finished.
				global::System.GC.KeepAlive (curve);
			}
		}

		/// <summary>
		/// Starts as null and is filled on the first handler request, and later requests reuse the
		/// same delegate.
		/// </summary>
		static Delegate? cb_toString;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ToString. The runtime looks it up by that name when
		/// it binds Java's toString to a managed subclass, which is why nothing calls it directly.
		/// </summary>
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			// The reference belongs to the Java caller, so the peer is looked up without taking
			// ownership.
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable32Gamma> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToString is virtual, so a managed override runs here, and its result is copied into
			// a new Java string for the caller.
			return JNIEnv.NewString (__this.ToString ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Gamma']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler")]
		public override unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			// Calls toString on the Java object, and GetString converts the returned local
			// reference into a managed string and takes over that reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached in the same way as cb_toString, built on first request and then reused.
		/// </summary>
		static Delegate? cb_toStringWholeLut;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute on ToStringWholeLut, not through direct
		/// calls.
		/// </summary>
		static Delegate GetToStringWholeLutHandler ()
		{
			if (cb_toStringWholeLut == null)
				cb_toStringWholeLut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToStringWholeLut);
			return cb_toStringWholeLut;
		}

		static IntPtr n_ToStringWholeLut (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable32Gamma> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the managed virtual method, so a subclass override supplies the text
			// Java receives.
			return JNIEnv.NewString (__this.ToStringWholeLut ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Gamma']/method[@name='toStringWholeLut' and count(parameter)=0]"
		[Register ("toStringWholeLut", "()Ljava/lang/String;", "GetToStringWholeLutHandler")]
		public virtual unsafe string ToStringWholeLut ()
		{
			const string __id = "toStringWholeLut.()Ljava/lang/String;";
			// Same call pattern as ToString, but for Java's toStringWholeLut method.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Gamma']/method[@name='createInstance' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable;", "")]
		public static unsafe new global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType curve, int dwNumInput, int dwMaxOutput)
		{
			// Hides the base table's factory of the same name. The Java method is declared to
			// return the base table type, so the result is typed as LookUpTable.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				__args [2] = new JniArgumentValue (dwMaxOutput);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the curve's peer alive until the static Java call returns.
				global::System.GC.KeepAlive (curve);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Gamma']/method[@name='elementAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("elementAt", "(I)I", "")]
		public unsafe int ElementAt (int index)
		{
			const string __id = "elementAt.(I)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// Non-virtual invocation calls this class's Java elementAt directly. For example,
			// ElementAt(0) sends one int in slot 0 and returns the Java int unchanged.
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
			return __rm;
		}

	}
}
