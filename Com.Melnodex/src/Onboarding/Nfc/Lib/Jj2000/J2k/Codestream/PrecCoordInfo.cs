/*
 * Exposes to managed code a Java object that extends CoordInfo with two int fields, xref and yref.
 * The properties read and write those Java fields on every access, so no value is cached on the
 * managed side. The public constructors create the Java instance through JNI and bind it to this
 * wrapper, while the protected one wraps a handle that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/class[@name='PrecCoordInfo']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/PrecCoordInfo", DoNotGenerateAcw=true)]
	public class PrecCoordInfo : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.CoordInfo {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/class[@name='PrecCoordInfo']/field[@name='xref']"
		[Register ("xref")]
		public int Xref {
			get {
				return _members.InstanceFields.GetInt32Value ("xref.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("xref.I", this, value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/class[@name='PrecCoordInfo']/field[@name='yref']"
		[Register ("yref")]
		public int Yref {
			// Uses the same JNI field access as Xref, for the field yref.
			get {
				return _members.InstanceFields.GetInt32Value ("yref.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("yref.I", this, value);
			}
		}
		
		/// <summary>
		/// Hides the base class's class_ref with this type's own Java class handle. Code reaching
		/// PrecCoordInfo.class_ref gets this class, not CoordInfo.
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
		/// Wraps an existing Java object without creating a new one. The transfer argument decides
		/// whether the wrapper takes over the reference.
		/// </summary>
		protected PrecCoordInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/class[@name='PrecCoordInfo']/constructor[@name='PrecCoordInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PrecCoordInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle was already attached while the base constructor ran, returning here
			// skips creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;
			
			const string __id = "()V";
			try {
				// The runtime type is passed instead of PrecCoordInfo so that a managed subclass
				// gets an instance of its own class. The handle must be bound between
				// StartCreateInstance and FinishCreateInstance, so keep these three calls in this
				// order.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef hands the local reference to the wrapper, which then owns it,
				// so no separate delete follows.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/class[@name='PrecCoordInfo']/constructor[@name='PrecCoordInfo' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register (".ctor", "(IIIIII)V", "")]
		public unsafe PrecCoordInfo (int ulx, int uly, int w, int h, int xref, int yref) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			const string __id = "(IIIIII)V";
			try {
				// The arguments are written in the order of the (IIIIII)V signature. All six are
				// int, so swapping two would send values to the wrong Java parameters without any
				// error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (ulx);
				__args [1] = new JniArgumentValue (uly);
				__args [2] = new JniArgumentValue (w);
				__args [3] = new JniArgumentValue (h);
				__args [4] = new JniArgumentValue (xref);
				__args [5] = new JniArgumentValue (yref);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Names the Java class used for every field, constructor and class-handle lookup in this
		/// file.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/PrecCoordInfo", typeof (PrecCoordInfo));
	}
}
