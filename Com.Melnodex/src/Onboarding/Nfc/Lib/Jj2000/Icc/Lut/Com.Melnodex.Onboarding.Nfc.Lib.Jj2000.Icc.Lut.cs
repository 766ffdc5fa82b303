/*
 * Exposes a family of Java lookup-table classes to managed code through JNI peers: each managed
 * object holds a handle to a Java object, and every constructor, method and field accessor
 * forwards to the Java member named by a JNI signature string. The static _members cache in each
 * class resolves those signatures against that class's Java type. Constructors create the Java
 * object first and then attach it to the managed peer, while the static CreateInstance factories
 * let Java build the object and wrap the reference it returns. Callback pairs for toString and
 * toStringWholeLut let Java reach managed overrides, and the two Invoker classes give the runtime
 * concrete types for wrapping Java objects typed as the abstract LookUpTable8 or LookUpTableFP.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32LinearSRGBtoSRGB']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable32LinearSRGBtoSRGB", DoNotGenerateAcw=true)]
	public partial class LookUpTable32LinearSRGBtoSRGB : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable {
		/// <summary>
		/// Caches JNI class and member lookups for this Java class; every __id string below is
		/// resolved through it, so the name and signature in each string must match the Java
		/// declaration exactly or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable32LinearSRGBtoSRGB", typeof (LookUpTable32LinearSRGBtoSRGB));

		/// <summary>
		/// Hides the base class_ref with the JNI class handle of this Java class, so code asking
		/// this type for its class gets this class rather than LookUpTable.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the inherited call helpers at this class's member cache, so inherited wrappers
		/// resolve members against this Java type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are compared by the runtime with an instance's actual
		/// type, which tells a plain bound instance apart from a managed subclass that may override
		/// Java methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the peer takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected LookUpTable32LinearSRGBtoSRGB (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32LinearSRGBtoSRGB']/constructor[@name='LookUpTable32LinearSRGBtoSRGB' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='double'] and parameter[6][@type='double'] and parameter[7][@type='double']]"
		[global::Android.Runtime.Register (".ctor", "(IIDDDDD)V", "")]
		protected unsafe LookUpTable32LinearSRGBtoSRGB (int inMax, int outMax, double shadowCutoff, double shadowSlope, double scaleAfterExp, double exponent, double reduceAfterExp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when a managed peer is being created for an existing Java
			// object, so this early return keeps a second Java object from being built; the
			// constructor is protected, so outside callers reach it only through subclasses, while
			// the public path is CreateInstance.
			if (Handle != IntPtr.Zero)
				return;

			// Two ints then five doubles, in the same order as the parameters below; changing the
			// order here without the Java side picks another constructor or none.
			const string __id = "(IIDDDDD)V";
			// Arguments live on the stack for the length of this call only, which is enough
			// because the JNI calls below copy them.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue (inMax);
			__args [1] = new JniArgumentValue (outMax);
			__args [2] = new JniArgumentValue (shadowCutoff);
			__args [3] = new JniArgumentValue (shadowSlope);
			__args [4] = new JniArgumentValue (scaleAfterExp);
			__args [5] = new JniArgumentValue (exponent);
			__args [6] = new JniArgumentValue (reduceAfterExp);
			// Passing the runtime type lets a managed subclass get an object of its own Java class
			// rather than of this base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The handle must be attached before FinishCreateInstance, because for a managed
			// subclass the Java constructor runs only in that step and may call back into managed
			// overrides that need this peer mapped.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and arguments used to start it.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32LinearSRGBtoSRGB']/method[@name='createInstance' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='double'] and parameter[6][@type='double'] and parameter[7][@type='double']]"
		[global::Android.Runtime.Register ("createInstance", "(IIDDDDD)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable32LinearSRGBtoSRGB;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable32LinearSRGBtoSRGB? CreateInstance (int inMax, int outMax, double shadowCutoff, double shadowSlope, double scaleAfterExp, double exponent, double reduceAfterExp)
		{
			// Static factory: Java builds and returns the object, so unlike the protected
			// constructor this works for any caller and the returned Java type may be whatever the
			// factory chooses.
			const string __id = "createInstance.(IIDDDDD)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable32LinearSRGBtoSRGB;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue (inMax);
			__args [1] = new JniArgumentValue (outMax);
			__args [2] = new JniArgumentValue (shadowCutoff);
			__args [3] = new JniArgumentValue (shadowSlope);
			__args [4] = new JniArgumentValue (scaleAfterExp);
			__args [5] = new JniArgumentValue (exponent);
			__args [6] = new JniArgumentValue (reduceAfterExp);
			// Static call with the same seven values in constructor order, inMax first and
			// reduceAfterExp last.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Takes ownership of the returned local reference and returns the managed peer for it;
			// a null Java result gives a null managed result.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable32LinearSRGBtoSRGB> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI callback for toString on first request and reuses it afterwards; the name
		/// is listed in the Register attribute on ToString so the runtime can find it when a
		/// managed subclass overrides toString.
		/// </summary>
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
			return cb_toString;
		}

		/// <summary>
		/// Entry point Java calls: jnienv and native__this come straight from JNI, and the return
		/// value is a new Java string reference handed back to the Java caller.
		/// </summary>
		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to this belongs to the calling Java frame and
			// must not be released by the peer.
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable32LinearSRGBtoSRGB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.ToString ();
			// Converts the managed result to a Java string; a null managed string becomes a null
			// Java reference.
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate once created so the same callback is not rebuilt for each
		/// registration.
		/// </summary>
		static Delegate? cb_toString;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32LinearSRGBtoSRGB']/method[@name='toString' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toString", "()Ljava/lang/String;", "GetToStringHandler")]
		public override unsafe string? ToString ()
		{
			// Virtual dispatch, so a Java subclass override of toString runs instead of the base
			// method.
			const string __id = "toString.()Ljava/lang/String;";

			try {
				// No arguments are needed, so null is passed in place of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Reads the Java string into a managed string and releases the returned local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy callback pattern as for toString, here for toStringWholeLut.
		/// </summary>
		static Delegate GetToStringWholeLutHandler ()
		{
			if (cb_toStringWholeLut == null)
				cb_toStringWholeLut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToStringWholeLut);
			return cb_toStringWholeLut;
		}

		/// <summary>
		/// Called from Java when toStringWholeLut is invoked on an object backed by a managed
		/// subclass, so the managed override produces the text.
		/// </summary>
		static IntPtr n_ToStringWholeLut (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable32LinearSRGBtoSRGB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.ToStringWholeLut ();
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for toStringWholeLut, filled on first use by its handler.
		/// </summary>
		static Delegate? cb_toStringWholeLut;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32LinearSRGBtoSRGB']/method[@name='toStringWholeLut' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toStringWholeLut", "()Ljava/lang/String;", "GetToStringWholeLutHandler")]
		public virtual unsafe string? ToStringWholeLut ()
		{
			// Like ToString this goes through virtual dispatch, and since the C# method is virtual
			// a managed subclass may override it.
			const string __id = "toStringWholeLut.()Ljava/lang/String;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32LinearSRGBtoSRGB']/method[@name='createInstance' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable? CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType? curve, int dwNumInput, int dwMaxOutput)
		{
			// The try covers the whole call so curve stays reachable until Java has finished with
			// its handle.
			try {
				const string __id = "createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;II)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null curve is passed to Java as a null reference; otherwise the handle of its
				// Java object is passed.
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				__args [2] = new JniArgumentValue (dwMaxOutput);
				// Declared to return the base LookUpTable, not this class, so the caller has to
				// check or cast for a specific table type.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed curve peer from being collected or finalized while Java still
				// uses its handle.
				GC.KeepAlive (curve);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable32LinearSRGBtoSRGB']/method[@name='elementAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("elementAt", "(I)I", "")]
		public unsafe int ElementAt (int index)
		{
			// One int index in, one int value out.
			const string __id = "elementAt.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// Nonvirtual call: the elementAt defined on this Java class runs even if the object
			// belongs to a Java subclass that overrides it.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
		}
	}
}
namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable8']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable8", DoNotGenerateAcw=true)]
	public abstract partial class LookUpTable8 : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable {
		/// <summary>
		/// Protected, so only subclasses can run it; curve, dwNumInput and dwMaxOutput are passed
		/// through unchanged, with dwMaxOutput as a Java byte.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;IB)V", "")]
		protected  unsafe LookUpTable8 (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType? curve, int dwNumInput, sbyte dwMaxOutput) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this peer is being attached to a Java object that already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;IB)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Passes null for a null curve, else the handle of the curve's Java object.
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				// dwMaxOutput is an sbyte because Java bytes are signed, so values fit -128 to 127
				// and anything larger must already be wrapped, e.g. 200 arrives as -56.
				__args [2] = new JniArgumentValue (dwMaxOutput);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps curve reachable until the Java constructor has returned.
				GC.KeepAlive (curve);
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable8']/constructor[@name='LookUpTable8' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte']]"
		[global::Android.Runtime.Register (".ctor", "(IB)V", "")]
		protected unsafe LookUpTable8 (int dwNumInput, sbyte dwMaxOutput) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the curve constructor; this form builds the table without a
			// curve argument.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(IB)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (dwNumInput);
			// Argument order is the int count first and then the byte, matching the (IB)V
			// signature.
			__args [1] = new JniArgumentValue (dwMaxOutput);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily created callback so Java can reach a managed override of toStringWholeLut on this
		/// abstract type.
		/// </summary>
		static Delegate GetToStringWholeLutHandler ()
		{
			if (cb_toStringWholeLut == null)
				cb_toStringWholeLut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToStringWholeLut);
			return cb_toStringWholeLut;
		}

		/// <summary>
		/// Wraps the Java this without taking its reference, calls the managed method and returns a
		/// new Java string.
		/// </summary>
		static IntPtr n_ToStringWholeLut (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable8> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.ToStringWholeLut ();
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the toStringWholeLut callback once its handler has built it.
		/// </summary>
		static Delegate? cb_toStringWholeLut;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable8']/method[@name='toStringWholeLut' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toStringWholeLut", "()Ljava/lang/String;", "GetToStringWholeLutHandler")]
		public virtual unsafe string? ToStringWholeLut ()
		{
			// Virtual call, so a Java subclass such as LookUpTable8Gamma or LookUpTable8Interp
			// supplies its own text if it overrides toStringWholeLut.
			const string __id = "toStringWholeLut.()Ljava/lang/String;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable8']/method[@name='elementAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("elementAt", "(I)B", "")]
		public unsafe sbyte ElementAt (int index)
		{
			// Returns a Java byte, hence the signed sbyte result: a stored 0xFF reads back as -1.
			const string __id = "elementAt.(I)B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// Nonvirtual, so this class's elementAt runs even on a Java subclass that overrides
			// it.
			return _members.InstanceMethods.InvokeNonvirtualSByteMethod (__id, this, __args);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable8']/field[@name='dwMaxOutput']"
		[Register ("dwMaxOutput")]
		protected sbyte DwMaxOutput {
			// Reads the Java field on each access; nothing is cached on the managed side.
			get {
				const string __id = "dwMaxOutput.B";
				// Returns the field as a signed byte, in -128 to 127.
				var __v = _members.InstanceFields.GetSByteValue (__id, this);
				return __v;
			}
			// Writes straight into the Java field, so later Java code on this object sees the new
			// value at once.
			set {
				const string __id = "dwMaxOutput.B";
				try {
					// The empty finally matches the layout of the reference-typed setters, where
					// cleanup does happen.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable8']/field[@name='lut']"
		[Register ("lut")]
		protected global::System.Collections.Generic.IList<byte>? Lut {
			// Each get reads the field again, so if Java replaces the array the next read returns
			// the new one.
			get {
				const string __id = "lut.[B";
				// Gets a local reference to the byte array stored in the Java field.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The same Java bytes that ElementAt returns as sbyte appear here as byte, e.g. an
				// element that ElementAt reads as -1 reads here as 255.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Turns the managed list into a local JNI array reference before storing it.
			set {
				const string __id = "lut.[B";
				// Local reference to a Java byte[] for value; it must be released below once the
				// field holds the array.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting the local reference is needed because the field now refers to the
					// array itself; without this, local references would pile up on the current
					// JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Member cache for LookUpTable8; the field and method lookups above are resolved through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable8", typeof (LookUpTable8));

		/// <summary>
		/// Hides the base class_ref with the class handle for LookUpTable8.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes inherited helpers resolve members on LookUpTable8 instead of LookUpTable.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used with ThresholdType to tell a bound LookUpTable8 instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime and subclasses wrap an existing Java object without constructing a new
		/// one.
		/// </summary>
		protected LookUpTable8 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable8", DoNotGenerateAcw=true)]
	internal partial class LookUpTable8Invoker : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable8 {

		/// <summary>
		/// Only this handle constructor exists, so this type is used for wrapping Java objects and
		/// never for creating them.
		/// </summary>
		public LookUpTable8Invoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Registered under the LookUpTable8 Java name with the Invoker's own managed type, so a
		/// Java object whose only known type is the abstract LookUpTable8 gets a concrete peer.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable8", typeof (LookUpTable8Invoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Invoker type, so the threshold check matches wrapped Java objects instead of
		/// treating them as managed subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable8Gamma']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable8Gamma", DoNotGenerateAcw=true)]
	public partial class LookUpTable8Gamma : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable8 {
		/// <summary>
		/// Member cache for LookUpTable8Gamma; only the constructor below uses it directly, and
		/// field and method access goes through LookUpTable8.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable8Gamma", typeof (LookUpTable8Gamma));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java LookUpTable8Gamma whose reference the runtime already holds.
		/// </summary>
		protected LookUpTable8Gamma (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable8Gamma']/constructor[@name='LookUpTable8Gamma' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int'] and parameter[3][@type='byte']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;IB)V", "")]
		public unsafe LookUpTable8Gamma (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType? curve, int dwNumInput, sbyte dwMaxOutput) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Public constructor; it builds the Java object itself rather than letting the
			// LookUpTable8 base constructor do it, because the base is chained with a zero handle.
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;IB)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				__args [2] = new JniArgumentValue (dwMaxOutput);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps curve alive until the Java constructor has run.
				GC.KeepAlive (curve);
			}
		}
	}
}
namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable8Interp']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable8Interp", DoNotGenerateAcw=true)]
	public partial class LookUpTable8Interp : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable8 {
		/// <summary>
		/// Member cache for LookUpTable8Interp, used for its constructor and type checks.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable8Interp", typeof (LookUpTable8Interp));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java LookUpTable8Interp that already exists.
		/// </summary>
		protected LookUpTable8Interp (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTable8Interp']/constructor[@name='LookUpTable8Interp' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int'] and parameter[3][@type='byte']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;IB)V", "")]
		public unsafe LookUpTable8Interp (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType? curve, int dwNumInput, sbyte dwMaxOutput) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same curve, count and byte arguments as LookUpTable8Gamma; which table results is
			// decided by which Java constructor runs.
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;IB)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				__args [2] = new JniArgumentValue (dwMaxOutput);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Curve must stay reachable while Java reads from its handle.
				GC.KeepAlive (curve);
			}
		}
	}
}
namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTableFP']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTableFP", DoNotGenerateAcw=true)]
	public abstract partial class LookUpTableFP : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTableFP']/field[@name='lut']"
		[Register ("lut")]
		public global::System.Collections.Generic.IList<float>? Lut {
			// Reads the float array from the Java field again on each access.
			get {
				const string __id = "lut.[F";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Builds the managed list from the field's array and takes over the local
				// reference returned by the read.
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Stores a new float array in the Java field, the same field that elementAt reads from
			// on the Java side.
			set {
				const string __id = "lut.[F";
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Frees the temporary local reference once the Java field holds the array.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Member cache for LookUpTableFP; the public Lut field and the methods below are resolved
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTableFP", typeof (LookUpTableFP));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java LookUpTableFP, used by the runtime and by subclasses.
		/// </summary>
		protected LookUpTableFP (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTableFP']/constructor[@name='LookUpTableFP' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;I)V", "")]
		protected unsafe LookUpTableFP (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType? curve, int dwNumInput) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer is being attached to a Java object that already exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps curve reachable until construction finishes.
				GC.KeepAlive (curve);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTableFP']/method[@name='createInstance' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.tags.ICCCurveType'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTableFP;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTableFP? CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType? curve, int dwNumInput)
		{
			// Lets Java pick and build a concrete subclass for the curve, which an abstract type
			// cannot do through its own constructor.
			try {
				const string __id = "createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTableFP;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((curve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) curve).Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the result as LookUpTableFP, using LookUpTableFPInvoker when Java returns
				// a subclass that has no managed binding.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTableFP> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (curve);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='LookUpTableFP']/method[@name='elementAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("elementAt", "(I)F", "")]
		public unsafe float ElementAt (int index)
		{
			// One int index in, one float out.
			const string __id = "elementAt.(I)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// Nonvirtual, so the Java elementAt of LookUpTableFP runs even when a subclass
			// overrides it.
			return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, __args);
		}
	}
}
namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTableFP", DoNotGenerateAcw=true)]
	internal partial class LookUpTableFPInvoker : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTableFP {

		/// <summary>
		/// Wrap-only constructor; the runtime uses it to give concrete peers to Java objects typed
		/// as LookUpTableFP.
		/// </summary>
		public LookUpTableFPInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Uses the LookUpTableFP Java class name but the Invoker's managed type, matching the
		/// LookUpTable8Invoker arrangement.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTableFP", typeof (LookUpTableFPInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
