/*
 * Exposes a Java object's four int fields (ulx, uly, w, h) to C# as read/write properties, with
 * nothing cached on the managed side, so every get or set crosses JNI and reads or writes the
 * field on the Java object. One static member table, keyed by the Java class name, handles the
 * field access, constructor lookup and the class and type handles the runtime asks for.
 * Constructors either wrap an existing Java reference or create a new Java object and bind its
 * handle to the new managed instance. CoordInfoInvoker is a concrete type registered to the same
 * Java class, with a (handle, ownership) constructor that can wrap a Java reference to this
 * abstract class.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream {
	/// <java-name>
	/// com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/CoordInfo
	/// </java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/CoordInfo", DoNotGenerateAcw=true)]
	public abstract class CoordInfo : global::Java.Lang.Object {
		
		/// <java-name>
		/// h
		/// </java-name>
		[global::Android.Runtime.Register ("h")]
		public int H {
			get {
				// The key "h.I" pairs the Java field name with its JNI type signature I (int), and
				// both must match the Java field exactly for the lookup to succeed.
				return _members.InstanceFields.GetInt32Value ("h.I", this);
			}
			set {
				// The write goes straight into the Java field, so Java code reading h sees the new
				// value at once.
				_members.InstanceFields.SetValue ("h.I", this, value);
			}
		}

		/// <java-name>
		/// ulx
		/// </java-name>
		[global::Android.Runtime.Register ("ulx")]
		public int Ulx {
			get {
				// Same name-plus-signature key as H, here for the Java field ulx.
				return _members.InstanceFields.GetInt32Value ("ulx.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("ulx.I", this, value);
			}
		}

		/// <java-name>
		/// uly
		/// </java-name>
		[global::Android.Runtime.Register ("uly")]
		public int Uly {
			get {
				// Reads the Java field uly on each call, so a change made on the Java side shows
				// up here.
				return _members.InstanceFields.GetInt32Value ("uly.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("uly.I", this, value);
			}
		}

		/// <java-name>
		/// w
		/// </java-name>
		[global::Android.Runtime.Register ("w")]
		public int W {
			get {
				// Reads the Java field w on each call.
				return _members.InstanceFields.GetInt32Value ("w.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("w.I", this, value);
			}
		}
		/// <summary>
		/// Hides the base class handle with this class's own JNI class reference, taken from the
		/// shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006", Justification = "Naming this way for compatibility if inheritors use it.")]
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
		/// One table per managed type; the invoker below has its own, built with its own managed
		/// type, so ManagedPeerType differs between the two.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/CoordInfo", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.CoordInfo));

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this instance takes over that
		/// reference.
		/// </summary>
		protected CoordInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/class[@name='CoordInfo']/constructor[@name='CoordInfo' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060", Justification = "This is a generated binding.")]
		public unsafe CoordInfo ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already bound, for example when the Java side created the
			// instance and this managed peer is being attached, no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than a fixed type lets a managed subclass be built through
			// its own Java class.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the JNI local reference to this object, which then owns it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction, running the Java constructor with this signature if the
			// start step only allocated the object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/class[@name='CoordInfo']/constructor[@name='CoordInfo' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(IIII)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060", Justification = "This is a generated binding.")]
		public unsafe CoordInfo (int ulx, int uly, int w, int h)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Arguments go in the order of the (IIII)V signature: ulx, uly, w, h. Any int,
			// including negatives and zero, is passed through unchecked.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((int) ulx);
			__args [1] = new JniArgumentValue ((int) uly);
			__args [2] = new JniArgumentValue ((int) w);
			__args [3] = new JniArgumentValue ((int) h);
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(IIII)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// The same argument block is passed again so the Java constructor receives all four
			// values.
			_members.InstanceMethods.FinishCreateInstance ("(IIII)V", this, __args);
		}

	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/CoordInfo", DoNotGenerateAcw=true)]
	internal class CoordInfoInvoker : CoordInfo {
		/// <summary>
		/// Lets the runtime wrap a Java reference to CoordInfo in a concrete managed object.
		/// </summary>
		public CoordInfoInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/CoordInfo", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.CoordInfoInvoker));
	}

}
