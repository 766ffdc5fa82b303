/*
 * Exposes the Java class AndroidKeyStoreProvider18 to C# as a managed peer deriving from
 * AndroidKeyStoreProviderBase. Every outward call goes through the static _members table:
 * arguments are placed in a stack-allocated JniArgumentValue array, and returned local references
 * are wrapped as managed objects. Calls also run the other way. GenerateKeyPair forwards to Java,
 * while GetGenerateKeyPair_Ljava_lang_String_Handler gives Java a cached delegate to
 * n_GenerateKeyPair_Ljava_lang_String_, which finds the managed peer and runs its C# override.
 * GetInstance calls the Java static factory and wraps what it returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter {
	/// <summary>
	/// The attribute ties this type to the existing Java class by its JNI name, and
	/// DoNotGenerateAcw means no Java callable wrapper is produced for this type itself.
	/// </summary>
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProvider18", DoNotGenerateAcw=true)]
	public class AndroidKeyStoreProvider18 : global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProviderBase {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Resolves the Java class by its JNI name once per type. JniPeerMembers, ThresholdClass
		/// and ThresholdType all read from it, so the base class looks up methods against this
		/// class and not its own.
		/// </summary>
		static readonly JniPeerMembers _members =                     new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProvider18", typeof (global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider18));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer decides whether
		/// this peer takes over the given reference or only borrows it.
		/// </summary>
		protected AndroidKeyStoreProvider18 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_generateKeyPair_Ljava_lang_String_;
#pragma warning disable MA0099

		[global::Android.Runtime.Register ("generateKeyPair", "(Ljava/lang/String;)Ljava/security/KeyPair;", "GetGenerateKeyPair_Ljava_lang_String_Handler")]
		public override unsafe global::Java.Security.KeyPair? GenerateKeyPair (string? alias)
		{
			// NewString gives IntPtr.Zero for a null alias, so Java receives null. The finally
			// block deletes this local reference even when the Java call throws.
			IntPtr native_alias = JNIEnv.NewString (alias);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_alias);
				// Dispatches virtually when the object is exactly AndroidKeyStoreProvider18. For a
				// managed subclass it calls this class's Java implementation non-virtually, so an
				// override that calls base does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateKeyPair.(Ljava/lang/String;)Ljava/security/KeyPair;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it. A zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Security.KeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_alias);
			}
		}
#pragma warning restore MA0099

#pragma warning disable MA0099

		/**
		* <summary> Get singleton instance of this Provider </summary>
		* <returns>  Singleton instance of {@link AndroidKeyStoreProvider} </returns>
		*/
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Les/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProvider18;", "")]
		public new static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider18? GetInstance (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as IntPtr.Zero, which Java sees as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Les/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProvider18;", __args);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider18> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context peer reachable until the JNI call has returned, so its handle
				// cannot be released while Java is still using it.
				GC.KeepAlive (context);
			}
		}
#pragma warning restore MA0099

		// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProvider18']/constructor[@name='AndroidKeyStoreProvider18' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		protected unsafe AndroidKeyStoreProvider18 (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java created the object first and the runtime is activating this managed peer,
			// Handle is already set, and creating a second Java instance would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StartCreateInstance allocates the Java object for the actual runtime type.
				// SetHandle registers it before FinishCreateInstance runs the Java constructor, so
				// callbacks made during construction can find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		static Delegate GetGenerateKeyPair_Ljava_lang_String_Handler ()
		{
			// The delegate is created once and cached. The static field also keeps it from being
			// collected while Java may still call it.
			if (cb_generateKeyPair_Ljava_lang_String_ == null)
				cb_generateKeyPair_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateKeyPair_Ljava_lang_String_);
			return cb_generateKeyPair_Ljava_lang_String_;
		}

		static IntPtr n_GenerateKeyPair_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
		{
			// The handles are borrowed from the calling JNI frame and are not owned here, hence
			// DoNotTransfer.
			var __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider18> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.KeyPair? __ret = __this.GenerateKeyPair (alias);
			// Returns a new local reference, or zero for a null pair, as the Java method's return
			// value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
	}
}
