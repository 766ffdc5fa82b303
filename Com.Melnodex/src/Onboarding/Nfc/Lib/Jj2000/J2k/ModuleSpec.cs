/*
 * Exposes a Java class to managed code through JNI: a managed ModuleSpec is a proxy whose state
 * lives in its Java peer object. Construction creates that peer, and the protected properties read
 * and write its fields by JNI name and type descriptor. Each method packs its arguments into
 * JniArgumentValue slots and invokes the Java method of the same name through the shared _members
 * table. Each virtual Java method also has a static n_ callback with a lazily cached delegate, so
 * that a Java call on an object created from a managed subclass can reach the managed override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image;
using Java.Interop;
using Java.Lang;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k;

// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']"
[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/ModuleSpec", DoNotGenerateAcw=true)]
public partial class ModuleSpec : global::Java.Lang.Object, global::Java.Lang.ICloneable
{
	/// <summary>
	/// Lookup table tying this managed type to the Java class with the given JNI name. Every field
	/// access, method call and constructor here resolves its target through it using
	/// "name.descriptor" keys, so a wrong key string fails only at run time, when that member is
	/// first used.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/ModuleSpec", typeof (ModuleSpec));

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy target generic parameter constraints", Justification = "Field is only read")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers
	{
		// Returns the shared static table, so every instance of this exact type uses the same
		// cached field and method lookups.
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy target generic parameter constraints", Justification = "Field is only read")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.IntPtr ThresholdClass {
		// Raw JNI handle of the Java class, taken from the same table and reported to the base
		// Java.Lang.Object as this type's Java class.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy target generic parameter constraints", Justification = "Field is only read")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// The managed type registered in _members; together with ThresholdClass it identifies
		// which Java and managed pair this wrapper level represents.
		get { return _members.ManagedPeerType; }
	}

	internal static IntPtr class_ref {
		get {
			// Same handle as ThresholdClass, exposed to internal callers that need the class
			// reference without an instance.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Wraps a Java object that already exists. transfer says whether the wrapper now owns
	/// javaReference; with TransferLocalRef, for example, the passed local reference is consumed
	/// and the caller must not delete it.
	/// </summary>
	protected ModuleSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/field[@name='SPEC_COMP_DEF']"
	[Register ("SPEC_COMP_DEF")]
	public const sbyte SpecCompDef = (sbyte) 1;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/field[@name='SPEC_DEF']"
	[Register ("SPEC_DEF")]
	public const sbyte SpecDef = (sbyte) 0;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/field[@name='SPEC_TILE_COMP']"
	[Register ("SPEC_TILE_COMP")]
	public const sbyte SpecTileComp = (sbyte) 3;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/field[@name='SPEC_TILE_DEF']"
	[Register ("SPEC_TILE_DEF")]
	public const sbyte SpecTileDef = (sbyte) 2;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/field[@name='SPEC_TYPE_COMP']"
	[Register ("SPEC_TYPE_COMP")]
	public const sbyte SpecTypeComp = (sbyte) 0;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/field[@name='SPEC_TYPE_TILE']"
	[Register ("SPEC_TYPE_TILE")]
	public const sbyte SpecTypeTile = (sbyte) 1;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/field[@name='SPEC_TYPE_TILE_COMP']"
	[Register ("SPEC_TYPE_TILE_COMP")]
	public const sbyte SpecTypeTileComp = (sbyte) 2;

	/// <summary>
	/// Java field compDef, descriptor [Ljava/lang/Object; (an Object array). The getter builds a
	/// new JavaArray wrapper on each read, so writing to an element of the returned list writes to
	/// the Java array, while assigning a new list replaces the field's array reference.
	/// </summary>
	[global::Android.Runtime.Register ("compDef")]
	protected IList<Java.Lang.Object> CompDef {
		get {
			// GetObjectValue returns a local reference; TransferLocalRef hands its ownership to
			// the new wrapper instead of leaving it in the JNI local reference table.
			return global::Android.Runtime.JavaArray<Java.Lang.Object>.FromJniHandle (_members.InstanceFields.GetObjectValue ("compDef.[Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			// Converts value into a Java array held by a local reference. The field keeps its own
			// reference once SetValue runs, so the local one is no longer needed after that.
			IntPtr native_value = global::Android.Runtime.JavaArray<Java.Lang.Object>.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("compDef.[Ljava/lang/Object;", this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				// Deleted in finally so the local reference is freed even if SetValue throws;
				// otherwise each assignment would hold a slot in the local reference table until
				// the native frame returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Java field def, a single Object. Unlike the array fields, the getter goes through GetObject,
	/// which can return the managed object already bound to that Java instance instead of a new
	/// wrapper.
	/// </summary>
	[global::Android.Runtime.Register ("def")]
	protected global::Java.Lang.Object Def {
		get {
			return global::Java.Lang.Object.GetObject<Java.Lang.Object> (_members.InstanceFields.GetObjectValue ("def.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			// Same local-reference pattern as CompDef: create a local reference for the call, let
			// the field keep its own, and delete the local in finally.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("def.Ljava/lang/Object;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Int field nComp, read and written by value; primitive fields need no reference handling.
	/// </summary>
	[global::Android.Runtime.Register ("nComp")]
	protected int NComp {
		get {
			return _members.InstanceFields.GetInt32Value ("nComp.I", this);
		}
		set {
			_members.InstanceFields.SetValue ("nComp.I", this, value);
		}
	}

	/// <summary>
	/// Int field nTiles, with the same by-value access as NComp.
	/// </summary>
	[global::Android.Runtime.Register ("nTiles")]
	protected int NTiles {
		get {
			return _members.InstanceFields.GetInt32Value ("nTiles.I", this);
		}
		set {
			_members.InstanceFields.SetValue ("nTiles.I", this, value);
		}
	}

	/// <summary>
	/// Int field specType. The field is a Java int while the SpecType* constants are sbyte; sbyte
	/// widens implicitly to int, so SpecType == SpecTypeTile compiles without a cast.
	/// </summary>
	[global::Android.Runtime.Register ("specType")]
	protected int SpecType {
		get {
			return _members.InstanceFields.GetInt32Value ("specType.I", this);
		}
		set {
			_members.InstanceFields.SetValue ("specType.I", this, value);
		}
	}

	/// <summary>
	/// Java field specValType, descriptor [[B: an array whose elements are byte arrays, surfaced as
	/// IList&lt;byte[]&gt;. Java bytes are signed but the inner arrays are managed byte[], so a
	/// Java value of -1 reads as 255, whereas GetSpecValType returns sbyte and keeps the sign.
	/// </summary>
	[global::Android.Runtime.Register ("specValType")]
	protected IList<byte[]> SpecValType {
		get {
			return global::Android.Runtime.JavaArray<byte[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("specValType.[[B", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			IntPtr native_value = global::Android.Runtime.JavaArray<byte[]>.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("specValType.[[B", this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Java field tileCompVal, a java.util.Hashtable. GetObject may return the managed wrapper
	/// already bound to that table, and the setter follows the create-local, store, delete-local
	/// pattern.
	/// </summary>
	[global::Android.Runtime.Register ("tileCompVal")]
	protected global::Java.Util.Hashtable TileCompVal {
		get {
			return global::Java.Lang.Object.GetObject<Java.Util.Hashtable> (_members.InstanceFields.GetObjectValue ("tileCompVal.Ljava/util/Hashtable;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("tileCompVal.Ljava/util/Hashtable;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Java field tileDef, an Object array accessed exactly like CompDef: a fresh JavaArray wrapper
	/// per read and a converted local array per write.
	/// </summary>
	[global::Android.Runtime.Register ("tileDef")]
	protected IList<Java.Lang.Object> TileDef {
		get {
			return global::Android.Runtime.JavaArray<Java.Lang.Object>.FromJniHandle (_members.InstanceFields.GetObjectValue ("tileDef.[Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			IntPtr native_value = global::Android.Runtime.JavaArray<Java.Lang.Object>.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("tileDef.[Ljava/lang/Object;", this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/constructor[@name='ModuleSpec' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte']]"
	[Register (".ctor", "(IIB)V", "")]
	public unsafe ModuleSpec (int nt, int nc, sbyte type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Creates the Java peer from nt, nc and type. A non-zero Handle here means this instance
		// is already bound to a Java object, as happens when Java created it and the runtime built
		// the managed side; returning early then avoids creating a second Java object.
		if (Handle != IntPtr.Zero)
			return;

		// JNI signature of the Java constructor: two ints and a byte, returning void. The three
		// slots below must keep that order and type, with the C# sbyte mapping to the Java byte.
		const string __id = "(IIB)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (nt);
			__args [1] = new JniArgumentValue (nc);
			__args [2] = new JniArgumentValue (type);
			// Passing the runtime type lets a managed subclass get its own Java counterpart class,
			// while a plain ModuleSpec uses the Java ModuleSpec class. StartCreateInstance returns
			// a local reference to the new object.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, (((object) this).GetType () == typeof (ModuleSpec)) ? typeof (ModuleSpec) : ((object) this).GetType (), __args);
			// The handle is bound before FinishCreateInstance, so this managed object is already
			// the peer when construction completes. TransferLocalRef consumes the local reference
			// that StartCreateInstance returned.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Delegate cached for calls from Java to getCopy. GetGetCopyHandler builds it on first use,
	/// and that handler's name is the third argument of the Register attribute on the Copy getter.
	/// </summary>
	static Delegate? cb_getCopy;
#pragma warning restore CA1416, CA1417, CA1414

	/// <summary>
	/// Creates the delegate on the first request and caches it, so later requests reuse it instead
	/// of wrapping n_GetCopy again.
	/// </summary>
	static Delegate GetGetCopyHandler ()
	{
		if (cb_getCopy == null)
			cb_getCopy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCopy);
		return cb_getCopy;
	}

	/// <summary>
	/// Entry point when Java calls getCopy on a managed instance. It finds the managed object for
	/// native__this without taking ownership, because that reference belongs to the JNI caller. It
	/// then reads Copy, which may be a managed override, and returns a new local reference that the
	/// Java caller will own.
	/// </summary>
	static IntPtr n_GetCopy (IntPtr jnienv, IntPtr native__this)
	{
		return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Copy);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='getCopy' and count(parameter)=0]"
	public virtual unsafe ModuleSpec Copy {
		// Calls Java getCopy virtually, so a Java override is honored. The returned local
		// reference goes to GetObject, which gives back the bound managed peer if there is one and
		// otherwise a new wrapper.
		[Register ("getCopy", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/ModuleSpec;", "GetGetCopyHandler")]
		get {
			const string __id = "getCopy.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/ModuleSpec;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<ModuleSpec> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for getDefault, created on first use by GetGetDefaultHandler; the
	/// setter has its own pair below.
	/// </summary>
	static Delegate? cb_getDefault;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetGetDefaultHandler ()
	{
		if (cb_getDefault == null)
			cb_getDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefault);
		return cb_getDefault;
	}

	static IntPtr n_GetDefault (IntPtr jnienv, IntPtr native__this)
	{
		// Reads Default on the managed peer and returns a new local reference to the result for
		// the Java caller.
		return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Default);
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for setDefault, paired with
	/// GetSetDefault_Ljava_lang_Object_Handler.
	/// </summary>
	static Delegate? cb_setDefault_Ljava_lang_Object_;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetSetDefault_Ljava_lang_Object_Handler ()
	{
		if (cb_setDefault_Ljava_lang_Object_ == null)
			cb_setDefault_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDefault_Ljava_lang_Object_);
		return cb_setDefault_Ljava_lang_Object_;
	}

	static void n_SetDefault_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
	{
		// Neither reference is owned here, because native__this and native_value both belong to
		// the JNI caller. Both lookups therefore use DoNotTransfer before the managed Default
		// setter runs.
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
		__this.Default = value;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='getDefault' and count(parameter)=0]"
	public virtual unsafe global::Java.Lang.Object Default {
		// Forwards to Java getDefault and takes ownership of the returned local reference.
		[Register ("getDefault", "()Ljava/lang/Object;", "GetGetDefaultHandler")]
		get {
			const string __id = "getDefault.()Ljava/lang/Object;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Forwards to Java setDefault. A null value is sent as a zero handle, which is Java null,
		// instead of reading value.Handle.
		[Register ("setDefault", "(Ljava/lang/Object;)V", "GetSetDefault_Ljava_lang_Object_Handler")]
		set {
			const string __id = "setDefault.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps value reachable until the Java call returns. Otherwise the garbage
				// collector could finalize it and release its Java reference while Java is still
				// using the handle copied into __args.
				global::System.GC.KeepAlive (value);
			}
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for getCompDef(int), built by GetGetCompDef_IHandler on first use.
	/// </summary>
	static Delegate? cb_getCompDef_I;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetGetCompDef_IHandler ()
	{
		if (cb_getCompDef_I == null)
			cb_getCompDef_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetCompDef_I);
		return cb_getCompDef_I;
	}

	static IntPtr n_GetCompDef_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		// Passes c unchanged to the managed GetCompDef, then returns a new local reference to its
		// result.
		return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetCompDef (c));
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='getCompDef' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getCompDef", "(I)Ljava/lang/Object;", "GetGetCompDef_IHandler")]
	public virtual unsafe global::Java.Lang.Object GetCompDef (int c)
	{
		// Forwards c to Java getCompDef(int) and wraps the returned Object. This wrapper does no
		// check on c before the call, and a Java exception thrown there surfaces as a managed
		// exception from this call.
		const string __id = "getCompDef.(I)Ljava/lang/Object;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for the protected getSpec(int, int).
	/// </summary>
	static Delegate? cb_getSpec_II;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetGetSpec_IIHandler ()
	{
		if (cb_getSpec_II == null)
			cb_getSpec_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetSpec_II);
		return cb_getSpec_II;
	}

	static IntPtr n_GetSpec_II (IntPtr jnienv, IntPtr native__this, int t, int c)
	{
		// Passes t and c, in the order received, to the managed GetSpec and returns a new local
		// reference to the result.
		return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetSpec (t, c));
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='getSpec' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("getSpec", "(II)Ljava/lang/Object;", "GetGetSpec_IIHandler")]
	protected virtual unsafe global::Java.Lang.Object GetSpec (int t, int c)
	{
		// Protected, so only subclasses can call it. It still dispatches virtually to Java getSpec
		// with t in the first slot and c in the second, matching the "(II)" signature.
		const string __id = "getSpec.(II)Ljava/lang/Object;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for getSpecValType(int, int), whose callback returns a primitive.
	/// </summary>
	static Delegate? cb_getSpecValType_II;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetGetSpecValType_IIHandler ()
	{
		if (cb_getSpecValType_II == null)
			cb_getSpecValType_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_B) n_GetSpecValType_II);
		return cb_getSpecValType_II;
	}

	static sbyte n_GetSpecValType_II (IntPtr jnienv, IntPtr native__this, int t, int c)
	{
		// A primitive sbyte needs no reference conversion, so the result goes straight back to
		// Java as its byte.
		return global::Java.Lang.Object.GetObject<ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetSpecValType (t, c);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='getSpecValType' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("getSpecValType", "(II)B", "GetGetSpecValType_IIHandler")]
	public virtual unsafe sbyte GetSpecValType (int t, int c)
	{
		// Calls Java getSpecValType(t, c) and returns the Java byte as sbyte. That is the type of
		// the SpecDef (0), SpecCompDef (1), SpecTileDef (2) and SpecTileComp (3) constants, so the
		// result compares with them directly.
		const string __id = "getSpecValType.(II)B";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for getTileCompVal(int, int).
	/// </summary>
	static Delegate? cb_getTileCompVal_II;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetGetTileCompVal_IIHandler ()
	{
		if (cb_getTileCompVal_II == null)
			cb_getTileCompVal_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetTileCompVal_II);
		return cb_getTileCompVal_II;
	}

	static IntPtr n_GetTileCompVal_II (IntPtr jnienv, IntPtr native__this, int t, int c)
	{
		// Returns a new local reference to the managed GetTileCompVal result for the Java caller.
		return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTileCompVal (t, c));
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='getTileCompVal' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("getTileCompVal", "(II)Ljava/lang/Object;", "GetGetTileCompVal_IIHandler")]
	public virtual unsafe global::Java.Lang.Object GetTileCompVal (int t, int c)
	{
		// Forwards t then c to Java getTileCompVal and wraps the returned Object; a Java null
		// result comes back as null.
		const string __id = "getTileCompVal.(II)Ljava/lang/Object;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for getTileDef(int).
	/// </summary>
	static Delegate? cb_getTileDef_I;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetGetTileDef_IHandler ()
	{
		if (cb_getTileDef_I == null)
			cb_getTileDef_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetTileDef_I);
		return cb_getTileDef_I;
	}

	static IntPtr n_GetTileDef_I (IntPtr jnienv, IntPtr native__this, int t)
	{
		// Returns a new local reference to the result of the managed GetTileDef(t).
		return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTileDef (t));
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='getTileDef' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getTileDef", "(I)Ljava/lang/Object;", "GetGetTileDef_IHandler")]
	public virtual unsafe global::Java.Lang.Object GetTileDef (int t)
	{
		// Forwards t to Java getTileDef(int) and takes ownership of the returned local reference.
		const string __id = "getTileDef.(I)Ljava/lang/Object;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (t);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for isCompSpecified(int); the callback returns a primitive boolean.
	/// </summary>
	static Delegate? cb_isCompSpecified_I;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetIsCompSpecified_IHandler ()
	{
		if (cb_isCompSpecified_I == null)
			cb_isCompSpecified_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsCompSpecified_I);
		return cb_isCompSpecified_I;
	}

	static bool n_IsCompSpecified_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		// Forwards c to the managed IsCompSpecified and returns its bool directly.
		return global::Java.Lang.Object.GetObject<ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsCompSpecified (c);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='isCompSpecified' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("isCompSpecified", "(I)Z", "GetIsCompSpecified_IHandler")]
	public virtual unsafe bool IsCompSpecified (int c)
	{
		// Calls Java isCompSpecified(c); the Java boolean comes back as a C# bool without any
		// reference handling.
		const string __id = "isCompSpecified.(I)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for isTileCompSpecified(int, int).
	/// </summary>
	static Delegate? cb_isTileCompSpecified_II;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetIsTileCompSpecified_IIHandler ()
	{
		if (cb_isTileCompSpecified_II == null)
			cb_isTileCompSpecified_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_IsTileCompSpecified_II);
		return cb_isTileCompSpecified_II;
	}

	static bool n_IsTileCompSpecified_II (IntPtr jnienv, IntPtr native__this, int t, int c)
	{
		// Forwards t and c to the managed IsTileCompSpecified and returns its result directly.
		return global::Java.Lang.Object.GetObject<ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsTileCompSpecified (t, c);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='isTileCompSpecified' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("isTileCompSpecified", "(II)Z", "GetIsTileCompSpecified_IIHandler")]
	public virtual unsafe bool IsTileCompSpecified (int t, int c)
	{
		// Calls Java isTileCompSpecified with t first and c second, as the "(II)Z" signature
		// requires.
		const string __id = "isTileCompSpecified.(II)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for isTileSpecified(int).
	/// </summary>
	static Delegate? cb_isTileSpecified_I;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetIsTileSpecified_IHandler ()
	{
		if (cb_isTileSpecified_I == null)
			cb_isTileSpecified_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsTileSpecified_I);
		return cb_isTileSpecified_I;
	}

	static bool n_IsTileSpecified_I (IntPtr jnienv, IntPtr native__this, int t)
	{
		// Forwards t to the managed IsTileSpecified and returns its bool.
		return global::Java.Lang.Object.GetObject<ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsTileSpecified (t);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='isTileSpecified' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("isTileSpecified", "(I)Z", "GetIsTileSpecified_IHandler")]
	public virtual unsafe bool IsTileSpecified (int t)
	{
		// Calls Java isTileSpecified(t) and returns the Java boolean as a bool.
		const string __id = "isTileSpecified.(I)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (t);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='parseIdx' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[Register ("parseIdx", "(Ljava/lang/String;I)[Z", "")]
	public static unsafe bool[] ParseIdx (string? word, int maxIdx)
	{
		// A static Java call with no callback handler (empty third Register argument), since a
		// static method has no override to route to. The word becomes a new Java string held by a
		// local reference and is passed with maxIdx. GetArray takes over the returned boolean[]
		// reference and yields a managed bool[].
		const string __id = "parseIdx.(Ljava/lang/String;I)[Z";
		IntPtr native_word = JNIEnv.NewString (word);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_word);
			__args [1] = new JniArgumentValue (maxIdx);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return (bool[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (bool));
		} finally {
			// Frees the Java string's local reference in finally, whether or not the call throws.
			JNIEnv.DeleteLocalRef (native_word);
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for rotate90(Coord).
	/// </summary>
	static Delegate? cb_rotate90_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetRotate90_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
	{
		if (cb_rotate90_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
			cb_rotate90_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Rotate90_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
		return cb_rotate90_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
	}

	static void n_Rotate90_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_anT)
	{
		// Looks up both the managed peer and the Coord argument without taking ownership, since
		// both references belong to the JNI caller.
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The trailing ! only silences the nullable warning; it does not stop a Java null from
		// reaching Rotate90 as null.
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord anT = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_anT, JniHandleOwnership.DoNotTransfer)!;
		__this.Rotate90 (anT);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='rotate90' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.Coord']]"
	[Register ("rotate90", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)V", "GetRotate90_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
	public virtual unsafe void Rotate90 (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord anT)
	{
		// Passes the handle of anT to Java rotate90, or a zero handle for null, and keeps anT
		// alive in finally until the call has returned.
		const string __id = "rotate90.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((object) anT) == null ? IntPtr.Zero : ((global::Java.Lang.Object) anT).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (anT);
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for setCompDef(int, Object).
	/// </summary>
	static Delegate? cb_setCompDef_ILjava_lang_Object_;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetSetCompDef_ILjava_lang_Object_Handler ()
	{
		if (cb_setCompDef_ILjava_lang_Object_ == null)
			cb_setCompDef_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_SetCompDef_ILjava_lang_Object_);
		return cb_setCompDef_ILjava_lang_Object_;
	}

	static void n_SetCompDef_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int c, IntPtr native_value)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
		// Runs the managed SetCompDef with c and a wrapper for the Java value that does not own
		// its reference.
		__this.SetCompDef (c, value);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='setCompDef' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Object']]"
	[Register ("setCompDef", "(ILjava/lang/Object;)V", "GetSetCompDef_ILjava_lang_Object_Handler")]
	public virtual unsafe void SetCompDef (int c, global::Java.Lang.Object value)
	{
		// Forwards c and value to Java setCompDef. Null is sent as Java null, and value stays
		// alive until the call returns so its handle remains valid.
		const string __id = "setCompDef.(ILjava/lang/Object;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (value);
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for setTileCompVal(int, int, Object).
	/// </summary>
	static Delegate? cb_setTileCompVal_IILjava_lang_Object_;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetSetTileCompVal_IILjava_lang_Object_Handler ()
	{
		if (cb_setTileCompVal_IILjava_lang_Object_ == null)
			cb_setTileCompVal_IILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_SetTileCompVal_IILjava_lang_Object_);
		return cb_setTileCompVal_IILjava_lang_Object_;
	}

	static void n_SetTileCompVal_IILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int t, int c, IntPtr native_value)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
		// Passes t, c and the looked-up value to the managed SetTileCompVal in the order Java
		// supplied them.
		__this.SetTileCompVal (t, c, value);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='setTileCompVal' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Object']]"
	[Register ("setTileCompVal", "(IILjava/lang/Object;)V", "GetSetTileCompVal_IILjava_lang_Object_Handler")]
	public virtual unsafe void SetTileCompVal (int t, int c, global::Java.Lang.Object value)
	{
		// Forwards t, c and value to Java setTileCompVal in that order, matching
		// "(IILjava/lang/Object;)V". value stays alive in finally until Java has used its handle.
		const string __id = "setTileCompVal.(IILjava/lang/Object;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (value);
		}
	}

#pragma warning disable CA1416, CA1417, CA1414
	/// <summary>
	/// Cached callback delegate for setTileDef(int, Object).
	/// </summary>
	static Delegate? cb_setTileDef_ILjava_lang_Object_;
#pragma warning restore CA1416, CA1417, CA1414

	static Delegate GetSetTileDef_ILjava_lang_Object_Handler ()
	{
		if (cb_setTileDef_ILjava_lang_Object_ == null)
			cb_setTileDef_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_SetTileDef_ILjava_lang_Object_);
		return cb_setTileDef_ILjava_lang_Object_;
	}

	static void n_SetTileDef_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int t, IntPtr native_value)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
		// Calls the managed SetTileDef with t and a non-owning wrapper for value.
		__this.SetTileDef (t, value);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='ModuleSpec']/method[@name='setTileDef' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Object']]"
	[Register ("setTileDef", "(ILjava/lang/Object;)V", "GetSetTileDef_ILjava_lang_Object_Handler")]
	public virtual unsafe void SetTileDef (int t, global::Java.Lang.Object value)
	{
		// Forwards t and value to Java setTileDef. Null becomes Java null, and GC.KeepAlive in
		// finally keeps the handle of value valid through the call.
		const string __id = "setTileDef.(ILjava/lang/Object;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (value);
		}
	}

}
