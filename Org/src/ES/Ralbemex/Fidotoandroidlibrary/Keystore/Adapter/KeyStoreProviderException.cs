/*
 * Maps the Java KeyStoreProviderException onto a managed type derived from Java.Lang.Exception.
 * When Java code throws it, managed callers receive a wrapper they can catch by this type. The
 * static _members table carries the JNI class name and backs the handle and override properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter {
	/// <summary>
	/// Thrown when a key store provider cannot make, read or use a key.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='KeyStoreProviderException']"
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/KeyStoreProviderException", DoNotGenerateAcw=true)]
	public partial class KeyStoreProviderException : global::Java.Lang.Exception {
		/// <summary>
		/// Must name the same Java class as the Register attribute, slashes and case included.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/KeyStoreProviderException", typeof (KeyStoreProviderException));

		internal static IntPtr class_ref {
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

		/// <summary>
		/// Reports this type so that a managed subclass of the exception is told apart and its base
		/// calls go to the Java class directly.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Invoked by the runtime to wrap a thrown or returned Java exception; transfer says
		/// whether the reference passes to this wrapper.
		/// </summary>
		protected KeyStoreProviderException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
