/*
 * Wraps a Java action object so managed code can read four of its string values. Each property
 * getter calls the matching Java getter on the existing Java instance through JNI, then converts
 * the returned Java string into a .NET string. All getters share one static peer-members table
 * that ties the Java class to this managed type, so its JNI class and method lookups are reused
 * across calls. Managed code never builds instances here: the only constructor wraps a Java
 * reference that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Actions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.actions']/class[@name='CoreAction']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/actions/CoreAction", DoNotGenerateAcw=true)]
	public class CoreAction : global::Java.Lang.Object {
		/// <summary>
		/// One table per managed type, created on first use of the class. Every JNI call in this
		/// class goes through it, and the Java class name given here must match the name in the
		/// Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/actions/CoreAction", typeof (CoreAction));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared table on each access rather than
		/// stored.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the Java.Lang.Object base which Java class
			// and which managed type this wrapper represents.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java object, and transfer says whether this
		/// wrapper takes over the given reference. Because it is protected and the only
		/// constructor, managed code can receive Java instances of this class but cannot create
		/// them.
		/// </summary>
		protected CoreAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.actions']/class[@name='CoreAction']/method[@name='getApp' and count(parameter)=0]"
		public unsafe string? App {
			[Register ("getApp", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getApp.()Ljava/lang/String;";
				// A nonvirtual call runs the getter declared on this Java class itself, not an
				// override in a Java subclass. The method is looked up by the name-and-signature
				// key above.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the conversion release the local JNI reference once the
				// string is copied. A null Java string becomes null, which is why the property is
				// nullable. Url, Market and Share below follow the same three steps with their own
				// getter keys.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.actions']/class[@name='CoreAction']/method[@name='getUrl' and count(parameter)=0]"
		public unsafe string? Url {
			[Register ("getUrl", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.actions']/class[@name='CoreAction']/method[@name='getMarket' and count(parameter)=0]"
		public unsafe string? Market {
			[Register ("getMarket", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMarket.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.actions']/class[@name='CoreAction']/method[@name='getShare' and count(parameter)=0]"
		public unsafe string? Share {
			[Register ("getShare", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getShare.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
