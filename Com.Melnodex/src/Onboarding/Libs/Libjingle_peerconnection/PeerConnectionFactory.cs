/*
 * Lets managed code drive a Java peer-connection factory class and its nested Options class over
 * JNI. Every call, field access and constructor goes through the static _members table, which
 * looks up Java members by a name-and-signature string. Object arguments are passed as borrowed
 * handles and kept alive until the Java call returns. Returned Java references are wrapped as
 * managed objects that own them. For each virtual method there is a lazily cached delegate and a
 * static n_ callback, so calls made from Java can re-enter a managed override. Constructors must
 * call StartCreateInstance, SetHandle and FinishCreateInstance in that order.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {

	/// <summary>
	/// Maps this managed class onto the named Java class. DoNotGenerateAcw tells the build not to
	/// emit a Java wrapper class for this type, so instances of this exact type are instances of
	/// the existing Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory", DoNotGenerateAcw=true)]
	public class PeerConnectionFactory : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI handle of the Java class, resolved through _members. The `new` modifier
		/// hides the inherited member of the same name, so code in this assembly that asks for this
		/// type's class_ref gets this class and not a base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Explicit static constructor needed for efficient JNI handle retrieval")]
		internal static new IntPtr class_ref {
			// The lookup happens on each read; _members resolves the class once and reuses it
			// after that.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's member table. Base-class plumbing then
		/// resolves methods and fields against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the invocation helpers compare an instance's real
		/// type with this bound type. An exact match can use a direct call, while a managed
		/// subclass gets virtual dispatch so that its overrides run.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type that _members was built for. The invoke helpers compare the
		/// runtime type of `this` with it to choose between direct and virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. No Java constructor runs. The `transfer` value
		/// decides who releases `javaReference`; for example, TransferLocalRef makes this wrapper
		/// responsible for the local reference.
		/// </summary>
		protected PeerConnectionFactory (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Runs the Java no-argument constructor to create a fresh Java instance. It is marked
		/// obsolete, so callers get a compiler warning.
		/// </summary>
		[Register (".ctor", "()V", "")]
		[global::System.ObsoleteAttribute ("deprecated")]
		public unsafe PeerConnectionFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the runtime attached this managed object to a
			// Java instance before the constructor body ran, as happens when Java creates the
			// object first. Returning here stops a second Java object from being created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passes the runtime type so that, for a managed subclass, the created Java object is
			// of that subclass's Java counterpart and not of the plain bound class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef makes this wrapper the owner of the new local reference. The handle
			// must be attached before FinishCreateInstance, which needs `this` to have one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature. Reordering these three calls, or
			// skipping SetHandle, leaves the wrapper without a usable Java object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Creates the Java instance through the constructor that takes an Options object. A null
		/// `options` reaches Java as a Java null; no default is put in its place.
		/// </summary>
		[Register (".ctor", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory$Options;)V", "")]
		public unsafe PeerConnectionFactory (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnectionFactory.Options? options) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature used as the lookup key. It must match the Java constructor's parameter
			// types exactly, or the lookup fails at run time with a missing-method error.
			const string __id = "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory$Options;)V";

			// Same guard as the default constructor: an already-attached handle means the Java
			// side built this instance, so nothing more is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The argument block lives on the stack for this call only, so there is no heap
				// allocation. Its length must equal the number of parameters in the signature.
				var __args = stackalloc JniArgumentValue [1];
				// Null becomes IntPtr.Zero, which Java reads as null. Otherwise the wrapper's
				// handle is lent for the call, and ownership stays with `options`.
				__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// From here on this wrapper owns the reference returned by StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the `options` wrapper reachable until the constructor finishes. Without
				// this, the collector could finalize it after its handle was read and release the
				// reference while Java is still using it.
				GC.KeepAlive (options);
			}
		}

		/// <summary>
		/// Creates the Java instance with options plus video encoder and decoder factories. Any of
		/// the three may be null, and each null is passed to Java unchanged.
		/// </summary>
		[Register (".ctor", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory$Options;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoderFactory;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoDecoderFactory;)V", "")]
		public unsafe PeerConnectionFactory (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnectionFactory.Options? options, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoderFactory? encoderFactory, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoDecoderFactory? decoderFactory) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The key lists all three parameter types in order. Reordering the arguments below
			// without changing this string would pass values in the wrong slots.
			const string __id = "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory$Options;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoderFactory;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoDecoderFactory;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Three slots, one per parameter, filled in signature order: options, encoder
				// factory, decoder factory.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				// The interface value is cast to Java.Lang.Object to read its handle. An
				// implementation that does not derive from Java.Lang.Object makes this cast throw
				// InvalidCastException before any Java call is made.
				__args [1] = new JniArgumentValue ((encoderFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encoderFactory).Handle);
				// Same conversion as the encoder factory: null becomes a Java null, and otherwise
				// the handle is lent for the call.
				__args [2] = new JniArgumentValue ((decoderFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) decoderFactory).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// All three wrappers are kept alive until the finally block runs, so none of their
				// handles can be released while the Java constructor runs.
				GC.KeepAlive (options);
				GC.KeepAlive (encoderFactory);
				GC.KeepAlive (decoderFactory);
			}
		}

		/// <summary>
		/// A single member table shared by every instance and by the static methods. It ties the
		/// Java class name to this managed type and caches each method and field lookup by its id
		/// string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory", typeof (PeerConnectionFactory));

		/// <summary>
		/// Binds the nested Options class to its Java counterpart. It holds settings as Java fields
		/// that the factory's constructors and SetOptions read.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory$Options", DoNotGenerateAcw=true)]
		public unsafe class Options : global::Java.Lang.Object {
			/// <summary>
			/// JNI handle of the nested Java class, taken from Options' own _members and not from
			/// the outer factory's table.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Explicit static constructor needed for efficient JNI handle retrieval")]
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class Options' member table, so field and method lookups go to the
			/// nested Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold pair for Options: it lets the invoke helpers tell an exact Options
			/// instance from a managed subclass.
			/// </summary>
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
			/// Wraps an existing Java Options object under the given ownership rule, without
			/// running a Java constructor.
			/// </summary>
			protected Options (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Options has its own member table. The outer class's _members would resolve fields
			/// against the wrong Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory$Options", typeof (Options));

			// The following are fields from: com.melnodex.onboarding.libs.libjingle_peerconnection.PeerConnectionFactory.Options

			[Register ("disableEncryption")]
			public bool DisableEncryption {
				// Each read is a JNI field access on the Java object; nothing is cached on the
				// managed side. Reading twice reads the live Java field twice, so changes made on
				// the Java side show up at once.
				get {
					const string __id = "disableEncryption.Z";
						return _members.InstanceFields.GetBooleanValue (__id, this);
				}
				// Writes straight into the Java field. The new value affects a factory only when
				// the factory reads this object, for example during construction or SetOptions.
				set {
					const string __id = "disableEncryption.Z";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			/// <summary>
			/// Boolean Java field, with the same live read-and-write behaviour as
			/// DisableEncryption. The id string ends in the JNI type letter for boolean.
			/// </summary>
			[Register ("disableNetworkMonitor")]
			public bool DisableNetworkMonitor {
				get {
					const string __id = "disableNetworkMonitor.Z";
						return _members.InstanceFields.GetBooleanValue (__id, this);
				}
				set {
					const string __id = "disableNetworkMonitor.Z";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			/// <summary>
			/// Integer Java field, read and written live. Any int value is stored as given, with no
			/// range or bit checks on the managed side.
			/// </summary>
			[Register ("networkIgnoreMask")]
			public int NetworkIgnoreMask {
				// The `.I` suffix marks a Java int. Changing the field's Java type without
				// updating this id makes the lookup fail at run time.
				get {
					const string __id = "networkIgnoreMask.I";
						return _members.InstanceFields.GetInt32Value (__id, this);
				}
				set {
					const string __id = "networkIgnoreMask.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory.Options']/constructor[@name='PeerConnectionFactory.Options' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Options () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the runtime has already attached a Java instance, so only
				// one Java Options object exists per wrapper.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Creates the Java Options through its no-argument constructor. Its fields start
				// with whatever defaults the Java class gives them.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}
		/// <summary>
		/// Cached delegate for the createAudioSource callback. It starts null and is filled on
		/// first use, so later registrations reuse the same instance.
		/// </summary>
		static Delegate? cb_createAudioSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateAudioSource's Register attribute. The runtime calls it when it registers
		/// native methods for a managed subclass, which routes Java calls to the n_ method below.
		/// </summary>
		static Delegate GetCreateAudioSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Handler ()
		{
			// Builds the delegate only once. JNINativeWrapper.CreateDelegate wraps the callback so
			// that exceptions thrown in managed code are handled at the JNI boundary instead of
			// unwinding through Java frames.
			if (cb_createAudioSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_ == null)
				cb_createAudioSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateAudioSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_);
			return cb_createAudioSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_;
		}

		/// <summary>
		/// Entry point when Java calls createAudioSource on an object backed by a managed subclass.
		/// It turns raw JNI handles into wrappers and calls the managed virtual.
		/// </summary>
		static IntPtr n_CreateAudioSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_ (IntPtr jnienv, IntPtr native__this, IntPtr native_constraints)
		{
			// DoNotTransfer because the caller's JNI frame owns these references. The `!` only
			// silences nullability warnings and adds no runtime check, so a null Java argument
			// reaches the managed method as null.
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var constraints = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints> (native_constraints, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result into a new local reference for Java to own. A null
			// result goes back as IntPtr.Zero, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.CreateAudioSource (constraints));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='createAudioSource' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.MediaConstraints']]"
		[Register ("createAudioSource", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/AudioSource;", "GetCreateAudioSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.AudioSource? CreateAudioSource (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints? constraints)
		{
			// Key for the virtual createAudioSource lookup, including its return type. _members
			// caches the method ID under this string.
			const string __id = "createAudioSource.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/AudioSource;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null constraints become a Java null. Otherwise the handle is lent for the call
				// only.
				__args [0] = new JniArgumentValue ((constraints == null) ? IntPtr.Zero : ((global::Java.Lang.Object) constraints).Handle);
				// Virtual dispatch: on a managed subclass this reaches the Java override, which
				// can call back into an overriding CreateAudioSource.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef makes the returned wrapper the owner of the result's local
				// reference. A Java null gives a null AudioSource.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.AudioSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the constraints wrapper alive until the Java method returns.
				GC.KeepAlive (constraints);
			}
		}

		/// <summary>
		/// Cached delegate for the createAudioTrack callback, created on first request.
		/// </summary>
		static Delegate? cb_createAudioTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioSource_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in CreateAudioTrack's Register attribute. It makes the n_ callback
		/// reachable from Java.
		/// </summary>
		static Delegate GetCreateAudioTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioSource_Handler ()
		{
			if (cb_createAudioTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioSource_ == null)
				cb_createAudioTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateAudioTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioSource_);
			return cb_createAudioTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioSource_;
		}

		/// <summary>
		/// Java-to-managed callback for createAudioTrack. The Java string id is converted to a .NET
		/// string before the managed override runs.
		/// </summary>
		static IntPtr n_CreateAudioTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_source)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the characters of the Java string into a managed string. DoNotTransfer leaves
			// the Java reference to the caller.
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			var source = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.AudioSource> (native_source, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateAudioTrack (id, source));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='createAudioTrack' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.AudioSource']]"
		[Register ("createAudioTrack", "(Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/AudioSource;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/AudioTrack;", "GetCreateAudioTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioSource_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.AudioTrack? CreateAudioTrack (string? id, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.AudioSource? source)
		{
			// Signature key: a String and an AudioSource in, an AudioTrack out.
			const string __id = "createAudioTrack.(Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/AudioSource;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/AudioTrack;";
			// Creates a Java string from `id` as a new local reference. This call owns it and must
			// delete it, which the finally block does.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				// The source handle is lent only for the call, while the string reference above
				// belongs to this call.
				__args [1] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned track wrapper takes over the local reference that Java handed back.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.AudioTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the string's local reference even if the Java call throws. Without this,
				// repeated calls on a long-lived thread would pile up local references.
				JNIEnv.DeleteLocalRef (native_id);
				GC.KeepAlive (source);
			}
		}

		/// <summary>
		/// Cached delegate for the createLocalMediaStream callback.
		/// </summary>
		static Delegate? cb_createLocalMediaStream_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of CreateLocalMediaStream.
		/// </summary>
		static Delegate GetCreateLocalMediaStream_Ljava_lang_String_Handler ()
		{
			if (cb_createLocalMediaStream_Ljava_lang_String_ == null)
				cb_createLocalMediaStream_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateLocalMediaStream_Ljava_lang_String_);
			return cb_createLocalMediaStream_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback path from Java: it converts the label string and returns the managed result as
		/// a fresh local reference.
		/// </summary>
		static IntPtr n_CreateLocalMediaStream_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_label)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateLocalMediaStream (label));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='createLocalMediaStream' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createLocalMediaStream", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;", "GetCreateLocalMediaStream_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream? CreateLocalMediaStream (string? label)
		{
			// Signature key: one String argument and a MediaStream result.
			const string __id = "createLocalMediaStream.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;";
			// Local reference for the label string, freed in the finally block.
			IntPtr native_label = JNIEnv.NewString (label);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_label);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The stream wrapper owns the returned reference. A Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the string needs explicit cleanup. There is no wrapper argument to keep
				// alive here.
				JNIEnv.DeleteLocalRef (native_label);
			}
		}

		/// <summary>
		/// Cached delegate for the overload of createPeerConnection that takes a configuration
		/// object.
		/// </summary>
		static Delegate? cb_createPeerConnection_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for that overload. The two createPeerConnection overloads need separate handlers
		/// because their Java signatures differ in the first parameter.
		/// </summary>
		static Delegate GetCreatePeerConnection_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_Handler ()
		{
			if (cb_createPeerConnection_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_ == null)
				cb_createPeerConnection_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreatePeerConnection_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_);
			return cb_createPeerConnection_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_;
		}

		/// <summary>
		/// Callback for the configuration overload. All three arguments are wrapped without taking
		/// ownership, then the managed virtual runs.
		/// </summary>
		static IntPtr n_CreatePeerConnection_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rtcConfig, IntPtr native_constraints, IntPtr native_observer)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var rtcConfig = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RTCConfiguration> (native_rtcConfig, JniHandleOwnership.DoNotTransfer)!;
			var constraints = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints> (native_constraints, JniHandleOwnership.DoNotTransfer)!;
			// The observer arrives as the interface type. GetObject returns a managed wrapper that
			// can dispatch the interface calls to the Java object.
			var observer = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (native_observer, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreatePeerConnection (rtcConfig, constraints, observer));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='createPeerConnection' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.PeerConnection.RTCConfiguration'] and parameter[2][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.MediaConstraints'] and parameter[3][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.PeerConnection.Observer']]"
		[Register ("createPeerConnection", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RTCConfiguration;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$Observer;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection;", "GetCreatePeerConnection_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection? CreatePeerConnection (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RTCConfiguration? rtcConfig, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints? constraints, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver? observer)
		{
			// The key ties this method to the RTCConfiguration overload. A mismatch would silently
			// bind to a different Java overload or fail the lookup.
			const string __id = "createPeerConnection.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RTCConfiguration;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$Observer;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection;";
			try {
				var __args = stackalloc JniArgumentValue [3];
				// Each of the three object arguments follows the same rule: null becomes a Java
				// null, and a handle is only lent.
				__args [0] = new JniArgumentValue ((rtcConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rtcConfig).Handle);
				__args [1] = new JniArgumentValue ((constraints == null) ? IntPtr.Zero : ((global::Java.Lang.Object) constraints).Handle);
				// Casting the observer interface to Java.Lang.Object requires the implementation
				// to be a Java-backed object. Otherwise the cast throws before the call.
				__args [2] = new JniArgumentValue ((observer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) observer).Handle);
				// Virtual invoke, so a managed subclass's override of CreatePeerConnection can be
				// reached through Java dispatch.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The configuration, constraints and observer wrappers all stay reachable until
				// Java returns.
				GC.KeepAlive (rtcConfig);
				GC.KeepAlive (constraints);
				GC.KeepAlive (observer);
			}
		}

		/// <summary>
		/// Cached delegate for the overload of createPeerConnection that takes a list of ICE
		/// servers.
		/// </summary>
		static Delegate? cb_createPeerConnection_Ljava_util_List_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_;
#pragma warning disable 0169
		static Delegate GetCreatePeerConnection_Ljava_util_List_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_Handler ()
		{
			if (cb_createPeerConnection_Ljava_util_List_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_ == null)
				cb_createPeerConnection_Ljava_util_List_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreatePeerConnection_Ljava_util_List_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_);
			return cb_createPeerConnection_Ljava_util_List_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_;
		}

		/// <summary>
		/// Callback for the list overload. The incoming Java list is wrapped as a managed list so
		/// the managed override gets an IList.
		/// </summary>
		static IntPtr n_CreatePeerConnection_Ljava_util_List_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iceServers, IntPtr native_constraints, IntPtr native_observer)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list handle without taking ownership; the elements are IceServer
			// wrappers.
			var iceServers = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceServer>.FromJniHandle (native_iceServers, JniHandleOwnership.DoNotTransfer)!;
			var constraints = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints> (native_constraints, JniHandleOwnership.DoNotTransfer)!;
			var observer = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (native_observer, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreatePeerConnection (iceServers, constraints, observer));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='createPeerConnection' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;com.melnodex.onboarding.libs.libjingle_peerconnection.PeerConnection.IceServer&gt;'] and parameter[2][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.MediaConstraints'] and parameter[3][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.PeerConnection.Observer']]"
		[Register ("createPeerConnection", "(Ljava/util/List;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$Observer;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection;", "GetCreatePeerConnection_Ljava_util_List_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_Observer_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection? CreatePeerConnection (global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceServer>? iceServers, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints? constraints, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver? observer)
		{
			// Signature key for the list overload. The list's element type is not part of the JNI
			// signature, so only java.util.List appears.
			const string __id = "createPeerConnection.(Ljava/util/List;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$Observer;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection;";
			// Converts the managed list into a Java list local reference. This call owns it and
			// deletes it in finally. A null list gives a Java null.
			IntPtr native_iceServers = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceServer>.ToLocalJniHandle (iceServers);
			try {
				var __args = stackalloc JniArgumentValue [3];
				// The list argument uses the local reference made above, not a borrowed wrapper
				// handle.
				__args [0] = new JniArgumentValue (native_iceServers);
				__args [1] = new JniArgumentValue ((constraints == null) ? IntPtr.Zero : ((global::Java.Lang.Object) constraints).Handle);
				__args [2] = new JniArgumentValue ((observer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) observer).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the list's local reference whether the call succeeds or throws.
				JNIEnv.DeleteLocalRef (native_iceServers);
				// Keeps the managed list alive for the duration of the call, together with the
				// other two arguments.
				GC.KeepAlive (iceServers);
				GC.KeepAlive (constraints);
				GC.KeepAlive (observer);
			}
		}

		/// <summary>
		/// Cached delegate for the createVideoSource callback.
		/// </summary>
		static Delegate? cb_createVideoSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_;
#pragma warning disable 0169
		static Delegate GetCreateVideoSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_Handler ()
		{
			if (cb_createVideoSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_ == null)
				cb_createVideoSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateVideoSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_);
			return cb_createVideoSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_;
		}

		/// <summary>
		/// Callback from Java for createVideoSource. It wraps the capturer interface and calls the
		/// managed virtual.
		/// </summary>
		static IntPtr n_CreateVideoSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_capturer)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var capturer = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer> (native_capturer, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateVideoSource (capturer));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='createVideoSource' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.VideoCapturer']]"
		[Register ("createVideoSource", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoSource;", "GetCreateVideoSource_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoSource? CreateVideoSource (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer? capturer)
		{
			// Signature key: one VideoCapturer argument and a VideoSource result.
			const string __id = "createVideoSource.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoSource;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The capturer is an interface, so the same Java.Lang.Object cast rule applies as
				// for the observer and factory arguments.
				__args [0] = new JniArgumentValue ((capturer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) capturer).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned VideoSource wrapper owns the local reference. A Java null yields
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (capturer);
			}
		}

		/// <summary>
		/// Cached delegate for the createVideoTrack callback.
		/// </summary>
		static Delegate? cb_createVideoTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoSource_;
#pragma warning disable 0169
		static Delegate GetCreateVideoTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoSource_Handler ()
		{
			if (cb_createVideoTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoSource_ == null)
				cb_createVideoTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateVideoTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoSource_);
			return cb_createVideoTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoSource_;
		}

		/// <summary>
		/// Callback for createVideoTrack. It mirrors the audio-track callback: it converts the id
		/// string, wraps the source and forwards to the managed method.
		/// </summary>
		static IntPtr n_CreateVideoTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_source)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			var source = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoSource> (native_source, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateVideoTrack (id, source));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='createVideoTrack' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.VideoSource']]"
		[Register ("createVideoTrack", "(Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoSource;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoTrack;", "GetCreateVideoTrack_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoSource_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoTrack? CreateVideoTrack (string? id, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoSource? source)
		{
			// Signature key: a String and a VideoSource in, a VideoTrack out.
			const string __id = "createVideoTrack.(Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoSource;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoTrack;";
			// Local reference for the id string. This call owns it and releases it in finally.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the string reference and then keeps the source wrapper alive, both
				// after the Java call has finished.
				JNIEnv.DeleteLocalRef (native_id);
				GC.KeepAlive (source);
			}
		}

		/// <summary>
		/// Cached delegate for the Java dispose callback.
		/// </summary>
		static Delegate? cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dispose);
			return cb_dispose;
		}

		/// <summary>
		/// Callback from Java for dispose. It resolves the wrapper and calls the managed Dispose
		/// declared below.
		/// </summary>
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Dispose ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler")]
		public virtual unsafe void Dispose ()
		{
			// Calls the Java dispose method only. This declaration hides the inherited Dispose
			// without overriding it, so it runs for calls through a PeerConnectionFactory-typed
			// reference. Calls through IDisposable or Java.Lang.Object reach the base Dispose
			// instead.
			const string __id = "dispose.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='fieldTrialsFindFullName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fieldTrialsFindFullName", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? FieldTrialsFindFullName (string? name)
		{
			// Static method: it has no connector, so Java calls to it never re-enter managed code.
			// The lookup uses the static method table.
			const string __id = "fieldTrialsFindFullName.(Ljava/lang/String;)Ljava/lang/String;";
			// Local reference for the name argument, freed in finally even if the Java method
			// throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Converts the returned Java string into a managed string and releases its local
				// reference. A Java null returns null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='initializeAndroidGlobals' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register ("initializeAndroidGlobals", "(Landroid/content/Context;Z)V", "")]
		public static unsafe void InitializeAndroidGlobals (global::Android.Content.Context? context, bool videoHwAcceleration)
		{
			// Static initializer that takes an Android Context and a flag. Nothing on the managed
			// side enforces calling it before creating a factory.
			const string __id = "initializeAndroidGlobals.(Landroid/content/Context;Z)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null context is passed to Java as null. Otherwise the context's handle is lent
				// for the call.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The bool is passed as a JNI boolean value, so no reference or cleanup is
				// involved.
				__args [1] = new JniArgumentValue (videoHwAcceleration);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the Context wrapper alive until the static call returns.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='initializeAndroidGlobals' and count(parameter)=4 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register ("initializeAndroidGlobals", "(Ljava/lang/Object;ZZZ)Z", "")]
		[global::System.ObsoleteAttribute ("deprecated")]
		public static unsafe bool InitializeAndroidGlobals (global::Java.Lang.Object? context, bool initializeAudio, bool initializeVideo, bool videoHwAcceleration)
		{
			// Older overload, marked obsolete, that takes any Java object as the context and three
			// flags, and returns Java's boolean result.
			const string __id = "initializeAndroidGlobals.(Ljava/lang/Object;ZZZ)Z";
			try {
				// Four slots in signature order: the context, then the audio, video and
				// hardware-acceleration flags.
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (initializeAudio);
				__args [2] = new JniArgumentValue (initializeVideo);
				__args [3] = new JniArgumentValue (videoHwAcceleration);
				// Returns the boolean produced by the Java method directly, with no conversion.
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='initializeFieldTrials' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("initializeFieldTrials", "(Ljava/lang/String;)V", "")]
		public static unsafe void InitializeFieldTrials (string? var0)
		{
			// Static call with one string argument, named var0 as it stands. The string goes
			// through a local reference freed in finally.
			const string __id = "initializeFieldTrials.(Ljava/lang/String;)V";
			IntPtr native_var0 = JNIEnv.NewString (var0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_var0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_var0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='initializeInternalTracer' and count(parameter)=0]"
		[Register ("initializeInternalTracer", "()V", "")]
		public static unsafe void InitializeInternalTracer ()
		{
			// Static call with no arguments. A null argument pointer is allowed because the
			// signature takes none.
			const string __id = "initializeInternalTracer.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='nativeInitializeAndroidGlobals' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register ("nativeInitializeAndroidGlobals", "(Landroid/content/Context;Z)V", "")]
		public static unsafe void NativeInitializeAndroidGlobals (global::Android.Content.Context? var0, bool var1)
		{
			// Static call that takes a Context and a boolean, named var0 and var1. The context is
			// kept alive for the call, and the boolean needs no cleanup.
			const string __id = "nativeInitializeAndroidGlobals.(Landroid/content/Context;Z)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((var0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) var0).Handle);
				__args [1] = new JniArgumentValue (var1);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (var0);
			}
		}

		/// <summary>
		/// Cached delegate for the obsolete nativeSetOptions callback.
		/// </summary>
		static Delegate? cb_nativeSetOptions_JLcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_;
#pragma warning disable 0169
		/// <summary>
		/// The handler is marked obsolete along with the method it serves, so a reference to it
		/// produces a warning.
		/// </summary>
		[System.ObsoleteAttribute]
		static Delegate GetNativeSetOptions_JLcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_Handler ()
		{
			if (cb_nativeSetOptions_JLcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_ == null)
				cb_nativeSetOptions_JLcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_NativeSetOptions_JLcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_);
			return cb_nativeSetOptions_JLcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_;
		}

		/// <summary>
		/// Callback that passes the long argument through as a value and wraps the Options
		/// reference before calling the managed virtual.
		/// </summary>
		[System.ObsoleteAttribute]
		static void n_NativeSetOptions_JLcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_ (IntPtr jnienv, IntPtr native__this, long var1, IntPtr native_var3)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var var3 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnectionFactory.Options> (native_var3, JniHandleOwnership.DoNotTransfer)!;
			__this.NativeSetOptions (var1, var3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='nativeSetOptions' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.PeerConnectionFactory.Options']]"
		[Register ("nativeSetOptions", "(JLcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory$Options;)V", "GetNativeSetOptions_JLcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_Handler")]
		[global::System.ObsoleteAttribute ("deprecated")]
		public virtual unsafe void NativeSetOptions (long var1, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnectionFactory.Options? var3)
		{
			// The `J` in the signature is a Java long. A managed `long` maps to it with no change
			// in width.
			const string __id = "nativeSetOptions.(JLcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory$Options;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// The long is placed in the argument block as a value. Only the Options handle in
				// the next slot is a reference.
				__args [0] = new JniArgumentValue (var1);
				__args [1] = new JniArgumentValue ((var3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) var3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (var3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='printStackTraces' and count(parameter)=0]"
		[Register ("printStackTraces", "()V", "")]
		public static unsafe void PrintStackTraces ()
		{
			// Static no-argument call. Like the other static members, Java calls to it do not
			// re-enter managed code.
			const string __id = "printStackTraces.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// Cached delegate for the obsolete setOptions callback.
		/// </summary>
		static Delegate? cb_setOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_;
#pragma warning disable 0169
		[System.ObsoleteAttribute]
		static Delegate GetSetOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_Handler ()
		{
			if (cb_setOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_ == null)
				cb_setOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_);
			return cb_setOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_;
		}

		/// <summary>
		/// Callback from Java for setOptions. It wraps the Options reference and calls the managed
		/// virtual.
		/// </summary>
		[System.ObsoleteAttribute]
		static void n_SetOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var options = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnectionFactory.Options> (native_options, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOptions (options);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='setOptions' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.PeerConnectionFactory.Options']]"
		[Register ("setOptions", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory$Options;)V", "GetSetOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnectionFactory_Options_Handler")]
		[global::System.ObsoleteAttribute ("deprecated")]
		public virtual unsafe void SetOptions (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnectionFactory.Options? options)
		{
			// Signature key for setOptions, which takes the nested Options type.
			const string __id = "setOptions.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnectionFactory$Options;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null Options is passed as a Java null. Otherwise the Options handle is lent
				// for the call.
				__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				// Virtual void invoke. The Java method reads the Options fields during this call,
				// so changes made to the Options object afterwards depend on Java-side behaviour.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (options);
			}
		}

		/// <summary>
		/// Cached delegate for the setVideoHwAccelerationOptions callback.
		/// </summary>
		static Delegate? cb_setVideoHwAccelerationOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_;
#pragma warning disable 0169
		static Delegate GetSetVideoHwAccelerationOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_Handler ()
		{
			if (cb_setVideoHwAccelerationOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_ == null)
				cb_setVideoHwAccelerationOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetVideoHwAccelerationOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_);
			return cb_setVideoHwAccelerationOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_;
		}

		/// <summary>
		/// Callback that wraps both EGL context references without taking ownership, then calls the
		/// managed virtual.
		/// </summary>
		static void n_SetVideoHwAccelerationOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localEglContext, IntPtr native_remoteEglContext)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var localEglContext = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase.Context> (native_localEglContext, JniHandleOwnership.DoNotTransfer)!;
			var remoteEglContext = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase.Context> (native_remoteEglContext, JniHandleOwnership.DoNotTransfer)!;
			__this.SetVideoHwAccelerationOptions (localEglContext, remoteEglContext);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='setVideoHwAccelerationOptions' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.EglBase.Context'] and parameter[2][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.EglBase.Context']]"
		[Register ("setVideoHwAccelerationOptions", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;)V", "GetSetVideoHwAccelerationOptions_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_EglBase_Context_Handler")]
		public virtual unsafe void SetVideoHwAccelerationOptions (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase.Context? localEglContext, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase.Context? remoteEglContext)
		{
			// Signature key: two EglBase$Context arguments and no return value.
			const string __id = "setVideoHwAccelerationOptions.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// The local context goes in slot 0 and the remote context in slot 1. Swapping them
				// here would swap their roles on the Java side.
				__args [0] = new JniArgumentValue ((localEglContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localEglContext).Handle);
				__args [1] = new JniArgumentValue ((remoteEglContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) remoteEglContext).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both context wrappers stay alive until the Java call completes.
				GC.KeepAlive (localEglContext);
				GC.KeepAlive (remoteEglContext);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='shutdownInternalTracer' and count(parameter)=0]"
		[Register ("shutdownInternalTracer", "()V", "")]
		public static unsafe void ShutdownInternalTracer ()
		{
			// Static no-argument call, dispatched through the static method table.
			const string __id = "shutdownInternalTracer.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// Cached delegate for the startAecDump callback.
		/// </summary>
		static Delegate? cb_startAecDump_II;
#pragma warning disable 0169
		static Delegate GetStartAecDump_IIHandler ()
		{
			if (cb_startAecDump_II == null)
				cb_startAecDump_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_StartAecDump_II);
			return cb_startAecDump_II;
		}

		/// <summary>
		/// Callback from Java. The two ints arrive as plain values, and the managed result is
		/// returned to Java as a boolean.
		/// </summary>
		static bool n_StartAecDump_II (IntPtr jnienv, IntPtr native__this, int file_descriptor, int filesize_limit_bytes)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.StartAecDump (file_descriptor, filesize_limit_bytes);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='startAecDump' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("startAecDump", "(II)Z", "GetStartAecDump_IIHandler")]
		public virtual unsafe bool StartAecDump (int file_descriptor, int filesize_limit_bytes)
		{
			// Signature key: two ints in, a boolean out.
			const string __id = "startAecDump.(II)Z";
			// Only value-type arguments are passed, so there are no references to free or keep
			// alive, and no try/finally is needed.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (file_descriptor);
			__args [1] = new JniArgumentValue (filesize_limit_bytes);
			// Returns Java's boolean result unchanged. The two ints are passed as given, with no
			// range checks on the managed side.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='startInternalTracingCapture' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("startInternalTracingCapture", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool StartInternalTracingCapture (string? var0)
		{
			// Static call that passes a string and returns a boolean. The string's local reference
			// is released in finally.
			const string __id = "startInternalTracingCapture.(Ljava/lang/String;)Z";
			IntPtr native_var0 = JNIEnv.NewString (var0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_var0);
				// The return inside try still runs the finally block, so the string reference is
				// deleted after the result is read.
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_var0);
			}
		}

		/// <summary>
		/// Cached delegate for the stopAecDump callback.
		/// </summary>
		static Delegate? cb_stopAecDump;
#pragma warning disable 0169
		static Delegate GetStopAecDumpHandler ()
		{
			if (cb_stopAecDump == null)
				cb_stopAecDump = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopAecDump);
			return cb_stopAecDump;
		}

		/// <summary>
		/// Callback from Java for stopAecDump. It resolves the wrapper and calls the managed
		/// virtual.
		/// </summary>
		static void n_StopAecDump (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopAecDump ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='stopAecDump' and count(parameter)=0]"
		[Register ("stopAecDump", "()V", "GetStopAecDumpHandler")]
		public virtual unsafe void StopAecDump ()
		{
			// Virtual void call with no arguments. A null argument pointer is enough because the
			// signature takes none.
			const string __id = "stopAecDump.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='stopInternalTracingCapture' and count(parameter)=0]"
		[Register ("stopInternalTracingCapture", "()V", "")]
		public static unsafe void StopInternalTracingCapture ()
		{
			// Static no-argument call.
			const string __id = "stopInternalTracingCapture.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// Cached delegate for the threadsCallbacks callback.
		/// </summary>
		static Delegate? cb_threadsCallbacks;
#pragma warning disable 0169
		static Delegate GetThreadsCallbacksHandler ()
		{
			if (cb_threadsCallbacks == null)
				cb_threadsCallbacks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ThreadsCallbacks);
			return cb_threadsCallbacks;
		}

		/// <summary>
		/// Callback from Java for threadsCallbacks. It forwards to the managed virtual so a
		/// subclass override can run.
		/// </summary>
		static void n_ThreadsCallbacks (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ThreadsCallbacks ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='PeerConnectionFactory']/method[@name='threadsCallbacks' and count(parameter)=0]"
		[Register ("threadsCallbacks", "()V", "GetThreadsCallbacksHandler")]
		public virtual unsafe void ThreadsCallbacks ()
		{
			// Virtual void invoke with no arguments. On a managed subclass, dispatch can come back
			// through the n_ callback above.
			const string __id = "threadsCallbacks.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
