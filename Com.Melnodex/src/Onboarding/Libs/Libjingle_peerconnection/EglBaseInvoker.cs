/*
 * Lets managed code call the Java object behind a JNI handle as an EglBase, by overriding each
 * abstract member to call the matching Java instance method. Every call goes through the shared
 * static _members and names its target with a "name.signature" key, such as
 * "createPbufferSurface.(II)V". Methods that take arguments pack them into a stack-allocated
 * JniArgumentValue array in the order the signature lists them. Object arguments are sent as raw
 * handles and kept alive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {
	[Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/EglBase", DoNotGenerateAcw=true)]
	internal class EglBaseInvoker : global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase {

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether this wrapper takes ownership
		/// of that reference or only borrows it.
		/// </summary>
		public EglBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// One instance shared by every EglBaseInvoker; it binds the JNI class name to this type
		/// and resolves the method keys used below against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/EglBase", typeof (EglBaseInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase.Context EglBaseContext {
			[Register ("getEglBaseContext", "()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;", "GetGetEglBaseContextHandler")] get {
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it, so it must not be freed again here; a null Java result gives a null
				// Context.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.EglBase.Context> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getEglBaseContext.()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/EglBase$Context;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe bool HasSurface {
			[Register ("hasSurface", "()Z", "GetHasSurfaceHandler")] get {
				// The "()Z" signature marks a Java boolean return, which
				// InvokeAbstractBooleanMethod turns into a bool.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("hasSurface.()Z", this, null);
			}
		}

		[Register ("createDummyPbufferSurface", "()V", "GetCreateDummyPbufferSurfaceHandler")]
		public override unsafe void CreateDummyPbufferSurface ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("createDummyPbufferSurface.()V", this, null);
		}

		[Register ("createPbufferSurface", "(II)V", "GetCreatePbufferSurface_IIHandler")]
		public override unsafe void CreatePbufferSurface (int width, int height)
		{
			// Two slots, one per int in "(II)"; width must come first and height second, or Java
			// gets the values swapped.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("createPbufferSurface.(II)V", this, __args);
		}

		[Register ("createSurface", "(Landroid/graphics/SurfaceTexture;)V", "GetCreateSurface_Landroid_graphics_SurfaceTexture_Handler")]
		public override unsafe void CreateSurface (global::Android.Graphics.SurfaceTexture? surfaceTexture)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent as IntPtr.Zero, so the Java method receives null instead
				// of a dangling handle.
				__args [0] = new JniArgumentValue (surfaceTexture == null ? IntPtr.Zero : ((global::Java.Lang.Object) surfaceTexture).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("createSurface.(Landroid/graphics/SurfaceTexture;)V", this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so it cannot be
				// collected and release its Java reference while only the raw handle is in use.
				global::System.GC.KeepAlive (surfaceTexture);
			}
		}

		/// <summary>
		/// This overload differs from the SurfaceTexture one only by its Java parameter type, so
		/// the signature string is what picks the right Java method.
		/// </summary>
		[Register ("createSurface", "(Landroid/view/Surface;)V", "GetCreateSurface_Landroid_view_Surface_Handler")]
		public override unsafe void CreateSurface (global::Android.Views.Surface? surface)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (surface == null ? IntPtr.Zero : ((global::Java.Lang.Object) surface).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("createSurface.(Landroid/view/Surface;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (surface);
			}
		}

		[Register ("detachCurrent", "()V", "GetDetachCurrentHandler")]
		public override unsafe void DetachCurrent ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("detachCurrent.()V", this, null);
		}

		[Register ("makeCurrent", "()V", "GetMakeCurrentHandler")]
		public override unsafe void MakeCurrent ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("makeCurrent.()V", this, null);
		}

		[Register ("release", "()V", "GetReleaseHandler")]
		public override unsafe void Release ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("release.()V", this, null);
		}

		[Register ("releaseSurface", "()V", "GetReleaseSurfaceHandler")]
		public override unsafe void ReleaseSurface ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("releaseSurface.()V", this, null);
		}

		[Register ("surfaceHeight", "()I", "GetSurfaceHeightHandler")]
		public override unsafe int SurfaceHeight ()
		{
			// "()I" marks a Java int return, which is passed back unchanged as a 32-bit value.
			return _members.InstanceMethods.InvokeAbstractInt32Method ("surfaceHeight.()I", this, null);
		}

		[Register ("surfaceWidth", "()I", "GetSurfaceWidthHandler")]
		public override unsafe int SurfaceWidth ()
		{
			return _members.InstanceMethods.InvokeAbstractInt32Method ("surfaceWidth.()I", this, null);
		}

		[Register ("swapBuffers", "()V", "GetSwapBuffersHandler")]
		public override unsafe void SwapBuffers ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("swapBuffers.()V", this, null);
		}

	}
}
