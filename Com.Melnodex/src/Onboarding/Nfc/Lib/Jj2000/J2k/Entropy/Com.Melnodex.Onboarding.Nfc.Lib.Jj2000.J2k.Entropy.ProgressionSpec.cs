/*
 * Exposes the Java class ProgressionSpec, a subclass of ModuleSpec, to C# by forwarding
 * construction to its two Java constructors through JNI. One static member table, built from the
 * Java class name, serves the class-reference and peer properties and both constructors. Each
 * public constructor gives the base a zero handle and returns at once if a handle is already set.
 * Otherwise it starts the Java instance, binds the returned local reference to this object, and
 * then finishes creation on the bound object.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/ProgressionSpec", DoNotGenerateAcw=true)]
	public class ProgressionSpec : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.ModuleSpec {
		/// <summary>
		/// Hides the base class_ref so that code in this assembly gets the Java class of
		/// ProgressionSpec, not that of ModuleSpec.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Built once per type and shared by every instance; all field, method and constructor
		/// lookups below resolve against this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/ProgressionSpec", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.ProgressionSpec));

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
		/// Wraps an existing Java object instead of creating one; transfer decides whether this
		/// wrapper takes over the passed reference.
		/// </summary>
		protected ProgressionSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(IIB)V", "")]
		public unsafe ProgressionSpec (int nt, int nc, sbyte type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the runtime is activating this object for a Java
			// instance that already exists, so creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (nt);
			__args [1] = new JniArgumentValue (nc);
			// Java byte maps to sbyte, so a value above 127 must be passed in signed form, for
			// example 200 as -56.
			__args [2] = new JniArgumentValue (type);
			var __r = _members.InstanceMethods.StartCreateInstance ("(IIB)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IIB)V", this, __args);
		}
		
		/// <summary>
		/// The JNI signature lists the Java parameter types in order: three ints, an IntegerSpec, a
		/// byte and a ParameterList.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/IntegerSpec;BLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", "")]
		public unsafe ProgressionSpec (int nt, int nc, int nl, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IntegerSpec? dls, sbyte type, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList pl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (nt);
				__args [1] = new JniArgumentValue (nc);
				__args [2] = new JniArgumentValue (nl);
				// A null dls or pl is sent to Java as a null reference rather than failing here.
				__args [3] = new JniArgumentValue ((dls == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dls).Handle);
				__args [4] = new JniArgumentValue (type);
				__args [5] = new JniArgumentValue ((pl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/IntegerSpec;BLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/IntegerSpec;BLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", this, __args);
			} finally {
				// Keeps both managed wrappers, and with them their Java references, alive until
				// the JNI call has returned.
				global::System.GC.KeepAlive (dls);
				global::System.GC.KeepAlive (pl);
			}
		}

	}
}
#pragma warning restore 1591
