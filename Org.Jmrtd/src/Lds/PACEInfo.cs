/*
 * Binds the Java PACEInfo, a SecurityInfo subclass, and exposes only its object identifier as a
 * string. Reading ObjectIdentifier from managed code calls Java's getObjectIdentifier and copies
 * the returned Java string into a managed string. When a managed subclass overrides the property,
 * Java reaches it through n_GetObjectIdentifier, which turns the managed string back into a Java
 * string. Both directions share the static member table and the cached callback delegate.
 */
using Android.Runtime;
using Java.Interop;
using System;

#pragma warning disable CA1009, CA1033, CS1591

namespace Org.Jmrtd.Lds {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='PACEInfo']"
	[global::Android.Runtime.Register ("org/jmrtd/lds/PACEInfo", DoNotGenerateAcw=true)]
	public partial class PACEInfo : global::Org.Jmrtd.Lds.SecurityInfo {
		/// <summary>
		/// Lookup table for PACEInfo's own Java methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/PACEInfo", typeof (PACEInfo));

		/// <summary>
		/// Hides SecurityInfo's handle with the one for PACEInfo.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PACEInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once on the first handler request and reused after that.
		/// </summary>
		static Delegate? cb_getObjectIdentifier;
		static Delegate GetGetObjectIdentifierHandler ()
		{
			if (cb_getObjectIdentifier == null)
				cb_getObjectIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetObjectIdentifier);
			return cb_getObjectIdentifier;
		}

		/// <summary>
		/// Java's route to a managed override of the getter; the return value is a JNI reference
		/// handed back to Java.
		/// </summary>
		static IntPtr n_GetObjectIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.PACEInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.PACEInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a new Java string from the managed value and returns it to the JNI caller.
			return JNIEnv.NewString (__this.ObjectIdentifier);
		}

		/// <summary>
		/// Overrides SecurityInfo's property, so a call through a SecurityInfo reference reaches
		/// PACEInfo's Java getter.
		/// </summary>
		public override unsafe string? ObjectIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='PACEInfo']/method[@name='getObjectIdentifier' and count(parameter)=0]"
			[Register ("getObjectIdentifier", "()Ljava/lang/String;", "GetGetObjectIdentifierHandler")]
			get {
				const string __id = "getObjectIdentifier.()Ljava/lang/String;";
				// No arguments, hence null; the result comes back as a local object reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef releases that local reference after the text is copied; a null
				// Java string comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
