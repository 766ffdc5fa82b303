/*
 * Exposes a Java EGL helper class and its nested Context class to managed code through JNI peer
 * wrappers. The static factories Create, CreateEgl10 and CreateEgl14 call Java static methods:
 * they pass an optional shared context and an int[] of config attributes, then wrap the Java
 * object that comes back. The CONFIG_* and lock properties read Java static fields on every
 * access. The abstract members are bound in both directions: managed subclasses implement them,
 * and Java calls reach those overrides through cached delegates that find the managed peer from
 * the Java this handle and forward the call. Member lookups for each class go through its own
 * static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/EglBase", DoNotGenerateAcw=true)]
	public abstract partial class EglBase : global::Java.Lang.Object {

		[Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context", DoNotGenerateAcw=true)]
		public partial class Context : global::Java.Lang.Object {

			/// <summary>
			/// Caches the JNI class and member lookups for the Java nested Context class; the
			/// properties and constructor of Context below all read from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context", typeof (Context));
			/// <summary>
			/// Raw JNI handle of the Java Context class, taken from _members.
			/// </summary>
			internal static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lets the base Java.Lang.Object use this type's member table rather than the base
			/// class's.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, tells the base Java.Lang.Object which Java class and
			/// managed type this wrapper binds.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Binds to a Java object that already exists instead of creating one; transfer says
			/// whether the wrapper takes over javaReference (TransferLocalRef) or leaves it with
			/// the caller (DoNotTransfer).
			/// </summary>
			protected Context (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe Context () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means this wrapper is already bound to a Java object, and
				// returning here avoids creating a second one.
				if (Handle != IntPtr.Zero)
					return;

				// Allocates a Java object for the runtime type of this, which may be a managed
				// subclass, and binds it, taking ownership of the returned local reference;
				// FinishCreateInstance must follow to run the Java no-argument constructor.
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null).Handle,
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Each read fetches the Java static int[] field again and wraps the new local reference;
		/// nothing is cached on the managed side, so hoist the read out of loops.
		/// </summary>
		[Register ("CONFIG_PIXEL_BUFFER")]
		public static global::System.Collections.Generic.IList<int> ConfigPixelBuffer {
			get { return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("CONFIG_PIXEL_BUFFER.[I").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Same per-read fetch as ConfigPixelBuffer, for a different static field.
		/// </summary>
		[Register ("CONFIG_PIXEL_RGBA_BUFFER")]
		public static global::System.Collections.Generic.IList<int> ConfigPixelRgbaBuffer {
			get { return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("CONFIG_PIXEL_RGBA_BUFFER.[I").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("CONFIG_PLAIN")]
		public static global::System.Collections.Generic.IList<int> ConfigPlain {
			get { return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("CONFIG_PLAIN.[I").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("CONFIG_RECORDABLE")]
		public static global::System.Collections.Generic.IList<int> ConfigRecordable {
			get { return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("CONFIG_RECORDABLE.[I").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Same per-read fetch as the other CONFIG_* properties.
		/// </summary>
		[Register ("CONFIG_RGBA")]
		public static global::System.Collections.Generic.IList<int> ConfigRgba {
			get { return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("CONFIG_RGBA.[I").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Fetches the Java object held in the static lock field on each read and returns it as a
		/// Java.Lang.Object wrapper.
		/// </summary>
		[Register ("lock")]
		public static global::Java.Lang.Object Lock {
			get { return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.StaticFields.GetObjectValue ("lock.Ljava/lang/Object;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Java calls to getEglBaseContext reach a managed override through
		/// GetGetEglBaseContextHandler, the handler named in the Register attribute below.
		/// </summary>
		public abstract global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase.Context EglBaseContext {
			[Register ("getEglBaseContext", "()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;", "GetGetEglBaseContextHandler")]
			get;
		}

		public abstract bool HasSurface {
			[Register ("hasSurface", "()Z", "GetHasSurfaceHandler")]
			get;
		}

		/// <summary>
		/// Each abstract method below is registered with the name of a handler method, and that
		/// handler supplies the delegate Java uses to call the managed override.
		/// </summary>
		[Register ("createDummyPbufferSurface", "()V", "GetCreateDummyPbufferSurfaceHandler")]
		public abstract void CreateDummyPbufferSurface ();

		/// <summary>
		/// Java passes its two int arguments unchanged through n_CreatePbufferSurface_II.
		/// </summary>
		[Register ("createPbufferSurface", "(II)V", "GetCreatePbufferSurface_IIHandler")]
		public abstract void CreatePbufferSurface (int var1, int var2);

		/// <summary>
		/// Both overloads share the Java name createSurface; the JNI signature in each Register
		/// attribute tells them apart, and each overload has its own handler.
		/// </summary>
		[Register ("createSurface", "(Landroid/graphics/SurfaceTexture;)V", "GetCreateSurface_Landroid_graphics_SurfaceTexture_Handler")]
		public abstract void CreateSurface (global::Android.Graphics.SurfaceTexture var1);

		[Register ("createSurface", "(Landroid/view/Surface;)V", "GetCreateSurface_Landroid_view_Surface_Handler")]
		public abstract void CreateSurface (global::Android.Views.Surface var1);

		[Register ("detachCurrent", "()V", "GetDetachCurrentHandler")]
		public abstract void DetachCurrent ();

		[Register ("makeCurrent", "()V", "GetMakeCurrentHandler")]
		public abstract void MakeCurrent ();

		[Register ("release", "()V", "GetReleaseHandler")]
		public abstract void Release ();

		[Register ("releaseSurface", "()V", "GetReleaseSurfaceHandler")]
		public abstract void ReleaseSurface ();

		[Register ("surfaceHeight", "()I", "GetSurfaceHeightHandler")]
		public abstract int SurfaceHeight ();

		[Register ("surfaceWidth", "()I", "GetSurfaceWidthHandler")]
		public abstract int SurfaceWidth ();

		[Register ("swapBuffers", "()V", "GetSwapBuffersHandler")]
		public abstract void SwapBuffers ();

		/// <summary>
		/// Per-class JNI lookup table for EglBase; the static factories, the static field readers
		/// and the constructor all resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/EglBase", typeof (EglBase));
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds to an existing Java object instead of creating one; transfer decides who owns
		/// javaReference.
		/// </summary>
		protected EglBase (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EglBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The wrapper is already bound to a Java object, so no second Java instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Because EglBase is abstract, GetType() here is always a concrete managed subclass,
			// and the Java object is created for the class registered for that subclass.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the getEglBaseContext callback, created on first request by
		/// GetGetEglBaseContextHandler and reused afterwards.
		/// </summary>
		static Delegate cb_getEglBaseContext;
#pragma warning restore 0169

		/// <summary>
		/// The lazy check takes no lock, so two threads may each build a delegate; both forward to
		/// the same n_GetEglBaseContext.
		/// </summary>
		static Delegate GetGetEglBaseContextHandler ()
		{
			if (cb_getEglBaseContext == null)
				cb_getEglBaseContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEglBaseContext);
			return cb_getEglBaseContext;
		}

		/// <summary>
		/// Java calls this for getEglBaseContext. It finds the managed peer for native__this
		/// without taking ownership of that handle, reads the override, and returns the result as a
		/// new local reference owned by Java.
		/// </summary>
		static nint n_GetEglBaseContext (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.EglBaseContext);
		}

#pragma warning disable 0169
		static Delegate cb_hasSurface;
#pragma warning restore 0169

		static Delegate GetHasSurfaceHandler ()
		{
			if (cb_hasSurface == null)
				cb_hasSurface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasSurface);
			return cb_hasSurface;
		}

		/// <summary>
		/// Returns the override's bool directly as the Java boolean result.
		/// </summary>
		static bool n_HasSurface (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasSurface;
		}

		[Register ("create", "()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase? Create ()
		{
			// Key made of the Java method name and the JNI signature, which _members uses to look
			// up and cache the static method ID.
			const string __id = "create.()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Wraps the returned object and takes ownership of its local reference, so the caller
			// has nothing to free.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("create", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase? Create (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase.Context? sharedContext)
		{
			const string __id = "create.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null sharedContext is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((sharedContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sharedContext).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the sharedContext wrapper reachable until the Java call has returned, so
				// its handle cannot be released while Java still uses it.
				GC.KeepAlive (sharedContext);
			}
		}

		[Register ("create", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;[I)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase? Create (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase.Context? sharedContext, int[]? configAttributes)
		{
			const string __id = "create.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;[I)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;";
			// Copies the managed array into a new Java int[] before the call; the finally block
			// below depends on this local reference.
			IntPtr native_configAttributes = global::Android.Runtime.JNIEnv.NewArray (configAttributes);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((sharedContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sharedContext).Handle);
				__args [1] = new JniArgumentValue (native_configAttributes);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, changes Java made to the array are copied back, then the local
				// reference is deleted so repeated calls on one thread do not fill the JNI local
				// reference table; both steps are skipped when configAttributes is null. For
				// example, if Java writes 5 into element 0, configAttributes[0] is 5 once Create
				// returns.
				if (configAttributes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_configAttributes, configAttributes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configAttributes);
				}
				// Both arguments stay reachable until after the copy-back, not just until the call
				// ends.
				GC.KeepAlive (sharedContext);
				GC.KeepAlive (configAttributes);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for createDummyPbufferSurface, created lazily in the same way as
		/// cb_getEglBaseContext.
		/// </summary>
		static Delegate cb_createDummyPbufferSurface;
#pragma warning restore 0169

		static Delegate GetCreateDummyPbufferSurfaceHandler ()
		{
			if (cb_createDummyPbufferSurface == null)
				cb_createDummyPbufferSurface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CreateDummyPbufferSurface);
			return cb_createDummyPbufferSurface;
		}

		static void n_CreateDummyPbufferSurface (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CreateDummyPbufferSurface ();
		}

		/// <summary>
		/// Marshals exactly like Create(Context, int[]), but calls the Java createEgl10 factory and
		/// passes only the config array.
		/// </summary>
		[Register ("createEgl10", "([I)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase? CreateEgl10 (int[]? configAttributes)
		{
			const string __id = "createEgl10.([I)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;";
			IntPtr native_configAttributes = global::Android.Runtime.JNIEnv.NewArray (configAttributes);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_configAttributes);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (configAttributes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_configAttributes, configAttributes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configAttributes);
				}
				GC.KeepAlive (configAttributes);
			}
		}

		/// <summary>
		/// Takes the javax.microedition.khronos EGLContext type instead of the nested Context; a
		/// null context is sent as a zero handle.
		/// </summary>
		[Register ("createEgl10", "(Ljavax/microedition/khronos/egl/EGLContext;[I)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase? CreateEgl10 (global::Javax.Microedition.Khronos.Egl.EGLContext? sharedContext, int[]? configAttributes)
		{
			const string __id = "createEgl10.(Ljavax/microedition/khronos/egl/EGLContext;[I)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;";
			IntPtr native_configAttributes = global::Android.Runtime.JNIEnv.NewArray (configAttributes);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((sharedContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sharedContext).Handle);
				__args [1] = new JniArgumentValue (native_configAttributes);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (configAttributes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_configAttributes, configAttributes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configAttributes);
				}
				GC.KeepAlive (sharedContext);
				GC.KeepAlive (configAttributes);
			}
		}

		/// <summary>
		/// Takes the android.opengl EGLContext type; otherwise marshals exactly like the
		/// two-argument CreateEgl10.
		/// </summary>
		[Register ("createEgl14", "(Landroid/opengl/EGLContext;[I)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase? CreateEgl14 (global::Android.Opengl.EGLContext? sharedContext, int[]? configAttributes)
		{
			const string __id = "createEgl14.(Landroid/opengl/EGLContext;[I)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;";
			IntPtr native_configAttributes = global::Android.Runtime.JNIEnv.NewArray (configAttributes);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((sharedContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sharedContext).Handle);
				__args [1] = new JniArgumentValue (native_configAttributes);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (configAttributes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_configAttributes, configAttributes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configAttributes);
				}
				GC.KeepAlive (sharedContext);
				GC.KeepAlive (configAttributes);
			}
		}

		/// <summary>
		/// Only the config array crosses JNI here, so it alone is kept alive and copied back.
		/// </summary>
		[Register ("createEgl14", "([I)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase? CreateEgl14 (int[]? configAttributes)
		{
			const string __id = "createEgl14.([I)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase;";
			IntPtr native_configAttributes = global::Android.Runtime.JNIEnv.NewArray (configAttributes);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_configAttributes);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (configAttributes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_configAttributes, configAttributes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configAttributes);
				}
				GC.KeepAlive (configAttributes);
			}
		}

#pragma warning disable 0169
		static Delegate cb_createPbufferSurface_II;
#pragma warning restore 0169

		static Delegate GetCreatePbufferSurface_IIHandler ()
		{
			if (cb_createPbufferSurface_II == null)
				cb_createPbufferSurface_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_CreatePbufferSurface_II);
			return cb_createPbufferSurface_II;
		}

		/// <summary>
		/// Forwards both ints unchanged; no range check is done here, so any validation is left to
		/// the override.
		/// </summary>
		static void n_CreatePbufferSurface_II (nint jnienv, nint native__this, int var1, int var2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CreatePbufferSurface (var1, var2);
		}

#pragma warning disable 0169
		static Delegate cb_createSurface_Landroid_graphics_SurfaceTexture_;
#pragma warning restore 0169

		static Delegate GetCreateSurface_Landroid_graphics_SurfaceTexture_Handler ()
		{
			if (cb_createSurface_Landroid_graphics_SurfaceTexture_ == null)
				cb_createSurface_Landroid_graphics_SurfaceTexture_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateSurface_Landroid_graphics_SurfaceTexture_);
			return cb_createSurface_Landroid_graphics_SurfaceTexture_;
		}

		/// <summary>
		/// The SurfaceTexture handle is wrapped without ownership, because the JNI caller owns
		/// argument references while the callback runs.
		/// </summary>
		static void n_CreateSurface_Landroid_graphics_SurfaceTexture_ (nint jnienv, nint native__this, nint native_var1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var var1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.SurfaceTexture> (native_var1, JniHandleOwnership.DoNotTransfer)!;
			__this.CreateSurface (var1);
		}

#pragma warning disable 0169
		static Delegate cb_createSurface_Landroid_view_Surface_;
#pragma warning restore 0169

		static Delegate GetCreateSurface_Landroid_view_Surface_Handler ()
		{
			if (cb_createSurface_Landroid_view_Surface_ == null)
				cb_createSurface_Landroid_view_Surface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateSurface_Landroid_view_Surface_);
			return cb_createSurface_Landroid_view_Surface_;
		}

		/// <summary>
		/// Same as the SurfaceTexture callback, but the JNI signature selects the Surface overload
		/// of CreateSurface.
		/// </summary>
		static void n_CreateSurface_Landroid_view_Surface_ (nint jnienv, nint native__this, nint native_var1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var var1 = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_var1, JniHandleOwnership.DoNotTransfer)!;
			__this.CreateSurface (var1);
		}

#pragma warning disable 0169
		static Delegate cb_detachCurrent;
#pragma warning restore 0169

		static Delegate GetDetachCurrentHandler ()
		{
			if (cb_detachCurrent == null)
				cb_detachCurrent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DetachCurrent);
			return cb_detachCurrent;
		}

		/// <summary>
		/// Forwards Java's detachCurrent to the override on the same thread Java called from.
		/// </summary>
		static void n_DetachCurrent (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DetachCurrent ();
		}

#pragma warning disable 0169
		static Delegate cb_makeCurrent;
#pragma warning restore 0169

		static Delegate GetMakeCurrentHandler ()
		{
			if (cb_makeCurrent == null)
				cb_makeCurrent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_MakeCurrent);
			return cb_makeCurrent;
		}

		/// <summary>
		/// Runs on the Java thread that called makeCurrent and forwards to the override on that
		/// thread.
		/// </summary>
		static void n_MakeCurrent (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MakeCurrent ();
		}

#pragma warning disable 0169
		static Delegate cb_release;
#pragma warning restore 0169

		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Forwards Java's release call to the override; nothing here disposes the managed wrapper.
		/// </summary>
		static void n_Release (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release ();
		}

#pragma warning disable 0169
		static Delegate cb_releaseSurface;
#pragma warning restore 0169

		static Delegate GetReleaseSurfaceHandler ()
		{
			if (cb_releaseSurface == null)
				cb_releaseSurface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReleaseSurface);
			return cb_releaseSurface;
		}

		/// <summary>
		/// Forwards releaseSurface to the override, which takes no arguments.
		/// </summary>
		static void n_ReleaseSurface (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReleaseSurface ();
		}

#pragma warning disable 0169
		static Delegate cb_surfaceHeight;
#pragma warning restore 0169

		static Delegate GetSurfaceHeightHandler ()
		{
			if (cb_surfaceHeight == null)
				cb_surfaceHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SurfaceHeight);
			return cb_surfaceHeight;
		}

		/// <summary>
		/// Returns the override's int unchanged as the Java int result; n_SurfaceWidth below does
		/// the same for the width.
		/// </summary>
		static int n_SurfaceHeight (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SurfaceHeight ();
		}

#pragma warning disable 0169
		static Delegate cb_surfaceWidth;
#pragma warning restore 0169

		static Delegate GetSurfaceWidthHandler ()
		{
			if (cb_surfaceWidth == null)
				cb_surfaceWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SurfaceWidth);
			return cb_surfaceWidth;
		}

		static int n_SurfaceWidth (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SurfaceWidth ();
		}

#pragma warning disable 0169
		static Delegate cb_swapBuffers;
#pragma warning restore 0169

		/// <summary>
		/// This is the handler named in the Register attribute of SwapBuffers; it returns the
		/// cached delegate and creates it on first use.
		/// </summary>
		static Delegate GetSwapBuffersHandler ()
		{
			if (cb_swapBuffers == null)
				cb_swapBuffers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SwapBuffers);
			return cb_swapBuffers;
		}

		/// <summary>
		/// Forwards swapBuffers to the managed override.
		/// </summary>
		static void n_SwapBuffers (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SwapBuffers ();
		}

	}
}
