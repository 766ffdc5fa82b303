/*
 * Wraps the Java class com/melnodex/onboarding/webrtc/openvidu/Session as a managed peer. .NET
 * code can build one from an id, a token, a LinearLayout and a VideoSelfieActivity, then read its
 * id, token and local participant, set the local participant and web socket, remove a view and
 * leave the session. Outgoing calls resolve each Java method through the static _members table by
 * name and JNI signature. Calls coming in from Java, which happen when a managed subclass
 * overrides a member, go through static n_ callbacks; their delegates are made once by the
 * Get…Handler methods named in each Register attribute and cached in the cb_ fields. Arguments
 * sent to Java are either fresh local references deleted in finally or wrappers kept alive with
 * GC.KeepAlive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Webrtc.Openvidu {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Session']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/webrtc/openvidu/Session", DoNotGenerateAcw=true)]
	public partial class Session : global::Java.Lang.Object {
		/// <summary>
		/// There are seven cached delegates, one for each overridable Java method, and each stays
		/// null until its handler method first runs. Static storage keeps them from being collected
		/// while Java can still call them.
		/// </summary>
		static Delegate? cb_getId;
		static Delegate? cb_getLocalParticipant;
		static Delegate? cb_setLocalParticipant_Lcom_melnodex_onboarding_webrtc_openvidu_LocalParticipant_;
		static Delegate? cb_getToken;
		static Delegate? cb_leaveSession;
		static Delegate? cb_removeView_Landroid_view_View_;
		static Delegate? cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_;
		/// <summary>
		/// Binds this peer type to the Java class by its JNI name. Its ManagedPeerType is Session,
		/// and the invoke helpers compare it with the runtime type to choose a virtual call, or a
		/// nonvirtual call for a managed subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/webrtc/openvidu/Session", typeof (Session));

		/// <summary>
		/// Handle of the Java Session class object, the same value ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'RequiresUnreferenceCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Reviewed")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Baseclass is AOT-safe.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tell the Java.Lang.Object base which Java class and managed type this peer represents.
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
		/// Wraps an existing Java Session; transfer decides whether this peer takes over the given
		/// reference.
		/// </summary>
		protected Session (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Session']/constructor[@name='Session' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.widget.LinearLayout'] and parameter[4][@type='com.melnodex.onboarding.facial.view.VideoSelfieActivity']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Landroid/widget/LinearLayout;Lcom/melnodex/onboarding/facial/view/VideoSelfieActivity;)V", "")]
		public unsafe Session (string? id, string? token, global::Android.Widget.LinearLayout? views_container, global::Com.Melnodex.Onboarding.Facial.View.VideoSelfieActivity? activity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set here means the Java object was created first and this peer is
			// being attached to it. Returning early avoids making a second Java Session.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become new local references. finally deletes both of them, even if the
			// Java constructor throws.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_token);
				// A null views_container or activity reaches Java as a null reference.
				// GC.KeepAlive below keeps both wrappers, and so their handles, alive until
				// construction ends.
				__args [2] = new JniArgumentValue ((views_container == null) ? IntPtr.Zero : ((global::Java.Lang.Object) views_container).Handle);
				__args [3] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// The Java object is made in two steps around SetHandle. The peer takes ownership
				// of the new local reference before FinishCreateInstance completes construction
				// with the same four arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Landroid/widget/LinearLayout;Lcom/melnodex/onboarding/facial/view/VideoSelfieActivity;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Landroid/widget/LinearLayout;Lcom/melnodex/onboarding/facial/view/VideoSelfieActivity;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_token);
				global::System.GC.KeepAlive (views_container);
				global::System.GC.KeepAlive (activity);
			}
		}

		/// <summary>
		/// Referenced by name from the Register attribute on Id's getter; it builds the delegate
		/// for n_GetId once and returns the cached one after that.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Entry point for Java calls to getId on an object whose managed class overrides Id. It
		/// looks up the existing peer without taking ownership of the receiver and returns the id
		/// as a new local Java string.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Id);
		}

		/// <summary>
		/// Read-only, because only getId is bound. The returned local reference is owned here and
		/// released while it is converted, and a Java null comes back as null.
		/// </summary>
		public virtual unsafe string? Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Session']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Builds the delegate for n_GetLocalParticipant on its first call and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetGetLocalParticipantHandler ()
		{
			if (cb_getLocalParticipant == null)
				cb_getLocalParticipant = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalParticipant);
			return cb_getLocalParticipant;
		}

		/// <summary>
		/// Converts the managed LocalParticipant with ToLocalJniHandle into a local JNI reference
		/// that Java receives as the return value.
		/// </summary>
		static IntPtr n_GetLocalParticipant (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LocalParticipant);
		}

		static Delegate GetSetLocalParticipant_Lcom_melnodex_onboarding_webrtc_openvidu_LocalParticipant_Handler ()
		{
			if (cb_setLocalParticipant_Lcom_melnodex_onboarding_webrtc_openvidu_LocalParticipant_ == null)
				cb_setLocalParticipant_Lcom_melnodex_onboarding_webrtc_openvidu_LocalParticipant_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocalParticipant_Lcom_melnodex_onboarding_webrtc_openvidu_LocalParticipant_);
			return cb_setLocalParticipant_Lcom_melnodex_onboarding_webrtc_openvidu_LocalParticipant_;
		}

		/// <summary>
		/// Wraps the incoming reference without taking ownership, since the Java caller still holds
		/// it, and stores the result through the virtual setter, so an override sees the
		/// assignment.
		/// </summary>
		static void n_SetLocalParticipant_Lcom_melnodex_onboarding_webrtc_openvidu_LocalParticipant_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localParticipant)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.LocalParticipant? localParticipant = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.LocalParticipant> (native_localParticipant, JniHandleOwnership.DoNotTransfer);
			__this.LocalParticipant = localParticipant;
		}

		/// <summary>
		/// The getter wraps the Java result in a LocalParticipant peer and hands it the local
		/// reference. The setter sends null as a Java null and keeps the value alive across the
		/// call, so its handle can't be released mid-call.
		/// </summary>
		public virtual unsafe global::Com.Melnodex.Onboarding.Webrtc.Openvidu.LocalParticipant? LocalParticipant {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Session']/method[@name='getLocalParticipant' and count(parameter)=0]"
			[Register ("getLocalParticipant", "()Lcom/melnodex/onboarding/webrtc/openvidu/LocalParticipant;", "GetGetLocalParticipantHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.LocalParticipant> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLocalParticipant.()Lcom/melnodex/onboarding/webrtc/openvidu/LocalParticipant;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Session']/method[@name='setLocalParticipant' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.webrtc.openvidu.LocalParticipant']]"
			[Register ("setLocalParticipant", "(Lcom/melnodex/onboarding/webrtc/openvidu/LocalParticipant;)V", "GetSetLocalParticipant_Lcom_melnodex_onboarding_webrtc_openvidu_LocalParticipant_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLocalParticipant.(Lcom/melnodex/onboarding/webrtc/openvidu/LocalParticipant;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Creates the delegate for n_GetToken once and returns the cached one after that.
		/// </summary>
		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetToken);
			return cb_getToken;
		}

		/// <summary>
		/// Returns the managed Token, including any override, to Java as a new local string.
		/// </summary>
		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Token);
		}

		/// <summary>
		/// Only Java's getToken is bound, so the token can be read but not changed through this
		/// type. The returned local reference is freed during conversion.
		/// </summary>
		public virtual unsafe string? Token {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Session']/method[@name='getToken' and count(parameter)=0]"
			[Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getToken.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Creates the delegate for n_LeaveSession once, on first request.
		/// </summary>
		static Delegate GetLeaveSessionHandler ()
		{
			if (cb_leaveSession == null)
				cb_leaveSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LeaveSession);
			return cb_leaveSession;
		}

		/// <summary>
		/// Routes a Java leaveSession call to the managed LeaveSession, which may be an override.
		/// </summary>
		static void n_LeaveSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LeaveSession ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Session']/method[@name='leaveSession' and count(parameter)=0]"
		[Register ("leaveSession", "()V", "GetLeaveSessionHandler")]
		public virtual unsafe void LeaveSession ()
		{
			// The Java method takes no arguments, so no argument array is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("leaveSession.()V", this, null);
		}

		/// <summary>
		/// Creates the delegate for n_RemoveView_Landroid_view_View_ once and caches it.
		/// </summary>
		static Delegate GetRemoveView_Landroid_view_View_Handler ()
		{
			if (cb_removeView_Landroid_view_View_ == null)
				cb_removeView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveView_Landroid_view_View_);
			return cb_removeView_Landroid_view_View_;
		}

		/// <summary>
		/// The view is wrapped without ownership transfer because the Java caller keeps its
		/// reference; a Java null yields a null view.
		/// </summary>
		static void n_RemoveView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.RemoveView (view);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Session']/method[@name='removeView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("removeView", "(Landroid/view/View;)V", "GetRemoveView_Landroid_view_View_Handler")]
		public virtual unsafe void RemoveView (global::Android.Views.View? view)
		{
			// The view goes to Java by its handle, or as a Java null. The KeepAlive in finally
			// stops the wrapper, and with it the reference, from being collected before Java has
			// finished with it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeView.(Landroid/view/View;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Creates the delegate for
		/// n_SetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ on first
		/// request and reuses it afterwards.
		/// </summary>
		static Delegate GetSetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_Handler ()
		{
			if (cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ == null)
				cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_);
			return cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_;
		}

		/// <summary>
		/// Wraps the incoming CustomWebSocket without taking ownership and passes it on to the
		/// virtual SetWebSocket.
		/// </summary>
		static void n_SetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			__this.SetWebSocket (websocket);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Session']/method[@name='setWebSocket' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.webrtc.websocket.CustomWebSocket']]"
		[Register ("setWebSocket", "(Lcom/melnodex/onboarding/webrtc/websocket/CustomWebSocket;)V", "GetSetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_Handler")]
		public virtual unsafe void SetWebSocket (global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? websocket)
		{
			// Hands the CustomWebSocket to Java's setWebSocket, with null sent as a Java null. No
			// getter is bound, so the value can't be read back through this type.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setWebSocket.(Lcom/melnodex/onboarding/webrtc/websocket/CustomWebSocket;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
			}
		}

	}
}
