/*
 * Wraps a Java object built from two ints and a byte, optionally with a parameter list and an
 * option name, and reads integer results from it. Every call goes through the shared _members
 * table, which looks up Java fields and methods by a name-and-signature string. The constructors
 * create the Java object and attach its handle to this wrapper. Max, Min and the four per-index
 * getters forward to Java and return its int unchanged. For each getter, a cached delegate and a
 * static n_ callback let Java calls reach overrides in managed subclasses. MaxInt reads and writes
 * a Java static field directly.
 */
using System;
using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type: the registered
	/// Java class already exists, and this type only mirrors it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/IntegerSpec", DoNotGenerateAcw=true)]
	public class IntegerSpec : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec
	{
		/// <summary>
		/// MaxInt is backed by the Java static field, not by managed storage, so every get and set
		/// crosses JNI.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("MAX_INT")]
		protected static int MaxInt {
			get {
				// "MAX_INT.I" names the Java field MAX_INT with JNI type I (int). Nothing is
				// cached, so each read returns the field's current Java value.
				return _members.StaticFields.GetInt32Value ("MAX_INT.I");
			}
			set {
				// The value is written straight into the Java static field, so any Java code
				// reading MAX_INT afterwards sees it.
				_members.StaticFields.SetValue ("MAX_INT.I", value);
			}
		}
		/// <summary>
		/// This is the raw JNI handle of the Java class, resolved through the same peer type that
		/// _members holds. The new modifier hides the base class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base class resolves members through this table, so it must return this class's table
		/// and not the parent's; otherwise lookups would target the wrong Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base Java.Lang.Object machinery which Java
		/// class and managed type this binding stands for.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the type passed to _members at construction, which is IntegerSpec
			// itself.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='IntegerSpec']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/IntegerSpec", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec));



		/// <summary>
		/// Wraps an existing Java reference without running any Java constructor. The transfer
		/// value tells the base whether to take over the handle or leave its ownership with the
		/// caller.
		/// </summary>
		protected IntegerSpec (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='IntegerSpec']/constructor[@name='IntegerSpec' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register (".ctor", "(IIB)V", "")]
		public unsafe IntegerSpec (int nt, int nc, sbyte type) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this instance, for
			// example when construction started on the Java side. Going on would create a second
			// Java object and overwrite the handle.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;


			// The three slots follow the JNI signature "(IIB)V": int, int, byte. The sbyte maps to
			// a Java byte, which has the same range of -128 to 127.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (nt);
			__args [1] = new global::Java.Interop.JniArgumentValue (nc);
			__args [2] = new global::Java.Interop.JniArgumentValue (type);
			// The Java class is allocated for this.GetType(), not for IntegerSpec. A managed
			// subclass therefore gets an instance of its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(IIB)V", this.GetType (), __args);
			// The handle must be attached before FinishCreateInstance runs the Java constructor,
			// so that calls into managed code during construction can find this peer.
			// TransferLocalRef hands the local reference to the wrapper to manage.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// This runs the Java constructor that matches the same signature, using the same
			// argument buffer.
			_members.InstanceMethods.FinishCreateInstance ("(IIB)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='IntegerSpec']/constructor[@name='IntegerSpec' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte'] and parameter[4][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ParameterList'] and parameter[5][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register (".ctor", "(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;Ljava/lang/String;)V", "")]
		public unsafe IntegerSpec (int nt, int nc, sbyte type, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList pl, string optName) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// This is the same early return as in the three-argument constructor, for an instance
			// whose Java object already exists.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// optName becomes a JNI local reference here. The finally block deletes it whether or
			// not construction succeeds.
			IntPtr native_optName = global::Android.Runtime.JNIEnv.NewString (optName);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (nt);
				__args [1] = new global::Java.Interop.JniArgumentValue (nc);
				__args [2] = new global::Java.Interop.JniArgumentValue (type);
				// A null pl is passed as IntPtr.Zero, which Java receives as null.
				__args [3] = new global::Java.Interop.JniArgumentValue ((pl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_optName);
				// The signature string lists the five parameters in order: int, int, byte,
				// ParameterList and String. It must match the Java constructor exactly.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;Ljava/lang/String;)V", this, __args);
			} finally {
				// The local reference is no longer needed once the Java constructor has returned.
				// Deleting it keeps local references from piling up when many objects are built on
				// one thread.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_optName);
				// KeepAlive keeps pl's wrapper reachable until here, so the handle copied into the
				// arguments at slot 3 is not released while Java is still using it.
				GC.KeepAlive (pl);
			}
		}

		/// <summary>
		/// Holds the Java-to-managed delegate for getMax. It is built on first request and then
		/// reused for later requests.
		/// </summary>
		static Delegate cb_getMax;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Max names this method. The runtime calls it to get the native
		/// callback when a managed subclass overrides Max.
		/// </summary>
		static Delegate GetGetMaxHandler ()
		{
			if (cb_getMax == null)
				cb_getMax = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMax);
			return cb_getMax;
		}

		/// <summary>
		/// This is the entry point when Java calls getMax on a managed subclass. GetObject finds
		/// the managed peer for native__this without taking ownership of the handle
		/// (DoNotTransfer). The result is then read through the virtual Max property, so the
		/// override answers.
		/// </summary>
		static int n_GetMax (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Max;
		}
#pragma warning restore 0169

		/// <summary>
		/// Max is virtual so that subclasses can override it. The override is reached from Java
		/// through GetGetMaxHandler and n_GetMax.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		public virtual unsafe int Max {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='IntegerSpec']/method[@name='getMax' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMax", "()I", "GetGetMaxHandler")]
			get {
				// __id has the form "name.signature". getMax takes no arguments and returns int
				// (I), and the string must match the Java method exactly for it to be resolved.
				const string __id = "getMax.()I";
				// No argument buffer is needed, so null is passed. The virtual invoke honours any
				// Java-side override of getMax.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// This is the cached callback delegate for getMin, and it works the same way as cb_getMax.
		/// </summary>
		static Delegate cb_getMin;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Min names this method, for managed overrides of Min.
		/// </summary>
		static Delegate GetGetMinHandler ()
		{
			if (cb_getMin == null)
				cb_getMin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMin);
			return cb_getMin;
		}

		/// <summary>
		/// Java calls this for getMin. It resolves the peer without taking ownership, then goes
		/// through the virtual Min property.
		/// </summary>
		static int n_GetMin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Min;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		public virtual unsafe int Min {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='IntegerSpec']/method[@name='getMin' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMin", "()I", "GetGetMinHandler")]
			get {
				const string __id = "getMin.()I";
				// This forwards to Java's getMin with no arguments and returns the Java int
				// unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// The _I suffix marks the overload that takes one int. Its delegate type,
		/// _JniMarshal_PPI_I, takes the JNI environment, the object pointer and that int, and
		/// returns an int.
		/// </summary>
		static Delegate cb_getMaxInComp_I;
#pragma warning disable 0169
		static Delegate GetGetMaxInComp_IHandler ()
		{
			// The delegate is created only when the field is still null, and then reused.
			if (cb_getMaxInComp_I == null)
				cb_getMaxInComp_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetMaxInComp_I);
			return cb_getMaxInComp_I;
		}

		/// <summary>
		/// The index c arrives from Java and is passed through unchanged to the virtual
		/// GetMaxInComp, so a subclass override sees the same value.
		/// </summary>
		static int n_GetMaxInComp_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.GetMaxInComp (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='IntegerSpec']/method[@name='getMaxInComp' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("getMaxInComp", "(I)I", "GetGetMaxInComp_IHandler")]
		public virtual unsafe int GetMaxInComp (int c)
		{
			const string __id = "getMaxInComp.(I)I";
			// One slot holds c. This wrapper does no range checking, so it passes through any
			// value, including a negative one.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (c);
			// The Java method's int result is returned unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// This is the cached delegate for getMaxInTile, created on first use in the same way as
		/// the others.
		/// </summary>
		static Delegate cb_getMaxInTile_I;
#pragma warning disable 0169
		static Delegate GetGetMaxInTile_IHandler ()
		{
			if (cb_getMaxInTile_I == null)
				cb_getMaxInTile_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetMaxInTile_I);
			return cb_getMaxInTile_I;
		}

		/// <summary>
		/// The index t is passed unchanged to the virtual GetMaxInTile.
		/// </summary>
		static int n_GetMaxInTile_I (IntPtr jnienv, IntPtr native__this, int t)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.GetMaxInTile (t);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='IntegerSpec']/method[@name='getMaxInTile' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("getMaxInTile", "(I)I", "GetGetMaxInTile_IHandler")]
		public virtual unsafe int GetMaxInTile (int t)
		{
			// getMaxInTile has the same signature shape as getMaxInComp, (I)I, so only the method
			// name tells them apart in __id.
			const string __id = "getMaxInTile.(I)I";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The index t is placed in the single argument slot without any checks.
			__args [0] = new global::Java.Interop.JniArgumentValue (t);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// This is the cached delegate for getMinInComp.
		/// </summary>
		static Delegate cb_getMinInComp_I;
#pragma warning disable 0169
		static Delegate GetGetMinInComp_IHandler ()
		{
			if (cb_getMinInComp_I == null)
				cb_getMinInComp_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetMinInComp_I);
			return cb_getMinInComp_I;
		}

		/// <summary>
		/// Java-to-managed entry for getMinInComp. It resolves the peer without ownership and calls
		/// the virtual method with c.
		/// </summary>
		static int n_GetMinInComp_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.GetMinInComp (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='IntegerSpec']/method[@name='getMinInComp' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("getMinInComp", "(I)I", "GetGetMinInComp_IHandler")]
		public virtual unsafe int GetMinInComp (int c)
		{
			// The string must match the Java name and signature exactly, or the method cannot be
			// resolved when it is first called.
			const string __id = "getMinInComp.(I)I";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (c);
			// The value comes straight back from Java, with no conversion or defaulting.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// This is the cached delegate for getMinInTile.
		/// </summary>
		static Delegate cb_getMinInTile_I;
#pragma warning disable 0169
		static Delegate GetGetMinInTile_IHandler ()
		{
			if (cb_getMinInTile_I == null)
				cb_getMinInTile_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetMinInTile_I);
			return cb_getMinInTile_I;
		}

		/// <summary>
		/// Java-to-managed entry for getMinInTile. It forwards t to the virtual GetMinInTile.
		/// </summary>
		static int n_GetMinInTile_I (IntPtr jnienv, IntPtr native__this, int t)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.GetMinInTile (t);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='IntegerSpec']/method[@name='getMinInTile' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("getMinInTile", "(I)I", "GetGetMinInTile_IHandler")]
		public virtual unsafe int GetMinInTile (int t)
		{
			const string __id = "getMinInTile.(I)I";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (t);
			// A virtual invoke, so a Java subclass's override of getMinInTile is the one that
			// runs.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

	}
}
