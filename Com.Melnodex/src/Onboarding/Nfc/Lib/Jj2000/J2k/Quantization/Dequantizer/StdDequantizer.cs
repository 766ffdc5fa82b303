/*
 * Binds a Java class derived from `Dequantizer` to .NET. `GetFixedPoint` can be overridden from
 * either side: Java reaches managed overrides through the `n_GetFixedPoint_I` callback, which
 * looks up the wrapper and calls the C# virtual method, while the C# method calls the Java method
 * virtually. `GetCodeBlock` and `GetInternCodeBlock` are sealed, call the Java implementations
 * nonvirtually, and wrap the returned Java object as a `DataBlk`. The constructor gives Java a
 * copy of `utrb` and copies it back into the caller's array once construction finishes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer;

// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer']/class[@name='StdDequantizer']"
[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/StdDequantizer", DoNotGenerateAcw=true)]
public class StdDequantizer : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.Dequantizer {
	/// <summary>
	/// The delegate is cached in a static field, so at most one is kept per class once created, and
	/// it is shared by every instance.
	/// </summary>
	static Delegate? cb_getFixedPoint_I;
#pragma warning disable 0169
	/// <summary>
	/// Named as the connector in the `Register` attribute on `GetFixedPoint`; the runtime calls it
	/// when a managed subclass overriding that method is registered with Java.
	/// </summary>
	static Delegate GetGetFixedPoint_IHandler ()
	{
		if (cb_getFixedPoint_I == null)
			cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
		return cb_getFixedPoint_I;
	}

	/// <summary>
	/// Entry point Java calls with the JNI environment, the Java `this` handle and the `c`
	/// argument.
	/// </summary>
	static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		// `DoNotTransfer` is used because the `this` reference belongs to the JNI caller and must
		// not be released by the wrapper; `!` asserts that a wrapper is always found.
		var __this = global::Java.Lang.Object.GetObject<StdDequantizer?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Calling the C# virtual method makes a managed subclass override run when Java code calls
		// `getFixedPoint`.
		return __this.GetFixedPoint (c);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer']/class[@name='StdDequantizer']/method[@name='getFixedPoint' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
	public override unsafe int GetFixedPoint (int c)
	{
		// "(I)I" means one int argument and an int result.
		const string __id = "getFixedPoint.(I)I";

		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (c);
		// Virtual dispatch, unlike the sealed methods below, so a Java subclass override of
		// `getFixedPoint` takes effect.
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		return __rm;
	}

#pragma warning disable 0169
	/// <summary>
	/// Static member table for this Java class; every method, field and constructor lookup in the
	/// file goes through it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/StdDequantizer", typeof (StdDequantizer));

	/// <summary>
	/// Hides the parent's `class_ref` so this class's own JNI class handle is returned.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Makes base-class code resolve members against this Java class rather than the parent's.
		get { return _members; }
	}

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
	/// Wraps an existing Java object; `transfer` decides who owns the incoming reference.
	/// </summary>
	protected StdDequantizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
#pragma warning restore 0169

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer']/class[@name='StdDequantizer']/constructor[@name='StdDequantizer' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer.CBlkQuantDataSrcDec'] and parameter[2][@type='int[]'] and parameter[3][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.decoder.DecoderSpecs']]"
	[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/CBlkQuantDataSrcDec;[ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)V", "")]
	public unsafe StdDequantizer (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec src, int[] utrb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs decSpec) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creation when a Java object is already bound to this wrapper.
		if (Handle != IntPtr.Zero)
			return;

		// Copies `utrb` into a new Java int array held through a local reference.
		IntPtr native_utrb = JNIEnv.NewArray (utrb);
		try {
			const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/CBlkQuantDataSrcDec;[ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)V";
			var __args = stackalloc JniArgumentValue [3];
			// `src` is an interface, so it is cast to `Java.Lang.Object` to get its handle; an
			// implementation that is not a Java object wrapper throws `InvalidCastException` here.
			__args [0] = new JniArgumentValue (src == null ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
			__args [1] = new JniArgumentValue (native_utrb);
			__args [2] = new JniArgumentValue ((object) decSpec == null ? IntPtr.Zero : ((global::Java.Lang.Object) decSpec).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The wrapper takes over the local reference from creation, just as in the other
			// constructors.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// The copy-back runs after the Java constructor, so any changes it made to the array
			// elements show up in the caller's `utrb`; it is done only for a non-null array.
			if (utrb != null) {
				JNIEnv.CopyArray (native_utrb, utrb);
				// The Java array's local reference is freed only after its contents have been
				// copied back.
				JNIEnv.DeleteLocalRef (native_utrb);
			}
			// Keeps all three argument wrappers reachable until the JNI call no longer needs their
			// handles.
			GC.KeepAlive (src);
			GC.KeepAlive (utrb);
			GC.KeepAlive (decSpec);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer']/class[@name='StdDequantizer']/method[@name='getCodeBlock' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis.SubbandSyn'] and parameter[5][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk']]"
	[Register ("getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
	public override sealed unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk cblk)
	{
		// The signature takes three ints (`c`, `m`, `n`), a `SubbandSyn` and a `DataBlk`, and
		// returns a `DataBlk`; the id must match the Java declaration exactly.
		const string __id = "getCodeBlock.(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
		try {
			var __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (m);
			__args [2] = new JniArgumentValue (n);
			// Null `sb` or `cblk` is sent to Java as null.
			__args [3] = new JniArgumentValue ((object) sb == null ? IntPtr.Zero : ((global::Java.Lang.Object) sb).Handle);
			__args [4] = new JniArgumentValue ((object) cblk == null ? IntPtr.Zero : ((global::Java.Lang.Object) cblk).Handle);
			// A nonvirtual call, matching the `sealed` override, so Java subclass overrides are
			// bypassed.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// `GetObject` with `TransferLocalRef` hands the returned local reference to the
			// `DataBlk` wrapper it returns.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps both argument wrappers alive until the call has returned, even when it throws.
			GC.KeepAlive (sb);
			GC.KeepAlive (cblk);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer']/class[@name='StdDequantizer']/method[@name='getInternCodeBlock' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis.SubbandSyn'] and parameter[5][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk']]"
	[Register ("getInternCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
	public override sealed unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetInternCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk cblk)
	{
		// Same argument layout and return type as `getCodeBlock`, but names the Java method
		// `getInternCodeBlock`.
		const string __id = "getInternCodeBlock.(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
		try {
			var __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (m);
			__args [2] = new JniArgumentValue (n);
			__args [3] = new JniArgumentValue ((object) sb == null ? IntPtr.Zero : ((global::Java.Lang.Object) sb).Handle);
			__args [4] = new JniArgumentValue ((object) cblk == null ? IntPtr.Zero : ((global::Java.Lang.Object) cblk).Handle);
			// Also nonvirtual, because this override is sealed on the C# side.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The result is wrapped exactly as in `GetCodeBlock`.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (sb);
			GC.KeepAlive (cblk);
		}
	}

}
