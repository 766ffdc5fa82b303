/*
 * Exposes a Java video decoder class to C# through JNI. Each member looks up a Java method or
 * field by name and JNI signature in a static `_members` table and forwards the call, so the
 * managed side keeps no decoder state of its own. Static members ask whether hardware decoding is
 * available per codec, turn it off, or register a process-wide error callback. The nested
 * `VideoCodecType` wraps the Java enum constants. The invoker class lets a Java callback object be
 * used through the C# interface, and it also routes Java calls to the callback into whatever
 * managed implementation is bound to the Java object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;


namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder", DoNotGenerateAcw=true)]
	public class MediaCodecVideoDecoder : global::Java.Lang.Object {

		/// <summary>
		/// Gives the raw JNI class handle resolved by `_members`. This is the same handle
		/// `ThresholdClass` reports, exposed for other binding code in the assembly.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base `Java.Lang.Object` machinery this class's own member table, so lookups
		/// made through the base resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "We're just past `this` to a virtual which is already annotated.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with `ThresholdType`, reports the Java class handle and the managed type that
		/// this binding corresponds to.
		/// </summary>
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
		/// Wraps an existing Java reference instead of creating a new Java object. `transfer` says
		/// whether this wrapper takes over the reference and becomes responsible for releasing it.
		/// </summary>
		protected MediaCodecVideoDecoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A single member table shared by all instances and all static calls of the outer class.
		/// It is keyed on the JNI class name, and method and field lookups made through it go to
		/// that Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder", typeof (MediaCodecVideoDecoder));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MediaCodecVideoDecoder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// `Handle` is non-zero only if a Java object is already bound to this wrapper before
			// the body runs. Returning keeps a second Java object from being created for the same
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Passes `GetType()` so that a managed subclass gets a Java instance matching its own
			// type. The "()V" signature selects the no-argument Java constructor.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before `FinishCreateInstance` runs, because that call invokes
			// the Java constructor on the object bound to `this`. `TransferLocalRef` makes the
			// wrapper take over the local reference returned by `StartCreateInstance`.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Each read calls the static Java method again; the managed side caches no result between
		/// reads.
		/// </summary>
		public static unsafe bool IsH264HighProfileHwSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder']/method[@name='isH264HighProfileHwSupported' and count(parameter)=0]"
			[Register ("isH264HighProfileHwSupported", "()Z", "")]
			get {
				// The id is the Java method name, a dot, then its JNI signature. Here "()Z" means
				// no parameters and a boolean return.
				const string __id = "isH264HighProfileHwSupported.()Z";

				try {
					// Passes a null argument pointer because the Java method takes no parameters.
					return _members.StaticMethods.InvokeBooleanMethod (__id, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as the other support queries: each read calls the Java static method with
		/// no arguments.
		/// </summary>
		public static unsafe bool IsH264HwSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder']/method[@name='isH264HwSupported' and count(parameter)=0]"
			[Register ("isH264HwSupported", "()Z", "")]
			get {
				const string __id = "isH264HwSupported.()Z";

				try {
					return _members.StaticMethods.InvokeBooleanMethod (__id, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the Java method's boolean result directly, with no caching or conversion.
		/// </summary>
		public static unsafe bool IsVp8HwSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder']/method[@name='isVp8HwSupported' and count(parameter)=0]"
			[Register ("isVp8HwSupported", "()Z", "")]
			get {
				const string __id = "isVp8HwSupported.()Z";

				try {
					return _members.StaticMethods.InvokeBooleanMethod (__id, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Each read makes a fresh JNI call to the static Java method.
		/// </summary>
		public static unsafe bool IsVp9HwSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder']/method[@name='isVp9HwSupported' and count(parameter)=0]"
			[Register ("isVp9HwSupported", "()Z", "")]
			get {
				const string __id = "isVp9HwSupported.()Z";

				try {
					return _members.StaticMethods.InvokeBooleanMethod (__id, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder']/method[@name='disableH264HwCodec' and count(parameter)=0]"
		[Register ("disableH264HwCodec", "()V", "")]
		public static unsafe void DisableH264HwCodec ()
		{
			// "()V" is a parameterless void method. Whatever disabling it does happens inside the
			// Java class; this wrapper changes no managed state.
			const string __id = "disableH264HwCodec.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder']/method[@name='disableVp8HwCodec' and count(parameter)=0]"
		[Register ("disableVp8HwCodec", "()V", "")]
		public static unsafe void DisableVp8HwCodec ()
		{
			// Forwards to the Java static method with no arguments. Its effect lives entirely on
			// the Java side.
			const string __id = "disableVp8HwCodec.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder']/method[@name='disableVp9HwCodec' and count(parameter)=0]"
		[Register ("disableVp9HwCodec", "()V", "")]
		public static unsafe void DisableVp9HwCodec ()
		{
			// Same as the other disable calls: a parameterless static void call into Java.
			const string __id = "disableVp9HwCodec.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder']/method[@name='printStackTrace' and count(parameter)=0]"
		[Register ("printStackTrace", "()V", "")]
		public static unsafe void PrintStackTrace ()
		{
			// This is a static method of the Java decoder class, reached through the class's own
			// member table, not the instance `printStackTrace` of a Java throwable.
			const string __id = "printStackTrace.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder']/method[@name='setErrorCallback' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.MediaCodecVideoDecoder.MediaCodecVideoDecoderErrorCallback']]"
		[Register ("setErrorCallback", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$MediaCodecVideoDecoderErrorCallback;)V", "")]
		public static unsafe void SetErrorCallback (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.IMediaCodecVideoDecoderErrorCallback? errorCallback)
		{
			// The JNI signature names the nested Java callback interface with `$`, the JNI form
			// for a nested type.
			const string __id = "setErrorCallback.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$MediaCodecVideoDecoderErrorCallback;)V";

			try {
				// One stack slot holds the single argument. The pointer is valid only inside this
				// method, which is all the synchronous call needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a null Java reference. Otherwise the interface is
				// cast to `Java.Lang.Object` to read its JNI handle, so an implementation that
				// does not derive from `Java.Lang.Object` throws `InvalidCastException` here.
				__args [0] = new JniArgumentValue ((errorCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCallback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the callback wrapper reachable until the JNI call has returned. Without
				// this, the garbage collector could finalize it and release its handle while Java
				// is still reading the argument.
				global::System.GC.KeepAlive (errorCallback);
			}
		}

		/// <summary>
		/// Managed view of a Java enum with three constants. Its values come from Java static
		/// fields each time, not from managed constants.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$VideoCodecType", DoNotGenerateAcw = true)]
		public sealed class VideoCodecType : global::Java.Lang.Enum {

			/// <summary>
			/// A separate member table keyed on the nested Java enum's JNI name, distinct from the
			/// outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$VideoCodecType", typeof (VideoCodecType));

			[Register ("VIDEO_CODEC_H264")]
			public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType VideoCodecH264 {
				get {
					// A field id is the field name, a dot, then its JNI type descriptor. The
					// descriptor here is the enum's own class.
					const string __id = "VIDEO_CODEC_H264.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$VideoCodecType;";
					// Reads the static field on every access. The result is a local JNI reference.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// `TransferLocalRef` hands the local reference to the wrapper lookup, so it is
					// not deleted here. The `!` asserts that the Java field is non-null.
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("VIDEO_CODEC_VP8")]
			public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType VideoCodecVp8 {
				get {
					// Same as `VideoCodecH264`, but reading the VP8 constant's static field.
					const string __id = "VIDEO_CODEC_VP8.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$VideoCodecType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("VIDEO_CODEC_VP9")]
			public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType VideoCodecVp9 {
				get {
					// Same lookup pattern, reading the VP9 constant.
					const string __id = "VIDEO_CODEC_VP9.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$VideoCodecType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The nested enum's JNI class handle, taken from its own member table.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base machinery at the enum's member table instead of the outer class's.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "We're just past `this` to a virtual which is already annotated.")]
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
			/// Internal, so enum wrappers come only from existing Java references, such as the
			/// static field reads and `ValueOf` above.
			/// </summary>
			internal VideoCodecType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder.VideoCodecType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$VideoCodecType;", "")]
			public static unsafe new global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType ValueOf (string? name)
			{
				// Builds a Java string as a local reference. The `finally` deletes it even if the
				// call throws, so repeated calls do not use up the JNI local reference table.
				IntPtr native_name = JNIEnv.NewString (name);
				// Java's enum `valueOf` throws for a name that matches no constant, so an unknown
				// name surfaces as an exception from this call, not as a null result.
				try {
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$VideoCodecType;";

					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// The returned local reference is passed on with `TransferLocalRef`, unlike
					// `native_name`, which this method still owns and deletes.
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder.VideoCodecType']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$VideoCodecType;", "")]
			public static unsafe new global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType[] Values ()
			{
				// The signature returns an array of the enum type, shown by the leading `[`.
				const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$VideoCodecType;";

				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// `JNIEnv.GetArray` builds a managed array of wrappers from the Java array and
					// takes over its local reference. The cast matches the element type passed as
					// the last argument.
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.VideoCodecType));
				} finally {
				}
			}

		}

		/// <summary>
		/// Wraps a Java object that implements the callback interface so C# can call it through
		/// `IMediaCodecVideoDecoderErrorCallback`. The interface's `Register` attribute names this
		/// type as its invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$MediaCodecVideoDecoderErrorCallback", DoNotGenerateAcw=true)]
		internal class IMediaCodecVideoDecoderErrorCallbackInvoker : global::Java.Lang.Object, IMediaCodecVideoDecoderErrorCallback {

			/// <summary>
			/// This table is keyed on the Java callback interface. It supplies both the interface
			/// class handle and the managed peer type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$MediaCodecVideoDecoderErrorCallback", typeof (IMediaCodecVideoDecoderErrorCallbackInvoker));

			/// <summary>
			/// The interface's class handle. `Validate` uses it as the type check for incoming
			/// handles.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "We're just past `this` to a virtual which is already annotated.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Returns the per-instance `class_ref`, meaning the wrapped object's concrete Java
				// class, not the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// A global reference to the wrapped object's concrete class. It is created in the
			/// constructor and owned and released by this invoker.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Resolves a handle to the managed object bound to it, typed as the callback
			/// interface.
			/// </summary>
			public static new IMediaCodecVideoDecoderErrorCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IMediaCodecVideoDecoderErrorCallback> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs as the argument to the base constructor, so a handle whose object does not
				// implement the Java interface throws before any wrapper is bound to it.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.libs.libjingle_peerconnection.MediaCodecVideoDecoder.MediaCodecVideoDecoderErrorCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global reference is released at most once. Zeroing it makes a repeated
				// `Dispose` skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// The base dispose runs last, after this class has released its own reference.
				base.Dispose (disposing);
			}

			public IMediaCodecVideoDecoderErrorCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Gets the concrete class of the wrapped object. Method IDs looked up on it
				// resolve against the real implementation.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promotes the class reference to a global one so it stays valid beyond this JNI
				// frame. The local copy is then deleted to free its slot.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Holds the marshaling delegate once it is created. It is static, so one delegate
			/// serves every invoker and implementation.
			/// </summary>
			static Delegate? cb_onMediaCodecVideoDecoderCriticalError_I;
#pragma warning disable 0169
			/// <summary>
			/// Named in the interface method's `Register` attribute. When the Java method is bound
			/// to native code, this supplies the delegate that lets Java calls to
			/// `onMediaCodecVideoDecoderCriticalError` reach
			/// `n_OnMediaCodecVideoDecoderCriticalError_I`.
			/// </summary>
			static Delegate GetOnMediaCodecVideoDecoderCriticalError_IHandler ()
			{
				// Created lazily on first request and then reused on later calls.
				if (cb_onMediaCodecVideoDecoderCriticalError_I == null)
					cb_onMediaCodecVideoDecoderCriticalError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnMediaCodecVideoDecoderCriticalError_I);
				return cb_onMediaCodecVideoDecoderCriticalError_I;
			}

			/// <summary>
			/// Entry point for calls from Java into C#. It receives the JNI environment, the Java
			/// object the method was called on, and the integer error code.
			/// </summary>
			static void n_OnMediaCodecVideoDecoderCriticalError_I (IntPtr jnienv, IntPtr native__this, int errorCode)
			{
				// Finds the managed peer for the Java receiver. `DoNotTransfer` is used because
				// the reference belongs to the JNI caller and must not be released here.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder.IMediaCodecVideoDecoderErrorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Dispatches to the interface method, so a managed implementation of the callback
				// gets the error code. If only an invoker is bound, this goes back out to Java.
				__this.OnMediaCodecVideoDecoderCriticalError (errorCode);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached per invoker because it is looked up on that instance's concrete class. It
			/// stays zero until the first call.
			/// </summary>
			IntPtr id_onMediaCodecVideoDecoderCriticalError_I;
			public unsafe void OnMediaCodecVideoDecoderCriticalError (int errorCode)
			{
				// Looks up the method ID on first use only. "(I)V" is a void method taking one
				// int.
				if (id_onMediaCodecVideoDecoderCriticalError_I == IntPtr.Zero)
					id_onMediaCodecVideoDecoderCriticalError_I = JNIEnv.GetMethodID (class_ref, "onMediaCodecVideoDecoderCriticalError", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// Packs the error code as the single JNI argument for the Java callback.
				__args [0] = new JValue (errorCode);
				// Makes a virtual call on the wrapped Java object, so Java's own override of the
				// callback method runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMediaCodecVideoDecoderCriticalError_I, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder.MediaCodecVideoDecoderErrorCallback']"
		[Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaCodecVideoDecoder$MediaCodecVideoDecoderErrorCallback", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder/IMediaCodecVideoDecoderErrorCallbackInvoker")]
		public interface IMediaCodecVideoDecoderErrorCallback : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaCodecVideoDecoder.MediaCodecVideoDecoderErrorCallback']/method[@name='onMediaCodecVideoDecoderCriticalError' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("onMediaCodecVideoDecoderCriticalError", "(I)V", "GetOnMediaCodecVideoDecoderCriticalError_IHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaCodecVideoDecoder/IMediaCodecVideoDecoderErrorCallbackInvoker, OnBoardingSDK")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "This is generated code, only used as a fall-back option.")]
			void OnMediaCodecVideoDecoderCriticalError (int errorCode);
		}
	}
}
