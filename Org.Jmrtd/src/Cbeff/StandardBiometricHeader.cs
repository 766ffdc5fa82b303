/*
 * Wraps the Java class org/jmrtd/cbeff/StandardBiometricHeader, which holds a map from Java
 * Integer keys to byte arrays. The constructor and the Elements getter convert between a managed
 * IDictionary and a Java map through JavaDictionary, and n_GetElements converts the other way when
 * Java calls getElements on a managed subclass. Every JNI lookup goes through the static _members
 * table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Cbeff {
	[global::Android.Runtime.Register ("org/jmrtd/cbeff/StandardBiometricHeader", DoNotGenerateAcw=true)]
	public class StandardBiometricHeader : global::Java.Lang.Object, global::Java.IO.ISerializable {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Besides the map constructor, this is the only constructor; the runtime uses it to wrap
		/// headers that come back from Java calls.
		/// </summary>
		protected StandardBiometricHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getElements;
#pragma warning disable 0169
		static Delegate GetGetElementsHandler ()
		{
			if (cb_getElements == null)
				cb_getElements = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetElements);
			return cb_getElements;
		}

		static IntPtr n_GetElements (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Cbeff.StandardBiometricHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the dictionary returned by the managed override into a Java map local
			// reference for the Java caller.
			return global::Android.Runtime.JavaDictionary<Java.Lang.Integer, byte[]>.ToLocalJniHandle (__this.Elements);
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/cbeff/StandardBiometricHeader", typeof (StandardBiometricHeader));

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.cbeff']/class[@name='StandardBiometricHeader']/constructor[@name='StandardBiometricHeader' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.Integer, byte[]&gt;']]"
		[Register (".ctor", "(Ljava/util/Map;)V", "")]
		public unsafe StandardBiometricHeader (global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, byte[]>? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The dictionary becomes a Java Map local reference, which is deleted in finally after
			// the Java constructor returns.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<Java.Lang.Integer, byte[]>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the dictionary alive until the Java constructor has finished with the
				// converted map.
				global::System.GC.KeepAlive (p0);
			}
		}

		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, byte[]>? Elements {
			// Java declares the return type as SortedMap but it is exposed here as a plain
			// IDictionary, so the C# type does not promise any key order.
			[global::Android.Runtime.Register ("getElements", "()Ljava/util/SortedMap;", "GetGetElementsHandler")]
			get {
				const string __id = "getElements.()Ljava/util/SortedMap;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// FromJniHandle takes over the returned local reference and wraps the Java map
					// as a managed dictionary.
					return global::Android.Runtime.JavaDictionary<Java.Lang.Integer, byte[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
