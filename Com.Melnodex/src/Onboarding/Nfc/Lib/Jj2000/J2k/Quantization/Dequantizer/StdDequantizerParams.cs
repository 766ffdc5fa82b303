/*
 * Exposes a Java parameter class derived from `DequantizerParams` to .NET: its public array fields
 * `exp` and `nStep` become C# properties, and `getDequantizerType` becomes the read-only
 * `DequantizerType` property. Each getter reads the Java field through JNI and converts the
 * two-level Java array to a managed list. Each setter converts the list to a new Java array and
 * stores it in the field. The parameterless constructor creates the Java object, and a Java-side
 * override of `getDequantizerType` is reachable through the `n_GetDequantizerType` callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer;

// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer']/class[@name='StdDequantizerParams']"
[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/StdDequantizerParams", DoNotGenerateAcw=true)]
public class StdDequantizerParams : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.DequantizerParams {
	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer']/class[@name='StdDequantizerParams']/field[@name='exp']"
	[Register ("exp")]
	public global::System.Collections.Generic.IList<int[]> Exp {
		get {
			// "[[I" is the JNI descriptor for `int[][]`; the id pairs the field name with its
			// type.
			const string __id = "exp.[[I";
			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			// The local reference from the field read passes to the returned list wrapper.
			return global::Android.Runtime.JavaArray<int[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "exp.[[I";
			// Builds a Java `int[][]` from `value` and returns a local reference that this setter
			// owns.
			IntPtr native_value = global::Android.Runtime.JavaArray<int[]>.ToLocalJniHandle (value);
			try {
				// The field keeps its own reference to the stored array once this call returns.
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				// Deleting the local reference after storing is correct, because the Java field
				// still holds the array.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer']/class[@name='StdDequantizerParams']/field[@name='nStep']"
	[Register ("nStep")]
	public global::System.Collections.Generic.IList<float[]> NStep {
		get {
			// "[[F" is the JNI descriptor for `float[][]`.
			const string __id = "nStep.[[F";
			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JavaArray<float[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "nStep.[[F";
			// Same conversion and cleanup pattern as the `Exp` setter, but for float arrays.
			IntPtr native_value = global::Android.Runtime.JavaArray<float[]>.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Hides the parent's `class_ref` so this Java class's handle is returned.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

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

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java object; `transfer` tells the wrapper whether to take over the
	/// reference.
	/// </summary>
	protected StdDequantizerParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached delegate for the `getDequantizerType` callback, created on first use.
	/// </summary>
	static Delegate? cb_getDequantizerType;
#pragma warning disable 0169
	/// <summary>
	/// Named in the `Register` attribute on the getter; used when a managed subclass overrides
	/// `DequantizerType`.
	/// </summary>
	static Delegate GetGetDequantizerTypeHandler ()
	{
		if (cb_getDequantizerType == null)
			cb_getDequantizerType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDequantizerType);
		return cb_getDequantizerType;
	}

	static int n_GetDequantizerType (IntPtr jnienv, IntPtr native__this)
	{
		// Looks up the managed wrapper for the Java `this` without taking ownership of the
		// caller's reference.
		var __this = global::Java.Lang.Object.GetObject<StdDequantizerParams?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reads the C# property, so a managed subclass override answers calls coming from Java.
		return __this.DequantizerType;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer']/class[@name='StdDequantizerParams']/method[@name='getDequantizerType' and count(parameter)=0]"
	public override unsafe int DequantizerType {
		// The attribute sits on the getter because the Java method `getDequantizerType` is mapped
		// to this property's get accessor.
		[Register ("getDequantizerType", "()I", "GetGetDequantizerTypeHandler")]
		get {
			const string __id = "getDequantizerType.()I";

			// Virtual dispatch, so a Java subclass override of `getDequantizerType` is honoured.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Static member table used by the fields, the property and the constructor above and below.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/StdDequantizerParams", typeof (StdDequantizerParams));
#pragma warning restore 0169

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer']/class[@name='StdDequantizerParams']/constructor[@name='StdDequantizerParams' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe StdDequantizerParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java object is already bound, so no new one is created.
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "()V";
		// "()V" selects the no-argument Java constructor, so the argument pointer is null.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// Runs after `SetHandle`, completing creation with this wrapper already bound.
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

}
