/*
 * Wraps the Java CBlkSizeSpec class, a ModuleSpec subclass, so C# can build instances and read
 * code-block sizes from it. Each constructor creates the Java object over JNI and stores its
 * handle. Each property or method then forwards through the shared _members table to the Java
 * member with the matching JNI signature. When a managed subclass overrides one of these members,
 * Java calls come back through a cached cb_ delegate and a static n_ method. That method finds the
 * managed peer and runs the override.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy']/class[@name='CBlkSizeSpec']"
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/CBlkSizeSpec", DoNotGenerateAcw=true)]
	public partial class CBlkSizeSpec : ModuleSpec {
		/// <summary>
		/// Per-class JNI lookup table keyed by the Java class name. Every constructor, method and
		/// field access in this class resolves through it by a "name.signature" string, so a
		/// signature typo fails only at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/CBlkSizeSpec", typeof (CBlkSizeSpec));

		/// <summary>
		/// Raw JNI handle of the Java class, shared by all instances; it is valid for as long as
		/// _members is.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared member table to the Java.Lang.Object base so its own calls resolve
		/// against this Java class rather than ModuleSpec.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the Java class handle, which it uses when deciding how to dispatch
		/// calls for this type.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with _members; the base compares it with GetType() to detect
		/// managed subclasses.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; the runtime uses this when a Java reference
		/// crosses into C#, and no Java constructor runs.
		/// </summary>
		protected CBlkSizeSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy']/class[@name='CBlkSizeSpec']/constructor[@name='CBlkSizeSpec' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte']]"
		[Register (".ctor", "(IIB)V", "")]
		public unsafe CBlkSizeSpec (int nt, int nc, sbyte type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created this peer first, so creating a
			// second Java object here would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments go in JNI order (IIB): two ints, then the sbyte, which maps to Java byte.
			// An argument such as type = 3 is passed unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (nt);
			__args [1] = new JniArgumentValue (nc);
			__args [2] = new JniArgumentValue (type);
			// Passing GetType() lets the runtime allocate the Java class of a managed subclass
			// instead of CBlkSizeSpec itself, when one is used.
			var __r = _members.InstanceMethods.StartCreateInstance ("(IIB)V", GetType (), __args);
			// Takes over the local reference returned by the allocation and keeps it as this
			// object's handle, so Handle is non-zero from here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after the handle is set, so callbacks made during
			// construction can already find this managed peer.
			_members.InstanceMethods.FinishCreateInstance ("(IIB)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy']/class[@name='CBlkSizeSpec']/constructor[@name='CBlkSizeSpec' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte'] and parameter[4][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ParameterList']]"
		[Register (".ctor", "(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", "")]
		public unsafe CBlkSizeSpec (int nt, int nc, sbyte type, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList pl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the three-argument constructor: skip creation when the Java peer
			// already exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (nt);
				__args [1] = new JniArgumentValue (nc);
				__args [2] = new JniArgumentValue (type);
				// A null ParameterList is passed as a zero handle, which Java receives as null;
				// otherwise the peer's current handle is sent.
				__args [3] = new JniArgumentValue ((pl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", this, __args);
			} finally {
				// Keeps pl reachable until the JNI calls return, so its handle cannot be released
				// while Java still reads it.
				global::System.GC.KeepAlive (pl);
			}
		}

		/// <summary>
		/// Cached callback delegate, created on first request and reused for every later call.
		/// </summary>
		static Delegate cb_getMaxCBlkHeight;
#pragma warning disable 0169
		static Delegate GetGetMaxCBlkHeightHandler ()
		{
			if (cb_getMaxCBlkHeight == null)
				cb_getMaxCBlkHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxCBlkHeight);
			return cb_getMaxCBlkHeight;
		}

		/// <summary>
		/// Entry point for Java calls: resolves the managed peer without taking ownership of the
		/// reference and reads the virtual property, so any C# override runs.
		/// </summary>
		static int n_GetMaxCBlkHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.CBlkSizeSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.CBlkSizeSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxCBlkHeight;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy']/class[@name='CBlkSizeSpec']/method[@name='getMaxCBlkHeight' and count(parameter)=0]"
		public virtual unsafe int MaxCBlkHeight {
			[Register ("getMaxCBlkHeight", "()I", "GetGetMaxCBlkHeightHandler")]
			get {
				const string __id = "getMaxCBlkHeight.()I";
				// No arguments are needed, so null is passed for the argument block; the int comes
				// straight back from Java.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Width counterpart of cb_getMaxCBlkHeight; it follows the same lazy create-once pattern.
		/// </summary>
		static Delegate cb_getMaxCBlkWidth;
#pragma warning disable 0169
		static Delegate GetGetMaxCBlkWidthHandler ()
		{
			if (cb_getMaxCBlkWidth == null)
				cb_getMaxCBlkWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxCBlkWidth);
			return cb_getMaxCBlkWidth;
		}

		/// <summary>
		/// Forwards a Java call to MaxCBlkWidth on the managed peer, so an override returns the
		/// width Java sees.
		/// </summary>
		static int n_GetMaxCBlkWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.CBlkSizeSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.CBlkSizeSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxCBlkWidth;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy']/class[@name='CBlkSizeSpec']/method[@name='getMaxCBlkWidth' and count(parameter)=0]"
		public virtual unsafe int MaxCBlkWidth {
			[Register ("getMaxCBlkWidth", "()I", "GetGetMaxCBlkWidthHandler")]
			get {
				const string __id = "getMaxCBlkWidth.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the three-argument height lookup; its Func type lists the JNI env,
		/// the instance, byte, int, int and the int result.
		/// </summary>
		static Delegate cb_getCBlkHeight_BII;
#pragma warning disable 0169
		static Delegate GetGetCBlkHeight_BIIHandler ()
		{
			if (cb_getCBlkHeight_BII == null)
				cb_getCBlkHeight_BII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte, int, int, int>) n_GetCBlkHeight_BII);
			return cb_getCBlkHeight_BII;
		}

		/// <summary>
		/// Receives type, t and c in Java order and passes them unchanged to the virtual
		/// GetCBlkHeight.
		/// </summary>
		static int n_GetCBlkHeight_BII (IntPtr jnienv, IntPtr native__this, sbyte type, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.CBlkSizeSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.CBlkSizeSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCBlkHeight (type, t, c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy']/class[@name='CBlkSizeSpec']/method[@name='getCBlkHeight' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getCBlkHeight", "(BII)I", "GetGetCBlkHeight_BIIHandler")]
		public virtual unsafe int GetCBlkHeight (sbyte type, int t, int c)
		{
			// The id pairs the Java name with (BII)I: byte, int, int in and int out. The argument
			// block below must follow that order.
			const string __id = "getCBlkHeight.(BII)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (type);
			__args [1] = new JniArgumentValue (t);
			__args [2] = new JniArgumentValue (c);
			// Returns whatever Java computes for the given type, t and c; no range check is made
			// on the managed side.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Width counterpart of cb_getCBlkHeight_BII; it is created lazily on first request.
		/// </summary>
		static Delegate cb_getCBlkWidth_BII;
#pragma warning disable 0169
		static Delegate GetGetCBlkWidth_BIIHandler ()
		{
			if (cb_getCBlkWidth_BII == null)
				cb_getCBlkWidth_BII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte, int, int, int>) n_GetCBlkWidth_BII);
			return cb_getCBlkWidth_BII;
		}

		/// <summary>
		/// Routes a Java call into GetCBlkWidth on the managed peer with the same three arguments.
		/// </summary>
		static int n_GetCBlkWidth_BII (IntPtr jnienv, IntPtr native__this, sbyte type, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.CBlkSizeSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.CBlkSizeSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCBlkWidth (type, t, c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy']/class[@name='CBlkSizeSpec']/method[@name='getCBlkWidth' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getCBlkWidth", "(BII)I", "GetGetCBlkWidth_BIIHandler")]
		public virtual unsafe int GetCBlkWidth (sbyte type, int t, int c)
		{
			// Same argument layout as GetCBlkHeight; only the Java method name differs.
			const string __id = "getCBlkWidth.(BII)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (type);
			__args [1] = new JniArgumentValue (t);
			__args [2] = new JniArgumentValue (c);
			// Returns the int from Java getCBlkWidth unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}
	}
}
