/*
 * Exposes a Java response-options class and its inner classes to C# as Android binding peers.
 * Every property reads or writes the matching Java field through JNI and holds no managed state.
 * Each class keeps one static JniPeerMembers table, built from its JNI class name and shared by
 * all its field accessors, constructors and runtime overrides. Object-valued setters create a
 * temporary local reference, store it into the field and delete it in a finally block. Getters
 * hand the returned local reference to a conversion helper with TransferLocalRef, so that helper
 * releases it. The inner classes are non-static Java inner classes, so each public constructor
 * needs an outer ResponseAssertionOptions instance whose handle becomes the single JNI constructor
 * argument.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean
{
	// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions']"
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions", DoNotGenerateAcw=true)]
	public class ResponseAssertionOptions : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle, read from the shared peer members table; 'new' hides the inherited
		/// member of the same name so this type reports its own Java class rather than the base
		/// one.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the same static table that this class's own accessors use, so field
		/// and method lookups are resolved once per type and reused by every instance.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this binding covers, so it can tell a
		/// call on this exact type from one on a managed subclass.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both must describe the same class, since they are
		/// read from the same members table.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; the runtime uses it
		/// when turning a JNI handle into a managed peer, and 'transfer' says whether the passed
		/// reference is adopted and released by the peer or left with the caller.
		/// </summary>
		protected ResponseAssertionOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Built once per type during static initialization; the slash-separated JNI name must
		/// match the Java class exactly, or every field and constructor lookup through this table
		/// fails at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions", typeof (ResponseAssertionOptions));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions']/constructor[@name='ResponseAssertionOptions' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ResponseAssertionOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero, so a non-zero value here means this instance is
			// already bound to a Java object and must not get a second one.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the no-argument Java constructor (no parameters, void return); it
			// must equal the signature in the Register attribute above.
			const string __id = "()V";
			// Allocates the Java object for the runtime type, which can be a managed subclass, and
			// returns a local reference to it.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Binds the new object to this peer; TransferLocalRef lets SetHandle take over and
			// free the local reference, which is why it is not deleted here.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the allocated object; it must come after SetHandle
			// because it works through this peer's now-valid handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AllowCredential']"
		[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$AllowCredential", DoNotGenerateAcw=true)]
		public class AllowCredential : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AllowCredential']/field[@name='id']"
			[Register ("id")]
			public string? Id {
				// Each read crosses JNI and returns the Java field's current value; nothing is
				// cached on the managed side, so changes made from Java code show up at once.
				get {
					// The "name.descriptor" key selects the field; GetObjectValue returns a local
					// reference that GetString takes over and converts, and a Java null field
					// comes back as a null string.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("id.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Strings need a temporary Java string object: create it, store it into the field,
				// then release the local reference.
				set {
					// A null value gives a zero handle, which stores Java null into the field.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("id.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						// Runs even if SetValue throws, so the temporary reference never outlives
						// this call; once stored, the field itself keeps the Java string alive.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AllowCredential']/field[@name='transports']"
			[Register ("transports")]
			public IList? Transports {
				// The descriptor names java.util.List, so the Java field must be declared exactly
				// as List for the JNI lookup to succeed.
				get {
					// FromJniHandle takes over the local reference and wraps the Java list as an
					// IList, or returns null when the field is null.
					return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("transports.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Converts the managed list into a local reference to a Java list, which is
					// all SetValue accepts.
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("transports.Ljava/util/List;", this, new JniObjectReference (native_value));
					} finally {
						// The field now holds its own reference, so this local one can go whether
						// or not the store succeeded.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AllowCredential']/field[@name='type']"
			[Register ("type")]
			public string? Type {
				// Same string pattern as Id, bound to the Java field named type.
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("type.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("type.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Each nested class repeats the runtime plumbing with its own members table, because
			/// its Java class is distinct from the outer one.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap Java-created objects, for example when a list element or
			/// field value of this type is read back.
			/// </summary>
			protected AllowCredential (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// The '$' in the JNI name is how Java names a nested class inside its outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$AllowCredential", typeof (AllowCredential));
			// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AllowCredential']/constructor[@name='ResponseAssertionOptions.AllowCredential' and count(parameter)=1 and parameter[1][@type='es.ralbemex.fidotoandroidlibrary.backend.api.bean.ResponseAssertionOptions']]"
			[Register (".ctor", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions;)V", "")]
			public unsafe AllowCredential (global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature names the enclosing class because this Java inner class's
				// constructor takes its outer ResponseAssertionOptions as the only argument. For
				// this exact type DeclaringType is ResponseAssertionOptions, giving
				// "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions;)V",
				// which must match the Register attribute above.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				// Same early exit as the outer constructor: an already bound instance must not
				// allocate another Java object.
				if (Handle != IntPtr.Zero)
					return;

				// The try/finally exists only for the KeepAlive below; any exception from creation
				// still reaches the caller.
				try {
					// One stack slot for the outer-instance parameter; stackalloc and the raw
					// pointer are why the constructor is marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null outer object is passed on as a zero handle, a Java null; no managed
					// check rejects it here.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// The same argument array goes to StartCreateInstance and
					// FinishCreateInstance, so both steps see the outer-instance handle.
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// The raw handle was copied out of __self above; without this call the GC
					// could collect __self and release its Java reference while the JNI calls are
					// still using it.
					GC.KeepAlive (__self);
				}
			}
		}


		// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AssertionOptions']"
		[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$AssertionOptions", DoNotGenerateAcw=true)]
		public class AssertionOptions : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AssertionOptions']/field[@name='allowCredentials']"
			[Register ("allowCredentials")]
			public IList? AllowCredentials {
				// List-valued field read fresh on every access, like the other properties; a null
				// Java field gives a null IList.
				get {
					return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("allowCredentials.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// A null list converts to a zero handle and stores Java null, which the getter
					// later returns as null.
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("allowCredentials.Ljava/util/List;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AssertionOptions']/field[@name='challenge']"
			[Register ("challenge")]
			public string? Challenge {
				// Plain Java string field; set and read through the same temporary-reference
				// pattern as Id.
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("challenge.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("challenge.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AssertionOptions']/field[@name='errorMessage']"
			[Register ("errorMessage")]
			public string? ErrorMessage {
				// String field; no managed validation is applied, so any value, including null, is
				// written as given.
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("errorMessage.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("errorMessage.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AssertionOptions']/field[@name='extensions']"
			[Register ("extensions")]
			public global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions.Extensions? Extensions {
				// GetObject returns the managed peer already registered for the referenced Java
				// object or wraps it through the protected (IntPtr, JniHandleOwnership)
				// constructor of Extensions; a null field gives null.
				get {
					return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions.Extensions> (_members.InstanceFields.GetObjectValue ("extensions.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$Extensions;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// A bound object already has a Java side, so ToLocalJniHandle only creates a
					// new local reference to it (zero for null), which the finally block deletes.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("extensions.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$Extensions;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AssertionOptions']/field[@name='rpId']"
			[Register ("rpId")]
			public string? RpId {
				// String field with the same create, store, delete sequence as the other setters.
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("rpId.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("rpId.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AssertionOptions']/field[@name='status']"
			[Register ("status")]
			public string? Status {
				// String field; the getter returns whatever text Java code last stored, with no
				// mapping to an enum.
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("status.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("status.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AssertionOptions']/field[@name='timeout']"
			[Register ("timeout")]
			public int Timeout {
				// Primitive int field with descriptor I; no references are involved, so neither
				// accessor needs cleanup.
				get {
					return _members.InstanceFields.GetInt32Value ("timeout.I", this);
				}
				set {
					// Any int is stored unchanged; no range or unit check is made here.
					_members.InstanceFields.SetValue ("timeout.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AssertionOptions']/field[@name='userVerification']"
			[Register ("userVerification")]
			public string? UserVerification {
				// String field read and written through JNI on every access, like the others in
				// this class.
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("userVerification.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("userVerification.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Lets the runtime wrap an existing Java AssertionOptions, such as one returned from
			/// Java code, without running a Java constructor.
			/// </summary>
			protected AssertionOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Shared by all AssertionOptions instances; the field keys used above are resolved
			/// against this class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$AssertionOptions", typeof (AssertionOptions));
			// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.AssertionOptions']/constructor[@name='ResponseAssertionOptions.AssertionOptions' and count(parameter)=1 and parameter[1][@type='es.ralbemex.fidotoandroidlibrary.backend.api.bean.ResponseAssertionOptions']]"
			[Register (".ctor", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions;)V", "")]
			public unsafe AssertionOptions (global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// DeclaringType is ResponseAssertionOptions here too, giving the same
				// outer-instance signature as the Register attribute.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null outer object becomes Java null, exactly as in AllowCredential.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the outer peer reachable until both JNI creation calls are done with
					// its handle.
					GC.KeepAlive (__self);
				}
			}
		}


		/// <summary>
		/// Holds two int fields, both with descriptor I, so its accessors never create or delete
		/// references.
		/// </summary>
		[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$BiometricAuthenticatorPerformanceBounds", DoNotGenerateAcw=true)]
		public class BiometricAuthenticatorPerformanceBounds : global::Java.Lang.Object {
			/// <summary>
			/// Stored as a Java int; any 32-bit value passes through unchecked in either direction.
			/// </summary>
			[Register ("far")]
			public int Far {
				get {
					return _members.InstanceFields.GetInt32Value ("far.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("far.I", this, value);
				}
			}

			/// <summary>
			/// Same int handling as Far, on the field named frr.
			/// </summary>
			[Register ("frr")]
			public int Frr {
				get {
					return _members.InstanceFields.GetInt32Value ("frr.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("frr.I", this, value);
				}
			}

			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected BiometricAuthenticatorPerformanceBounds (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Its JNI name is what the Extensions field descriptor refers to, so the two must stay
			/// in step.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$BiometricAuthenticatorPerformanceBounds", typeof (BiometricAuthenticatorPerformanceBounds));
			[Register (".ctor", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions;)V", "")]
			public unsafe BiometricAuthenticatorPerformanceBounds (global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Resolves to the outer class's JNI name, matching the Register signature above.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Outer-instance handle, or zero for a null __self.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Holds __self alive until the Java constructor has consumed its handle.
					GC.KeepAlive (__self);
				}
			}
		}


		/// <summary>
		/// Declares no bound fields, only runtime plumbing and the outer-instance constructor, so
		/// it can be created, identified and stored in the example field of Extensions.
		/// </summary>
		[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$Example", DoNotGenerateAcw=true)]
		public class Example : global::Java.Lang.Object {
			/// <summary>
			/// Needed even without fields, since the peer still has to report its Java class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when Extensions.Example reads back an object that Java created.
			/// </summary>
			protected Example (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$Example", typeof (Example));
			[Register (".ctor", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions;)V", "")]
			public unsafe Example (global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Built from the declaring type, which is ResponseAssertionOptions for this class.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Zero handle for a null outer object; otherwise the outer peer's current
					// handle.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Prevents the outer peer from being collected mid-call while only its raw
					// handle is held.
					GC.KeepAlive (__self);
				}
			}
		}


		/// <summary>
		/// Mixes string, list, boolean and object fields; the object-valued ones refer to sibling
		/// nested classes of ResponseAssertionOptions.
		/// </summary>
		[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$Extensions", DoNotGenerateAcw=true)]
		public class Extensions : global::Java.Lang.Object {
			/// <summary>
			/// String field using the usual temporary-reference pattern; null stores Java null.
			/// </summary>
			[Register ("appID")]
			public string? AppID {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("appID.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("appID.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Declared as a List in Java, so it comes back as an IList rather than as a typed
			/// object.
			/// </summary>
			[Register ("authenticatorSelection")]
			public IList? AuthenticatorSelection {
				get {
					return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("authenticatorSelection.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("authenticatorSelection.Ljava/util/List;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Object field typed as the sibling BiometricAuthenticatorPerformanceBounds; the
			/// descriptor must name that nested class with its '$' separator.
			/// </summary>
			[Register ("biometricAuthenticatorPerformanceBounds")]
			public global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions.BiometricAuthenticatorPerformanceBounds? BiometricAuthenticatorPerformanceBounds {
				get {
					// Returns the existing peer for the referenced Java object, a new wrapper for
					// it, or null.
					return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions.BiometricAuthenticatorPerformanceBounds> (_members.InstanceFields.GetObjectValue ("biometricAuthenticatorPerformanceBounds.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$BiometricAuthenticatorPerformanceBounds;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Makes a fresh local reference to the value's Java object; a null value
					// stores Java null.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("biometricAuthenticatorPerformanceBounds.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$BiometricAuthenticatorPerformanceBounds;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Object field holding an Example instance; the same get and set sequence as the other
			/// nested-object fields.
			/// </summary>
			[Register ("example")]
			public global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions.Example? Example {
				get {
					return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions.Example> (_members.InstanceFields.GetObjectValue ("example.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$Example;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("example.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$Example;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Java boolean with descriptor Z; primitive, so no reference handling is needed.
			/// </summary>
			[Register ("extensionsB")]
			public bool ExtensionsB {
				get {
					// A Java false, including the default of an unset field, reads back as false.
					return _members.InstanceFields.GetBooleanValue ("extensionsB.Z", this);
				}
				set {
					_members.InstanceFields.SetValue ("extensionsB.Z", this, value);
				}
			}

			/// <summary>
			/// Object field typed as GenericTransactionAuthorization; reads and writes go through
			/// GetObject and ToLocalJniHandle like the other nested objects.
			/// </summary>
			[Register ("genericTransactionAuthorization")]
			public global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions.GenericTransactionAuthorization? GenericTransactionAuthorization {
				get {
					return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions.GenericTransactionAuthorization> (_members.InstanceFields.GetObjectValue ("genericTransactionAuthorization.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$GenericTransactionAuthorization;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("genericTransactionAuthorization.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$GenericTransactionAuthorization;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Boolean field; the value is passed straight through SetValue with no conversion.
			/// </summary>
			[Register ("location")]
			public bool Location {
				get {
					return _members.InstanceFields.GetBooleanValue ("location.Z", this);
				}
				set {
					_members.InstanceFields.SetValue ("location.Z", this, value);
				}
			}

			/// <summary>
			/// Plain string field, separate from the object-valued GenericTransactionAuthorization
			/// field above.
			/// </summary>
			[Register ("simpleTransactionAuthorization")]
			public string? SimpleTransactionAuthorization {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("simpleTransactionAuthorization.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("simpleTransactionAuthorization.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Boolean field with descriptor Z; get and set map directly to the Java value.
			/// </summary>
			[Register ("userVerificationIndex")]
			public bool UserVerificationIndex {
				get {
					return _members.InstanceFields.GetBooleanValue ("userVerificationIndex.Z", this);
				}
				set {
					_members.InstanceFields.SetValue ("userVerificationIndex.Z", this, value);
				}
			}

			/// <summary>
			/// Boolean field; like the others it is read from Java on every access.
			/// </summary>
			[Register ("userVerificationMethod")]
			public bool UserVerificationMethod {
				get {
					return _members.InstanceFields.GetBooleanValue ("userVerificationMethod.Z", this);
				}
				set {
					_members.InstanceFields.SetValue ("userVerificationMethod.Z", this, value);
				}
			}

			/// <summary>
			/// Class handle for Extensions, distinct from the outer class and the sibling nested
			/// classes.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runtime path used by the AssertionOptions.Extensions getter to wrap an existing Java
			/// object.
			/// </summary>
			protected Extensions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// The descriptor in AssertionOptions.Extensions must name this same JNI class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$Extensions", typeof (Extensions));
			// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.Extensions']/constructor[@name='ResponseAssertionOptions.Extensions' and count(parameter)=1 and parameter[1][@type='es.ralbemex.fidotoandroidlibrary.backend.api.bean.ResponseAssertionOptions']]"
			[Register (".ctor", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions;)V", "")]
			public unsafe Extensions (global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Yields the outer-instance signature, since the declaring type is
				// ResponseAssertionOptions.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null outer object becomes a zero handle; no managed check rejects it.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps __self reachable until FinishCreateInstance has returned.
					GC.KeepAlive (__self);
				}
			}
		}


		/// <summary>
		/// Holds two string fields and is referenced by the Extensions object field of the same
		/// name.
		/// </summary>
		[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$GenericTransactionAuthorization", DoNotGenerateAcw=true)]
		public class GenericTransactionAuthorization : global::Java.Lang.Object {
			/// <summary>
			/// String field; null stores Java null and reads back as null.
			/// </summary>
			[Register ("content")]
			public string? Content {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("content.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("content.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// String field stored independently of Content; nothing here checks that the two
			/// agree.
			/// </summary>
			[Register ("contentType")]
			public string? ContentType {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("contentType.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("contentType.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Class handle that the runtime uses for type checks on this nested class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Lets Extensions.GenericTransactionAuthorization return a wrapper for a Java-created
			/// object.
			/// </summary>
			protected GenericTransactionAuthorization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Created once per type; all field keys in this class are looked up against it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions$GenericTransactionAuthorization", typeof (GenericTransactionAuthorization));
			// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='ResponseAssertionOptions.GenericTransactionAuthorization']/constructor[@name='ResponseAssertionOptions.GenericTransactionAuthorization' and count(parameter)=1 and parameter[1][@type='es.ralbemex.fidotoandroidlibrary.backend.api.bean.ResponseAssertionOptions']]"
			[Register (".ctor", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseAssertionOptions;)V", "")]
			public unsafe GenericTransactionAuthorization (global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseAssertionOptions __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same outer-instance signature as the other nested classes, since they share a
				// declaring type.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Outer-instance handle, or a zero handle for a null __self.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the outer peer alive until the Java constructor has used its handle,
					// as in the sibling classes.
					GC.KeepAlive (__self);
				}
			}
		}
	}
}
