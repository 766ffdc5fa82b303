/*
 * Lets C# code create and hold instances of the Java class
 * com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.MaxShiftSpec through JNI. Every member resolves
 * the Java class through one shared peer-members table. The protected constructor wraps a Java
 * object that already exists. The public constructor builds a new Java object from two ints and a
 * byte and binds it to this managed instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi']/class[@name='MaxShiftSpec']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/MaxShiftSpec", DoNotGenerateAcw=true)]
	public class MaxShiftSpec : ModuleSpec {
		/// <summary>
		/// Looks up the Java class once and caches its constructor ID. The class name string must
		/// name exactly the Java class this type wraps, because every member below resolves through
		/// this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/MaxShiftSpec", typeof (MaxShiftSpec));

		/// <summary>
		/// Raw JNI handle of the resolved Java class, for other code in this assembly that needs
		/// the class reference itself.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1201:Do not use properties that return arrays", Justification = "Required to match Java API")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base object this class's own Java class handle and managed type, in place of
		/// the ones ModuleSpec reports.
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
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		protected MaxShiftSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi']/class[@name='MaxShiftSpec']/constructor[@name='MaxShiftSpec' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte']]"
		[global::Android.Runtime.Register (".ctor", "(IIB)V", "")]
		public unsafe MaxShiftSpec (int nt, int nc, sbyte type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so a non-zero handle here means a Java object is
			// already bound to this instance. In that case no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The values are stored in the order the Java constructor (IIB)V expects: int, int,
			// byte. sbyte matches Java's signed byte, so values from -128 to 127 arrive unchanged.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new JniArgumentValue (nt);
			__args [1] = new JniArgumentValue (nc);
			__args [2] = new JniArgumentValue (type);
			// GetType() is passed rather than this class, so a managed subclass gets an instance
			// of its own Java counterpart.
			global::Java.Interop.JniObjectReference native__p0 = _members.InstanceMethods.StartCreateInstance ("(IIB)V", this.GetType (), __args);
			// The local reference is handed to this object before FinishCreateInstance runs the
			// Java constructor. Any call back from Java during construction therefore already
			// finds this managed peer.
			base.SetHandle (native__p0.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IIB)V", this, __args);
		}
	}
}
