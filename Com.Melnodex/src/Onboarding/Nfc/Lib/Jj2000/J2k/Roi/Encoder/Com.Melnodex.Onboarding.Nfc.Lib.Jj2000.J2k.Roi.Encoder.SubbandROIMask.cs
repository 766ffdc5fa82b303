/*
 * Binds the Java SubbandROIMask class so managed code can read and write its fields, create
 * instances and call getSubbandRectROIMask, and so a managed subclass can override that method.
 * Each field property goes through the shared _members table using a name.signature key. The four
 * object-valued fields hold further SubbandROIMask instances, so one mask can reference others.
 * Managed calls go out through InvokeVirtualObjectMethod, while Java calls into a managed override
 * come back through n_GetSubbandRectROIMask_II, whose delegate the Register attribute names.
 * Because the class is abstract, a Java object with no managed subclass is wrapped as
 * SubbandROIMaskInvoker.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask", DoNotGenerateAcw=true)]
	public abstract class SubbandROIMask : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/field[@name='h']"
		[Register ("h")]
		public int H {
			get {
				// Every read and write crosses JNI. The key "h.I" names the Java int field h, so a
				// renamed Java field breaks this lookup only at run time.
				return _members.InstanceFields.GetInt32Value ("h.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("h.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/field[@name='hh']"
		[Register ("hh")]
		protected global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask Hh {
			get {
				// GetObjectValue returns a local reference that GetObject takes over with
				// TransferLocalRef. It yields the existing managed peer or a new wrapper, and null
				// when the Java field is null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask> (_members.InstanceFields.GetObjectValue ("hh.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a fresh local reference for value, zero for null, so null
				// stores Java null. The finally block deletes that reference even if SetValue
				// throws, so repeated writes do not fill the JNI local reference table.
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("hh.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/field[@name='hl']"
		[Register ("hl")]
		protected global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask Hl {
			get {
				// Same reference handling as Hh, applied to the Java field hl.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask> (_members.InstanceFields.GetObjectValue ("hl.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The temporary local reference is deleted in finally, as in Hh.
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("hl.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/field[@name='isNode']"
		[Register ("isNode")]
		protected bool IsNode {
			get {
				// Z is the JNI signature for boolean, so this accesses the Java boolean field
				// isNode.
				return _members.InstanceFields.GetBooleanValue ("isNode.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("isNode.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/field[@name='lh']"
		[Register ("lh")]
		protected global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask Lh {
			get {
				// Same reference handling as Hh, applied to the Java field lh.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask> (_members.InstanceFields.GetObjectValue ("lh.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("lh.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/field[@name='ll']"
		[Register ("ll")]
		protected global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask Ll {
			get {
				// Same reference handling as Hh, applied to the Java field ll.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask> (_members.InstanceFields.GetObjectValue ("ll.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("ll.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/field[@name='ulx']"
		[Register ("ulx")]
		public int Ulx {
			get {
				// Ulx, Uly and W follow the same pattern as H, each keyed by its own Java int
				// field.
				return _members.InstanceFields.GetInt32Value ("ulx.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("ulx.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/field[@name='uly']"
		[Register ("uly")]
		public int Uly {
			get {
				return _members.InstanceFields.GetInt32Value ("uly.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("uly.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/field[@name='w']"
		[Register ("w")]
		public int W {
			get {
				return _members.InstanceFields.GetInt32Value ("w.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("w.I", this, value);
			}
		}

		/// <summary>
		/// Reads the Java class from _members on each access.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Adopts an existing Java object; transfer says whether this wrapper takes ownership of
		/// the reference.
		/// </summary>
		protected SubbandROIMask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/constructor[@name='SubbandROIMask' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(IIII)V", "")]
		public unsafe SubbandROIMask (int ulx, int uly, int w, int h) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a peer was already bound before this body ran, so no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;


			// (IIII)V selects the Java constructor taking four ints, passed in the order ulx, uly,
			// w, h.
			const string __id = "(IIII)V";
			var native_ulx = new JniArgumentValue (ulx);
			var native_uly = new JniArgumentValue (uly);
			var native_w = new JniArgumentValue (w);
			var native_h = new JniArgumentValue (h);
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = native_ulx;
			__args [1] = native_uly;
			__args [2] = native_w;
			__args [3] = native_h;
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// As in the other constructors, binding the handle before FinishCreateInstance lets
			// Java callbacks made during construction reach this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Delegate for the Java-to-managed path, created on first request and reused afterwards.
		/// </summary>
		static Delegate? cb_getSubbandRectROIMask_II;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on GetSubbandRectROIMask names this method. The runtime asks it
		/// for a delegate when it registers a managed subclass that overrides the method.
		/// </summary>
		static Delegate GetGetSubbandRectROIMask_IIHandler ()
		{
			if (cb_getSubbandRectROIMask_II == null)
				cb_getSubbandRectROIMask_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetSubbandRectROIMask_II);
			return cb_getSubbandRectROIMask_II;
		}

		/// <summary>
		/// Runs when Java calls getSubbandRectROIMask on an object with a managed override. It
		/// finds the managed peer without taking ownership of native__this, calls the virtual
		/// method, and returns the result to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetSubbandRectROIMask_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetSubbandRectROIMask (x, y));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='SubbandROIMask']/method[@name='getSubbandRectROIMask' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getSubbandRectROIMask", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask;", "GetGetSubbandRectROIMask_IIHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask GetSubbandRectROIMask (int x, int y)
		{
			const string __id = "getSubbandRectROIMask.(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask;";
			var native_x = new JniArgumentValue (x);
			var native_y = new JniArgumentValue (y);
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = native_x;
			__args [1] = native_y;
			// For a managed subclass, this call runs the Java implementation non-virtually, so an
			// override that calls base reaches Java instead of coming back to itself. The
			// arguments x and y are passed in that order.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned local reference to GetObject, which gives back
			// the existing peer or a new wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.SubbandROIMask> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Per-class table of Java members that every field property, constructor and method above
		/// looks up through.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask", typeof (SubbandROIMask));
	}
}
