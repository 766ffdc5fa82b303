/*
 * Exposes the Java class CBlkRateDistStats, a subclass of CodedCBlk, to C#: its public Java fields
 * appear as properties, and two constructors plus selectConvexHull are forwarded through JNI.
 * Every property reads or writes the Java field on each access through the shared member table, so
 * no value is cached on the C# side and every change lands on the Java object at once. Array
 * fields are moved between the two runtimes through JavaArray wrappers and short-lived local
 * references. Both array-taking calls, the nine-argument constructor and SelectConvexHull, copy
 * each Java-side array back into the caller's managed array after the call, so changes Java makes
 * to those arrays are seen by the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats", DoNotGenerateAcw=true)]
	public class CBlkRateDistStats : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CodedCBlk {

		/// <summary>
		/// Shared by every property, constructor and method of this type; field identifiers are
		/// looked up against this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats));
		[global::Android.Runtime.Register ("isTermPass")]
		public global::System.Collections.Generic.IList<bool> IsTermPass {
			get {
				const string __id = "isTermPass.[Z";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The local reference from the field read is passed to the wrapper, which takes
				// ownership of it, so nothing else must release it.
				return global::Android.Runtime.JavaArray<bool>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "isTermPass.[Z";
				// Makes a Java array from the given list and holds it by a local reference only
				// for the time the field is being set.
				IntPtr native_value = global::Android.Runtime.JavaArray<bool>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The field now holds its own reference to the array, so the local one is
					// deleted here, even if setting the field threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("nROIcoeff")]
		public int NROIcoeff {
			get {
				const string __id = "nROIcoeff.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "nROIcoeff.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("nROIcp")]
		public int NROIcp {
			get {
				const string __id = "nROIcp.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "nROIcp.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("nTotTrunc")]
		public int NTotTrunc {
			get {
				const string __id = "nTotTrunc.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "nTotTrunc.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("nVldTrunc")]
		public int NVldTrunc {
			get {
				const string __id = "nVldTrunc.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "nVldTrunc.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("sb")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn? Sb {
			get {
				const string __id = "sb.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Returns the managed wrapper for the Java object, taking over the local reference
				// produced by the field read.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "sb.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
				// A null value yields a zero handle, so setting null clears the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("truncDists")]
		public global::System.Collections.Generic.IList<double>? TruncDists {
			get {
				const string __id = "truncDists.[D";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<double>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "truncDists.[D";
				IntPtr native_value = global::Android.Runtime.JavaArray<double>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("truncIdxs")]
		public global::System.Collections.Generic.IList<int>? TruncIdxs {
			get {
				const string __id = "truncIdxs.[I";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "truncIdxs.[I";
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("truncRates")]
		public global::System.Collections.Generic.IList<int>? TruncRates {
			get {
				const string __id = "truncRates.[I";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "truncRates.[I";
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("truncSlopes")]
		public global::System.Collections.Generic.IList<float>? TruncSlopes {
			get {
				const string __id = "truncSlopes.[F";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "truncSlopes.[F";
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the inherited class_ref so that code in this assembly gets the CBlkRateDistStats
		/// Java class rather than the CodedCBlk one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1135:Declare the parameter 'handle' as an explicit IntPtr", Justification = "This breaks JNI's SetHandle contract.")]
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
		/// Wraps an existing Java object; used by the runtime when a Java reference of this type is
		/// handed to C#.
		/// </summary>
		protected CBlkRateDistStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CBlkRateDistStats () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime activates this wrapper for an existing Java
			// object, so no new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register (".ctor", "(III[B[I[D[ZIZ)V", "")]
		public unsafe CBlkRateDistStats (int m, int n, int skipMSBP, byte[]? data, int[]? rates, double[]? dists, bool[]? termp, int np, bool inclast) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each managed array is copied into a new Java array; a null argument becomes a null
			// Java reference, which is passed on unchanged.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_rates = global::Android.Runtime.JNIEnv.NewArray (rates);
			IntPtr native_dists = global::Android.Runtime.JNIEnv.NewArray (dists);
			IntPtr native_termp = global::Android.Runtime.JNIEnv.NewArray (termp);
			try {
				var __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (m);
				__args [1] = new JniArgumentValue (n);
				__args [2] = new JniArgumentValue (skipMSBP);
				__args [3] = new JniArgumentValue (native_data);
				__args [4] = new JniArgumentValue (native_rates);
				__args [5] = new JniArgumentValue (native_dists);
				__args [6] = new JniArgumentValue (native_termp);
				__args [7] = new JniArgumentValue (np);
				__args [8] = new JniArgumentValue (inclast);
				var __r = _members.InstanceMethods.StartCreateInstance ("(III[B[I[D[ZIZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(III[B[I[D[ZIZ)V", this, __args);
			} finally {
				// For each non-null array, whatever the Java constructor wrote into its copy is
				// copied back into the caller's array before the local reference is freed; null
				// arrays have nothing to copy or free.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (rates != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_rates, rates);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_rates);
				}
				if (dists != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_dists, dists);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dists);
				}
				if (termp != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_termp, termp);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_termp);
				}
				// Keeps the managed arrays reachable until the copy-back above has finished.
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (rates);
				global::System.GC.KeepAlive (dists);
				global::System.GC.KeepAlive (termp);
			}
		}

		/// <summary>
		/// Cached delegate for the selectConvexHull connector, built on first use by the handler
		/// below.
		/// </summary>
		static Delegate? cb_selectConvexHull_arrayIarrayDarrayZIZ;
#pragma warning disable 0169
		static Delegate GetSelectConvexHull_arrayIarrayDarrayZIZHandler ()
		{
			if (cb_selectConvexHull_arrayIarrayDarrayZIZ == null)
				cb_selectConvexHull_arrayIarrayDarrayZIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLIZ_V) n_SelectConvexHull_arrayIarrayDarrayZIZ);
			return cb_selectConvexHull_arrayIarrayDarrayZIZ;
		}

		/// <summary>
		/// Runs when Java calls selectConvexHull on an object whose managed subclass overrides
		/// SelectConvexHull. The three Java arrays are copied into managed arrays and the override
		/// is run. Non-null results are then copied back so the Java caller sees the changes.
		/// </summary>
		static void n_SelectConvexHull_arrayIarrayDarrayZIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_rates, IntPtr native_dists, IntPtr native_termp, int n, bool inclast)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int[]? rates = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_rates, JniHandleOwnership.DoNotTransfer, typeof (int));
			double[]? dists = (double[]?) global::Android.Runtime.JNIEnv.GetArray (native_dists, JniHandleOwnership.DoNotTransfer, typeof (double));
			bool[]? termp = (bool[]?) global::Android.Runtime.JNIEnv.GetArray (native_termp, JniHandleOwnership.DoNotTransfer, typeof (bool));
			__this.SelectConvexHull (rates, dists, termp, n, inclast);
			if (rates != null)
				global::Android.Runtime.JNIEnv.CopyArray (rates, native_rates);
			if (dists != null)
				global::Android.Runtime.JNIEnv.CopyArray (dists, native_dists);
			if (termp != null)
				global::Android.Runtime.JNIEnv.CopyArray (termp, native_termp);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("selectConvexHull", "([I[D[ZIZ)V", "GetSelectConvexHull_arrayIarrayDarrayZIZHandler")]
		public virtual unsafe void SelectConvexHull (int[]? rates, double[]? dists, bool[]? termp, int n, bool inclast)
		{
			IntPtr native_rates = global::Android.Runtime.JNIEnv.NewArray (rates);
			IntPtr native_dists = global::Android.Runtime.JNIEnv.NewArray (dists);
			IntPtr native_termp = global::Android.Runtime.JNIEnv.NewArray (termp);
			try {
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_rates);
				__args [1] = new JniArgumentValue (native_dists);
				__args [2] = new JniArgumentValue (native_termp);
				__args [3] = new JniArgumentValue (n);
				__args [4] = new JniArgumentValue (inclast);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("selectConvexHull.([I[D[ZIZ)V", this, __args);
			} finally {
				// Copy-back and release happen in the finally block, so local references are freed
				// even if the Java call throws; when it does, each non-null array still receives
				// the Java copy's contents as they stood when the call stopped.
				if (rates != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_rates, rates);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_rates);
				}
				if (dists != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_dists, dists);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dists);
				}
				if (termp != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_termp, termp);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_termp);
				}
				global::System.GC.KeepAlive (rates);
				global::System.GC.KeepAlive (dists);
				global::System.GC.KeepAlive (termp);
			}
		}

	}
}
#pragma warning restore 1591
