/*
 * Gives managed code a peer for a Java lookup table made from a curve and two integers, sitting
 * directly under the general table base. It offers a constructor, a static factory that returns
 * the base table type, an indexed element read, and two text renderings. The text methods work in
 * both directions: managed callers invoke the Java methods, and Java callers on a managed subclass
 * reach the managed overrides through callback delegates. Each delegate is created on first
 * request and then reused. All of these calls resolve through one static members record.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Interp']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable32Interp", DoNotGenerateAcw=true)]
	public class LookUpTable32Interp : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable {
		/// <summary>
		/// Ties the Java class path to this managed type, and every signature below is resolved
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable32Interp", typeof (LookUpTable32Interp));

		/// <summary>
		/// Shadows the parent's reference, so lookups through this type see this Java class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's record, so inherited helpers act on this Java type rather than the
		/// parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the managed type matching ThresholdClass, used to tell this exact type from a
		/// managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without running any Java constructor.
		/// </summary>
		protected LookUpTable32Interp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Interp']/constructor[@name='LookUpTable32Interp' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", "")]
		public unsafe LookUpTable32Interp (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType curve, int dwNumInput, int dwMaxOutput) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given a zero handle, so a set handle here means the Java object already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Slot 0 holds the curve handle, or null for a null curve. Slots 1 and 2 hold the
				// two integers.
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				__args [2] = new JniArgumentValue (dwMaxOutput);
				// GetType() makes a managed subclass allocate its own Java type rather than this
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)V", this, __args);
			} finally {
				// Without this, the curve's peer could be collected and its handle freed before
				// the Java constructor reads it.
				global::System.GC.KeepAlive (curve);
			}
		}

		/// <summary>
		/// Holds the toString callback once it is created. It stays null until GetToStringHandler
		/// first runs.
		/// </summary>
		static Delegate? cb_toString;
#pragma warning disable 0169
		/// <summary>
		/// The runtime locates this method by the name given in ToString's Register attribute when
		/// it registers Java's toString for a managed subclass.
		/// </summary>
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the existing peer for the Java object and leaves ownership of the reference
			// with the caller.
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable32Interp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed ToString, including any override, and hands Java a newly created
			// string.
			return JNIEnv.NewString (__this.ToString ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Interp']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler")]
		public override unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			// Invokes Java's toString on this object. The returned local reference is converted
			// and taken over by GetString.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cache for the toStringWholeLut callback, filled on first use.
		/// </summary>
		static Delegate? cb_toStringWholeLut;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the Register attribute on ToStringWholeLut.
		/// </summary>
		static Delegate GetToStringWholeLutHandler ()
		{
			if (cb_toStringWholeLut == null)
				cb_toStringWholeLut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToStringWholeLut);
			return cb_toStringWholeLut;
		}

		static IntPtr n_ToStringWholeLut (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable32Interp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed virtual method, so a subclass override decides the text returned
			// to Java.
			return JNIEnv.NewString (__this.ToStringWholeLut ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Interp']/method[@name='toStringWholeLut' and count(parameter)=0]"
		[Register ("toStringWholeLut", "()Ljava/lang/String;", "GetToStringWholeLutHandler")]
		public virtual unsafe string ToStringWholeLut ()
		{
			const string __id = "toStringWholeLut.()Ljava/lang/String;";
			// Follows the same pattern as ToString, but calls Java's toStringWholeLut method.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Interp']/method[@name='createInstance' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable;", "")]
		public static unsafe new global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType curve, int dwNumInput, int dwMaxOutput)
		{
			// Shadows the base factory. The Java method returns the base table type, so the peer
			// is typed as LookUpTable even though this class's factory produced it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				__args [2] = new JniArgumentValue (dwMaxOutput);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the curve's peer reachable for the length of the static call.
				global::System.GC.KeepAlive (curve);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32Interp']/method[@name='elementAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("elementAt", "(I)I", "")]
		public unsafe int ElementAt (int index)
		{
			const string __id = "elementAt.(I)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// Calls this class's Java elementAt directly and non-virtually. For example,
			// ElementAt(5) packs 5 into slot 0 and returns Java's int as is.
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
			return __rm;
		}

	}
}
