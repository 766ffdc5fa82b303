/*
 * Exposes the static fields and static methods of one Java class to C# through JNI, so managed
 * code can read and write the Java fields and call the Java methods, whose bodies all run on the
 * Java side. Every member goes through the shared _members table, which finds the Java field or
 * method by a "name.signature" key and invokes it on that class. Before each call, arguments
 * become JNI local references, and the finally blocks release them. Managed byte arrays are copied
 * to Java and copied back afterwards, so any change the Java code makes shows up in the caller's
 * array. Results are converted to managed strings, byte arrays or peer wrappers, and the returned
 * local reference is released during that conversion; no field values are cached in C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Keystore.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']"
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/keystore/util/KeyUtils", DoNotGenerateAcw=true)]
	public class KeyUtils : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/field[@name='ALGORITHM']"
		[Register ("ALGORITHM")]
		public static string? Algorithm {
			// Each read fetches the current value of the Java static String field through JNI and
			// caches nothing, so a value set from Java or through the setter is seen on the next
			// read.
			get {
				// GetObjectValue returns a local reference, and TransferLocalRef makes GetString
				// take ownership of it and release it after building the managed string.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("ALGORITHM.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// Copies the managed string into a new Java string held as a JNI local reference,
				// which has to be freed by hand.
				var __id = JNIEnv.NewString (value);
				try {
					// Wrapped as a Local reference for the setter; once the Java static field
					// points at the string, the local reference is no longer needed to keep it
					// alive.
					_members.StaticFields.SetValue ("ALGORITHM.Ljava/lang/String;", new JniObjectReference (__id, JniObjectReferenceType.Local)); 
				} finally {
					// Freed in finally so the local reference does not leak when SetValue throws;
					// each JNI frame has a limited number of local reference slots.
					JNIEnv.DeleteLocalRef (__id);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/field[@name='APP_ID']"
		[Register ("APP_ID")]
		public const string AppId = (string) "FIDOKeyStore";

		// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/field[@name='KEY_SIZE']"
		[Register ("KEY_SIZE")]
		public static int KeySize {
			get {
				return _members.StaticFields.GetInt32Value ("KEY_SIZE.I");
			}
			set {
				// Writes the Java static int field directly, so every later reader of the field,
				// in Java or through this property, gets the new value.
				_members.StaticFields.SetValue ("KEY_SIZE.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/field[@name='PROVIDER']"
		[Register ("PROVIDER")]
		public static string? Provider {
			get {
				// Same read path as Algorithm: a fresh JNI field read on every access, with the
				// local reference released by GetString.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("PROVIDER.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// Same write path as Algorithm: a temporary Java string that lives only for the
				// duration of the SetValue call.
				var __id = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("PROVIDER.Ljava/lang/String;", new JniObjectReference (__id, JniObjectReferenceType.Local)); 
				} finally {
					JNIEnv.DeleteLocalRef (__id);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/field[@name='SIGNATURE_ALGORITHM']"
		[Register ("SIGNATURE_ALGORITHM")]
		public static string? SignatureAlgorithm {
			get {
				// Reads the Java field anew on each access; nothing is cached in C#.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("SIGNATURE_ALGORITHM.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// The temporary Java string is freed in the finally below whether or not the field
				// write succeeds.
				var __id = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("SIGNATURE_ALGORITHM.Ljava/lang/String;", new JniObjectReference (__id, JniObjectReferenceType.Local)); 
				} finally {
					JNIEnv.DeleteLocalRef (__id);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/field[@name='SIMMETRICAL_ALGORITHM']"
		[Register ("SIMMETRICAL_ALGORITHM")]
		public static string? SimmetricalAlgorithm {
			get {
				// Same pattern as the other String fields, using this field's own "name.type" key.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("SIMMETRICAL_ALGORITHM.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				var __id = JNIEnv.NewString (value);
				try {
					// The stored string is read back only through the getter, which queries Java
					// again.
					_members.StaticFields.SetValue ("SIMMETRICAL_ALGORITHM.Ljava/lang/String;", new JniObjectReference (__id, JniObjectReferenceType.Local)); 
				} finally {
					JNIEnv.DeleteLocalRef (__id);
				}
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class behind this binding, taken from _members; the reference
		/// belongs to _members, so callers should not free it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static table, so code in the Java.Lang.Object base class resolves
			// members against the same Java class as the members below.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this lets the Java.Lang.Object base tell this binding's
			// own Java class and managed type apart from those of a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type registered with _members, which is KeyUtils itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object: javaReference is its handle, and transfer
		/// says whether this wrapper takes over that reference or must make its own.
		/// </summary>
		protected KeyUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once by the static initializer, before any member here runs; every field access
		/// and method call in this class looks up its Java member through this table, bound to the
		/// Java class path given here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/util/KeyUtils", typeof (KeyUtils));

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/constructor[@name='KeyUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe KeyUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the base constructor has already attached a Java instance to this peer, no
			// second Java object is created, so construction ends here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Java constructor takes no arguments, so a null argument pointer goes with
				// the "()V" signature.
				JniArgumentValue* __args = null;
				// Allocates the Java object for the runtime type from GetType(), so a managed
				// subclass gets an instance of its own Java class rather than this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
				// The handle must be set before FinishCreateInstance, which receives this and
				// needs its Java reference; ownership of the local reference passes to the
				// wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object allocated above, completing
				// the two-step creation.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='getAndroidKeyStoreProviderNameForCurrentAndroidVersion' and count(parameter)=0]"
		public static unsafe string AndroidKeyStoreProviderNameForCurrentAndroidVersion {
			// The Java method is a static getter with no parameters, exposed as a read-only
			// property; each read makes a new JNI call.
			[Register ("getAndroidKeyStoreProviderNameForCurrentAndroidVersion", "()Ljava/lang/String;", "")]
			get {
				// Lookup key in _members: the Java method name followed by its JNI signature,
				// which declares no parameters and a String result.
				const string __id = "getAndroidKeyStoreProviderNameForCurrentAndroidVersion.()Ljava/lang/String;";
			try {
				// A null argument pointer matches the empty parameter list.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef lets GetString release the returned local reference once the
				// managed string is built.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='getDeviceDescription' and count(parameter)=0]"
		public static unsafe string DeviceDescription {
			// Like the property above, this calls the Java static method on every read and does
			// not keep the string.
			[Register ("getDeviceDescription", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDeviceDescription.()Ljava/lang/String;";
			try {
				// No arguments are marshalled, so there is nothing to release apart from the
				// result, which GetString handles.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='b64u' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("b64u", "([B)Ljava/lang/String;", "")]
		public static unsafe string B64u (byte[] data)
		{
			// NewArray copies the managed bytes into a new Java byte array held as a local
			// reference; the Java method works on that copy, not on data itself.
			var native_data = JNIEnv.NewArray (data);
			try {
				// The argument slots live on the stack, so they need no heap allocation and are
				// valid only for the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				// The result is a local reference to a Java string, passed straight to GetString
				// for conversion.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("b64u.([B)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// A null input produced no Java array, so there is nothing to copy back or delete.
				if (data != null) {
					// Copies the Java array back into data after the call, so bytes the Java
					// method changed reach the caller; with data = {1,2,3}, if Java wrote 9 into
					// element 0, data becomes {9,2,3} here.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the copy back has finished.
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='b64ud' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("b64ud", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] B64ud (string data)
		{
			// Java strings are immutable, so unlike the array overloads nothing is copied back;
			// the local reference only needs deleting.
			var native_data = JNIEnv.NewString (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("b64ud.(Ljava/lang/String;)[B", __args);
				// GetArray copies the returned Java byte[] into a new managed byte[] and frees the
				// returned local reference; the nullable cast allows for a null result.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Freed in finally so the argument string does not leak if the Java call throws.
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='base642Hex' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("base642Hex", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] Base642Hex (string data)
		{
			// Same marshalling as B64ud: a String goes in and a byte[] comes out, with no copy
			// back of the argument.
			var native_data = JNIEnv.NewString (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("base642Hex.(Ljava/lang/String;)[B", __args);
				// The managed array returned here is a fresh copy, independent of any array the
				// Java side keeps.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='createJWTToken' and count(parameter)=2 and parameter[1][@type='java.security.PrivateKey'] and parameter[2][@type='java.lang.String']]"
		[Register ("createJWTToken", "(Ljava/security/PrivateKey;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateJWTToken (global::Java.Security.IPrivateKey? privateKey, string? userId)
		{
			// Key for the two-parameter Java overload; the three-parameter overload below uses a
			// different signature string, which is how _members tells them apart.
			const string __id = "createJWTToken.(Ljava/security/PrivateKey;Ljava/lang/String;)Ljava/lang/String;";
			// Created before the try, so the finally below releases it even if the Java call
			// fails.
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null privateKey becomes IntPtr.Zero, which Java receives as null; otherwise
				// the peer's existing handle is passed and no new reference is made, so only the
				// string needs deleting later.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) privateKey) == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (native_userId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
				// Keeps the key's managed peer alive until Java has returned, so finalization
				// cannot release its Java reference while the call still uses it.
				global::System.GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='createJWTToken' and count(parameter)=3 and parameter[1][@type='java.security.PrivateKey'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("createJWTToken", "(Ljava/security/PrivateKey;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateJWTToken (global::Java.Security.IPrivateKey? privateKey, string? userId, string? provider)
		{
			// Three-parameter variant: the same steps as the two-parameter one, plus provider
			// passed as a third Java string.
			const string __id = "createJWTToken.(Ljava/security/PrivateKey;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_userId = JNIEnv.NewString (userId);
			IntPtr native_provider = JNIEnv.NewString (provider);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) privateKey) == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (native_userId);
				__args [2] = new JniArgumentValue (native_provider);
				// Slots follow the Java parameter order of key, user id and provider; slots 1 and
				// 2 are both strings, so swapping them would still match the signature, and the
				// order has to be kept by hand.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
				// Both Java strings are freed and neither is copied back; the key is only kept
				// alive.
				JNIEnv.DeleteLocalRef (native_provider);
				global::System.GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='decrypt' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[Register ("decrypt", "([BLjava/lang/String;)[B", "")]
		public static unsafe byte[] Decrypt (byte[] encodedMessage, string? key)
		{
			// Mixed arguments: the byte array is copied to Java and back, while the key string is
			// only created and deleted.
			const string __id = "decrypt.([BLjava/lang/String;)[B";
			var native_encodedMessage = JNIEnv.NewArray (encodedMessage);
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_encodedMessage);
				__args [1] = new JniArgumentValue (native_key);
				// The result arrives as a local reference to a Java byte[] and is converted by
				// GetArray.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (encodedMessage != null) {
					// The copy back happens even though the method returns its own result, so
					// encodedMessage also reflects any in-place writes Java made to the argument
					// array.
					JNIEnv.CopyArray (native_encodedMessage, encodedMessage);
					JNIEnv.DeleteLocalRef (native_encodedMessage);
				}
				// The key string is not copied back, since Java strings cannot change.
				JNIEnv.DeleteLocalRef (native_key);
				global::System.GC.KeepAlive (encodedMessage);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='encodeHex' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encodeHex", "([B)[B", "")]
		public static unsafe byte[] EncodeHex (byte[] data)
		{
			// Same round trip as B64u, except the result is a byte[] rather than a string.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encodeHex.([B)[B", __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					// Any change the Java method makes to its argument array is written back into
					// data here.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='encrypt' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[Register ("encrypt", "([BLjava/lang/String;)[B", "")]
		public static unsafe byte[] Encrypt (byte[] message, string? passphrase)
		{
			// Same pattern as Decrypt with message and passphrase; because of the copy back,
			// message can change if the Java method writes into its array argument.
			const string __id = "encrypt.([BLjava/lang/String;)[B";
			var native_message = JNIEnv.NewArray (message);
			IntPtr native_passphrase = JNIEnv.NewString (passphrase);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_passphrase);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (message != null) {
					// Runs after the call returns or throws, so message is updated in both cases.
					JNIEnv.CopyArray (native_message, message);
					JNIEnv.DeleteLocalRef (native_message);
				}
				JNIEnv.DeleteLocalRef (native_passphrase);
				global::System.GC.KeepAlive (message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='findKeyPermanentlyInvalidatedException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("findKeyPermanentlyInvalidatedException", "(Ljava/lang/Throwable;)Z", "")]
		public static unsafe bool FindKeyPermanentlyInvalidatedException (global::Java.Lang.Throwable? cause)
		{
			// No argument needs converting or freeing here, because cause already has a Java
			// handle; the finally only keeps it alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cause becomes a Java null.
				__args [0] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
				// Boolean methods return their value directly, with no reference to release.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("findKeyPermanentlyInvalidatedException.(Ljava/lang/Throwable;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (cause);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='findUserNotAuthenticatedException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("findUserNotAuthenticatedException", "(Ljava/lang/Throwable;)Z", "")]
		public static unsafe bool FindUserNotAuthenticatedException (global::Java.Lang.Throwable? cause)
		{
			// Same shape as FindKeyPermanentlyInvalidatedException, differing only in the Java
			// method it calls.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("findUserNotAuthenticatedException.(Ljava/lang/Throwable;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (cause);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='fromBytesToPrivateKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("fromBytesToPrivateKey", "([B)Ljava/security/PrivateKey;", "")]
		public static unsafe global::Java.Security.IPrivateKey? FromBytesToPrivateKey (byte[]? key64)
		{
			// key64 is declared nullable, and the null check in finally covers that case by
			// skipping the copy back and delete.
			var native_key64 = JNIEnv.NewArray (key64);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key64);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBytesToPrivateKey.([B)Ljava/security/PrivateKey;", __args);
				// GetObject wraps the returned Java object in a managed peer of the interface type
				// and takes over the local reference; a Java null becomes a C# null.
				return global::Java.Lang.Object.GetObject<global::Java.Security.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (key64 != null) {
					JNIEnv.CopyArray (native_key64, key64);
					JNIEnv.DeleteLocalRef (native_key64);
				}
				global::System.GC.KeepAlive (key64);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='fromBytesToPublicKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("fromBytesToPublicKey", "([B)Ljava/security/PublicKey;", "")]
		public static unsafe global::Java.Security.IPublicKey? FromBytesToPublicKey (byte[]? publicKeyData)
		{
			// Same steps as FromBytesToPrivateKey, with the result wrapped as a public key peer.
			var native_publicKeyData = JNIEnv.NewArray (publicKeyData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publicKeyData);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBytesToPublicKey.([B)Ljava/security/PublicKey;", __args);
				// The returned reference is owned by the new wrapper after this call.
				return global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (publicKeyData != null) {
					JNIEnv.CopyArray (native_publicKeyData, publicKeyData);
					JNIEnv.DeleteLocalRef (native_publicKeyData);
				}
				global::System.GC.KeepAlive (publicKeyData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='fromPrivateKeyToBytes' and count(parameter)=1 and parameter[1][@type='java.security.PrivateKey']]"
		[Register ("fromPrivateKeyToBytes", "(Ljava/security/PrivateKey;)[B", "")]
		public static unsafe byte[] FromPrivateKeyToBytes (global::Java.Security.IPrivateKey? privateKey)
		{
			// The key is passed by its existing handle, so only the returned array reference needs
			// handling, and GetArray does that.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null key is sent to Java as null.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) privateKey) == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromPrivateKeyToBytes.(Ljava/security/PrivateKey;)[B", __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='fromPublicKeyToBytes' and count(parameter)=1 and parameter[1][@type='java.security.PublicKey']]"
		[Register ("fromPublicKeyToBytes", "(Ljava/security/PublicKey;)[B", "")]
		public static unsafe byte[] FromPublicKeyToBytes (global::Java.Security.IPublicKey? publicKey)
		{
			// Mirror of FromPrivateKeyToBytes for a public key: passed by handle, kept alive,
			// result copied into a managed array.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) publicKey) == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromPublicKeyToBytes.(Ljava/security/PublicKey;)[B", __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (publicKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='generateCertificate' and count(parameter)=1 and parameter[1][@type='java.security.KeyPair']]"
		[Register ("generateCertificate", "(Ljava/security/KeyPair;)Ljava/security/cert/X509Certificate;", "")]
		public static unsafe global::Java.Security.Cert.X509Certificate? GenerateCertificate (global::Java.Security.KeyPair? keyPair)
		{
			// keyPair is passed by handle and kept alive until the call returns; the result is
			// wrapped as an X509Certificate peer.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) keyPair) == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyPair).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateCertificate.(Ljava/security/KeyPair;)Ljava/security/cert/X509Certificate;", __args);
				// GetObject gives a managed wrapper for the returned Java object; a Java null
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (keyPair);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='generateCertificate2' and count(parameter)=1 and parameter[1][@type='java.security.KeyPair']]"
		[Register ("generateCertificate2", "(Ljava/security/KeyPair;)[B", "")]
		public static unsafe byte[] GenerateCertificate2 (global::Java.Security.KeyPair? keyPair)
		{
			// Takes the same argument as GenerateCertificate but returns the Java method's byte[]
			// result, copied into a managed array.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) keyPair) == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyPair).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateCertificate2.(Ljava/security/KeyPair;)[B", __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (keyPair);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='generateKeyPairStandard' and count(parameter)=0]"
		[Register ("generateKeyPairStandard", "()Ljava/security/KeyPair;", "")]
		public static unsafe global::Java.Security.KeyPair? GenerateKeyPairStandard ()
		{
			// With no arguments the argument pointer is null, and the returned Java KeyPair is
			// wrapped by GetObject.
			const string __id = "generateKeyPairStandard.()Ljava/security/KeyPair;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Java.Security.KeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='getAndroidId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getAndroidId", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string? GetAndroidId (global::Android.Content.Context? context)
		{
			// context is passed by handle and kept alive; GetString converts the result and frees
			// its local reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getAndroidId.(Landroid/content/Context;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='getHash' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("getHash", "([B)[B", "")]
		public static unsafe byte[] GetHash (byte[] cadena)
		{
			// Byte-array overload: the input is copied to Java and back; the string overload below
			// uses the signature "(Ljava/lang/String;)[B" and does no copy back.
			var native_cadena = JNIEnv.NewArray (cadena);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cadena);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getHash.([B)[B", __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (cadena != null) {
					// Writes any Java-side change to the input back into cadena.
					JNIEnv.CopyArray (native_cadena, cadena);
					JNIEnv.DeleteLocalRef (native_cadena);
				}
				global::System.GC.KeepAlive (cadena);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='getHash' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getHash", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] GetHash (string cadena)
		{
			// String overload; C# overload resolution picks it for string arguments, and its JNI
			// signature selects the matching Java overload.
			var native_cadena = JNIEnv.NewString (cadena);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cadena);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getHash.(Ljava/lang/String;)[B", __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_cadena);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='getProperty' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getProperty", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? GetProperty (global::Android.Content.Context? context, string propertyName)
		{
			// Unlike most string-returning members here, the result is declared string?, so
			// callers should be ready for null.
			const string __id = "getProperty.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_propertyName = JNIEnv.NewString (propertyName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is sent to Java as null.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_propertyName);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// propertyName's Java string is freed and context is kept alive until after the
				// call.
				JNIEnv.DeleteLocalRef (native_propertyName);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='hex2Base64' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hex2Base64", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Hex2Base64 (string data)
		{
			// String in, string out: one Java string is created and freed, and the result is
			// converted with its reference released.
			var native_data = JNIEnv.NewString (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("hex2Base64.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='hex2String' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hex2String", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Hex2String (string data)
		{
			// Same marshalling as Hex2Base64, calling a different Java method.
			var native_data = JNIEnv.NewString (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("hex2String.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='normalizeHostName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("normalizeHostName", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string NormalizeHostName (string url)
		{
			// url is passed as a Java string, which is the only argument reference to release.
			var native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("normalizeHostName.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='sign' and count(parameter)=2 and parameter[1][@type='java.security.PrivateKey'] and parameter[2][@type='byte[]']]"
		[Register ("sign", "(Ljava/security/PrivateKey;[B)[B", "")]
		public static unsafe byte[] Sign (global::Java.Security.IPrivateKey? privateKey, byte[] data)
		{
			// data is copied to Java and back, and privateKey is passed by handle; both are kept
			// alive until the copy back is done.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null key becomes a Java null, as elsewhere in this class.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) privateKey) == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("sign.(Ljava/security/PrivateKey;[B)[B", __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='sign' and count(parameter)=3 and parameter[1][@type='java.security.PrivateKey'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.lang.String']]"
		[Register ("sign", "(Ljava/security/PrivateKey;[BLjava/lang/String;)[B", "")]
		public static unsafe byte[] Sign (global::Java.Security.IPrivateKey? privateKey, byte[] data, string provider)
		{
			// The three-parameter overload adds a provider string, which is freed after the call;
			// the two-parameter overload above has no such argument.
			const string __id = "sign.(Ljava/security/PrivateKey;[BLjava/lang/String;)[B";
			var native_data = JNIEnv.NewArray (data);
			IntPtr native_provider = JNIEnv.NewString (provider);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) privateKey) == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (native_data);
				// provider goes last to match the Java parameter order in the signature.
				__args [2] = new JniArgumentValue (native_provider);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					// As in the other overload, data receives any change the Java method made to
					// its array.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				JNIEnv.DeleteLocalRef (native_provider);
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='string2Hex' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("string2Hex", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] String2Hex (string data)
		{
			// String in, byte[] out, with no copy back of the argument.
			var native_data = JNIEnv.NewString (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("string2Hex.(Ljava/lang/String;)[B", __args);
				// GetArray turns the returned Java array into a new managed byte[].
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.util']/class[@name='KeyUtils']/method[@name='verifySignature' and count(parameter)=3 and parameter[1][@type='java.security.PublicKey'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("verifySignature", "(Ljava/security/PublicKey;[B[B)Z", "")]
		public static unsafe bool VerifySignature (global::Java.Security.IPublicKey? publicKey, byte[] data, byte[] signature)
		{
			// Each array is copied into its own Java array before the try, and both are copied
			// back and freed afterwards, so the caller sees any change the Java method makes to
			// either.
			var native_data = JNIEnv.NewArray (data);
			var native_signature = JNIEnv.NewArray (signature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) publicKey) == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (native_signature);
				// The Java boolean becomes the C# bool directly, with no result reference to free.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("verifySignature.(Ljava/security/PublicKey;[B[B)Z", __args);
				return __rm;
			} finally {
				// Copy back for data; this runs before the signature array is handled.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Each array is checked for null separately, so one null array does not stop the
				// other from being copied back and freed.
				if (signature != null) {
					JNIEnv.CopyArray (native_signature, signature);
					JNIEnv.DeleteLocalRef (native_signature);
				}
				// The key peer and both arrays stay reachable until all copies back have finished.
				global::System.GC.KeepAlive (publicKey);
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (signature);
			}
		}
	}
}
