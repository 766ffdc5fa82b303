/*
 * Exposes a Java peer-connection class, its nested enum types, two field-based configuration
 * classes and its Observer interface to managed code over JNI. Outbound, each wrapper method packs
 * its arguments into a stack array, calls the Java method named by its name.signature key through
 * the static _members table, then wraps any returned local reference. Inbound, each registered
 * Java method has a lazily built delegate leading to an n_ method. That method finds the managed
 * peer and calls the virtual member, so managed subclasses can override Java behaviour.
 * IObserverInvoker lets managed code call a Java Observer object through method IDs cached per
 * instance.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

	namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection", DoNotGenerateAcw=true)]
		public partial class PeerConnection : global::Java.Lang.Object {
			/// <summary>
			/// Delegate cache for inbound calls. Each field holds the callback for one Java method,
			/// filled on first use by the matching Get…Handler method and reused afterwards. Each
			/// field name repeats the Java method name and its argument signature, so overloaded
			/// Java methods get separate slots.
			/// </summary>
			static Delegate cb_getLocalDescription;
			static Delegate cb_getReceivers;
			static Delegate cb_getRemoteDescription;
			static Delegate cb_getSenders;
			static Delegate cb_addIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_;
			static Delegate cb_addStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
			static Delegate cb_close;
			static Delegate cb_createAnswer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_;
			static Delegate cb_createDataChannel_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_Init_;
			static Delegate cb_createOffer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_;
			static Delegate cb_createSender_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_dispose;
			/// <summary>
			/// The two getStats overloads have separate slots because their signatures differ. One
			/// takes a single callback and returns nothing; the other takes an observer and a track
			/// and returns a bool.
			/// </summary>
			static Delegate cb_getStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RTCStatsCollectorCallback_;
			static Delegate cb_getStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_StatsObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStreamTrack_;
			static Delegate cb_iceConnectionState;
			static Delegate cb_iceGatheringState;
			static Delegate cb_nativeSetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_J;
			static Delegate cb_removeIceCandidates_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_;
			static Delegate cb_removeStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
			static Delegate cb_setConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_;
			static Delegate cb_setLocalDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_;
			static Delegate cb_setRemoteDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_;
			static Delegate cb_signalingState;
			static Delegate cb_startRtcEventLog_II;
			static Delegate cb_stopRtcEventLog;
#pragma warning restore 0169

			/// <summary>
			/// JNI class reference for the Java PeerConnection type, read through _members so that
			/// no instance is needed. The handle stays owned by _members, so callers must not
			/// delete it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the shared member table. Field and method lookups for every
			/// wrapper of this type go through one cache of IDs, keyed by the name.signature
			/// strings used in each __id below.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the same class handle as class_ref; the base wrapper treats it as the Java
			/// class this managed type declares.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type _members was built for. Together with ThresholdClass, it lets the
			/// base wrapper tell an instance of this exact class from an instance of a managed
			/// subclass.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object rather than creating one; the runtime calls it when a
			/// Java reference must be surfaced as a PeerConnection. With TransferLocalRef the
			/// wrapper takes over the incoming local reference and the caller must not delete it.
			/// With DoNotTransfer the caller keeps ownership.
			/// </summary>
			protected PeerConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Connector named in the Register attribute of LocalDescription. When a managed
			/// subclass overrides that property, the runtime asks this method for the callback to
			/// bind to Java getLocalDescription, so Java calls reach the override.
			/// </summary>
			static Delegate GetGetLocalDescriptionHandler ()
			{
				// JNINativeWrapper.CreateDelegate wraps n_GetLocalDescription so that a managed
				// exception thrown while Java is calling in is caught and handed back to Java,
				// rather than unwinding through native frames. Concurrent first calls may each
				// build a wrapper; the last assignment wins, and the wrappers behave the same.
				if (cb_getLocalDescription == null)
					cb_getLocalDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalDescription);
				return cb_getLocalDescription;
			}

			/// <summary>
			/// Inbound side of getLocalDescription. The Java this is looked up with DoNotTransfer
			/// because the reference belongs to the calling Java frame. The virtual property then
			/// runs, and ToLocalJniHandle gives Java a fresh local reference that it owns. A null
			/// result goes back as a null reference.
			/// </summary>
			static IntPtr n_GetLocalDescription (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocalDescription);
			}
			/// <summary>
			/// Reads the description from Java on every access, and nothing is cached on the
			/// managed side. Two reads can therefore return different objects if the Java state
			/// changed between them.
			/// </summary>
			public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SessionDescription LocalDescription {
				[global::Android.Runtime.Register ("getLocalDescription", "()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SessionDescription;", "GetGetLocalDescriptionHandler")]
				get {
					const string __id = "getLocalDescription.()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SessionDescription;";
					// InvokeVirtualObjectMethod calls Java virtually when this object's type is
					// the one _members was built for, and nonvirtually on the declared class
					// otherwise. A managed subclass override that reads base.LocalDescription
					// therefore reaches the Java code instead of recursing into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the call's local reference to GetObject. GetObject
					// either returns the managed wrapper already registered for that Java object
					// or makes a new one, and releases the local reference either way, so no
					// DeleteLocalRef follows.
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SessionDescription> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Lazily builds the inbound callback for getReceivers, in the same way as the
			/// LocalDescription connector. One delegate serves every instance because
			/// n_GetReceivers finds its target from the Java this argument.
			/// </summary>
			static Delegate GetGetReceiversHandler ()
			{
				if (cb_getReceivers == null)
					cb_getReceivers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReceivers);
				return cb_getReceivers;
			}

			/// <summary>
			/// Calls the Receivers property of the managed peer and converts whichever IList it
			/// returns into a Java list reference. The Java caller receives that reference as its
			/// own local reference.
			/// </summary>
			static IntPtr n_GetReceivers (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpReceiver>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Receivers);
			}
			/// <summary>
			/// Asks Java for the receiver list on every read. The JavaList that comes back forwards
			/// its reads and writes to that Java list through JNI, so each element access is a JNI
			/// call and not a managed-array lookup.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpReceiver> Receivers {
				[global::Android.Runtime.Register ("getReceivers", "()Ljava/util/List;", "GetGetReceiversHandler")]
				get {
					const string __id = "getReceivers.()Ljava/util/List;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpReceiver>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Connector for RemoteDescription overrides. Only the delegate target differs from the
			/// LocalDescription handler, as both properties have the same Java return type.
			/// </summary>
			static Delegate GetGetRemoteDescriptionHandler ()
			{
				if (cb_getRemoteDescription == null)
					cb_getRemoteDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteDescription);
				return cb_getRemoteDescription;
			}

			/// <summary>
			/// Mirror of n_GetLocalDescription for the remote side: the peer is looked up without
			/// taking ownership, the virtual property is read, and a new local reference (or null)
			/// is returned to Java.
			/// </summary>
			static IntPtr n_GetRemoteDescription (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoteDescription);
			}
			/// <summary>
			/// Fetched from Java on each access, like LocalDescription. The result is null whenever
			/// the Java getter returns null, because GetObject maps a zero handle to null.
			/// </summary>
			public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SessionDescription RemoteDescription {
				[global::Android.Runtime.Register ("getRemoteDescription", "()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SessionDescription;", "GetGetRemoteDescriptionHandler")]
				get {
					const string __id = "getRemoteDescription.()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SessionDescription;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SessionDescription> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Connector for Senders overrides, built on first request and kept in cb_getSenders.
			/// </summary>
			static Delegate GetGetSendersHandler ()
			{
				if (cb_getSenders == null)
					cb_getSenders = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSenders);
				return cb_getSenders;
			}

			/// <summary>
			/// Converts the RtpSender list produced by the managed Senders property into a Java
			/// list for the Java caller, the same way n_GetReceivers does for receivers.
			/// </summary>
			static IntPtr n_GetSenders (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpSender>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Senders);
			}
			/// <summary>
			/// Each read calls getSenders again and wraps whatever Java list it returns, so a list
			/// held from an earlier read is a separate wrapper.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpSender> Senders {
				[global::Android.Runtime.Register ("getSenders", "()Ljava/util/List;", "GetGetSendersHandler")]
				get {
					const string __id = "getSenders.()Ljava/util/List;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpSender>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Connector for AddIceCandidate overrides. The cached delegate takes the environment,
			/// the Java this and one object argument and returns a boolean, matching the Java
			/// signature registered on AddIceCandidate.
			/// </summary>
			static Delegate GetAddIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_Handler ()
			{
				if (cb_addIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ == null)
					cb_addIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_);
				return cb_addIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_;
			}

			/// <summary>
			/// Inbound addIceCandidate. The Java this and the candidate are both resolved with
			/// DoNotTransfer because their references belong to the Java caller. The virtual
			/// AddIceCandidate then runs, and its bool goes straight back as the Java boolean
			/// result.
			/// </summary>
			static bool n_AddIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_candidate)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate candidate = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate> (native_candidate, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.AddIceCandidate (candidate);
				return __ret;
			}
			/// <summary>
			/// Passes the candidate to Java addIceCandidate and returns its boolean unchanged. The
			/// wrapper adds no checks of its own, so what false means and how a null candidate is
			/// treated are up to the Java method.
			/// </summary>
			[global::Android.Runtime.Register ("addIceCandidate", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/IceCandidate;)Z", "GetAddIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_Handler")]
			public virtual unsafe bool AddIceCandidate (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate candidate)
			{
				const string __id = "addIceCandidate.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/IceCandidate;)Z";
				try {
					// The argument array lives on the stack only for the duration of this call. A
					// null candidate is sent as a zero handle, which Java sees as null.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (candidate == null ? IntPtr.Zero : ((global::Java.Lang.Object) candidate).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					// GC.KeepAlive keeps the candidate wrapper reachable until the Java call has
					// returned. Only its raw handle sits in __args, so without this the collector
					// could finalize the wrapper and release its Java reference while Java is
					// still using it.
					GC.KeepAlive (candidate);
				}
			}

			/// <summary>
			/// Connector for AddStream overrides, kept in its own delegate field and built on first
			/// request.
			/// </summary>
			static Delegate GetAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_Handler ()
			{
				if (cb_addStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ == null)
					cb_addStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_);
				return cb_addStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
			}

			/// <summary>
			/// Inbound addStream: resolves the Java this and the stream without taking ownership of
			/// either reference, calls the virtual AddStream, and returns its bool to Java.
			/// </summary>
			static bool n_AddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stream)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream stream = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (native_stream, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.AddStream (stream);
				return __ret;
			}
			/// <summary>
			/// Passes the stream's handle to Java addStream and returns the Java boolean. A null
			/// stream goes through as a null reference, with no managed check.
			/// </summary>
			[global::Android.Runtime.Register ("addStream", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;)Z", "GetAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_Handler")]
			public virtual unsafe bool AddStream (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream stream)
			{
				const string __id = "addStream.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (stream == null ? IntPtr.Zero : ((global::Java.Lang.Object) stream).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					// Keeps the stream wrapper alive past the JNI call, because only its handle
					// was placed in the argument array.
					GC.KeepAlive (stream);
				}
			}

			/// <summary>
			/// Connector for Close overrides. Java close takes no arguments and returns nothing, so
			/// the cached delegate carries only the environment and the Java this.
			/// </summary>
			static Delegate GetCloseHandler ()
			{
				if (cb_close == null)
					cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
				return cb_close;
			}

			/// <summary>
			/// Inbound close: finds the managed peer for the Java this and calls its virtual Close.
			/// A managed override decides whether the Java body runs by calling or not calling
			/// base.
			/// </summary>
			static void n_Close (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Close ();
			}
			/// <summary>
			/// Runs Java close on this object. No managed state changes here, and the wrapper still
			/// holds its Java reference afterwards.
			/// </summary>
			[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
			public virtual unsafe void Close ()
			{
				const string __id = "close.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Connector for CreateAnswer overrides; its delegate takes two object arguments and
			/// returns nothing, matching the createAnswer signature.
			/// </summary>
			static Delegate GetCreateAnswer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Handler ()
			{
				if (cb_createAnswer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_ == null)
					cb_createAnswer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateAnswer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_);
				return cb_createAnswer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_;
			}

			/// <summary>
			/// Inbound createAnswer. The observer is resolved as an ISdpObserver, which may be a
			/// managed implementation or an invoker around a Java object, and the constraints as a
			/// MediaConstraints wrapper. Neither lookup takes ownership, and then the virtual
			/// CreateAnswer is called.
			/// </summary>
			static void n_CreateAnswer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1, IntPtr native_var2)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver> (native_var1, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints var2 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints> (native_var2, JniHandleOwnership.DoNotTransfer);
				__this.CreateAnswer (var1, var2);
			}
			/// <summary>
			/// Forwards to Java createAnswer. It returns nothing, so the caller gets no result from
			/// this call itself; var1 is the observer object handed to Java along with the
			/// constraints.
			/// </summary>
			[global::Android.Runtime.Register ("createAnswer", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SdpObserver;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints;)V", "GetCreateAnswer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Handler")]
			public virtual unsafe void CreateAnswer (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver var1, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints var2)
			{
				const string __id = "createAnswer.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SdpObserver;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null argument becomes a zero handle, so neither var1 nor var2 is checked
					// here. Both wrappers are then kept alive in finally.
					__args [0] = new JniArgumentValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					__args [1] = new JniArgumentValue (var2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var2).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Both wrappers must stay reachable until Java returns, because the argument
					// array holds only their handles.
					GC.KeepAlive (var1);
					GC.KeepAlive (var2);
				}
			}

			/// <summary>
			/// Connector for CreateDataChannel overrides. Unlike the void and boolean connectors
			/// above, its delegate returns an object reference.
			/// </summary>
			static Delegate GetCreateDataChannel_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_Init_Handler ()
			{
				if (cb_createDataChannel_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_Init_ == null)
					cb_createDataChannel_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_Init_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateDataChannel_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_Init_);
				return cb_createDataChannel_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_Init_;
			}

			/// <summary>
			/// Inbound createDataChannel. The label string and the Init object are read without
			/// taking ownership, and the virtual CreateDataChannel is called. The returned channel
			/// goes back to Java as a new local reference, or null.
			/// </summary>
			static IntPtr n_CreateDataChannel_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_Init_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1, IntPtr native_var2)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetString builds a managed string from the Java string; DoNotTransfer leaves the
				// reference for the Java caller to release.
				string var1 = global::Android.Runtime.JNIEnv.GetString (native_var1, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.DataChannel.Init var2 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.DataChannel.Init> (native_var2, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.DataChannel __ret = __this.CreateDataChannel (var1, var2);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}
			/// <summary>
			/// Creates a data channel through Java, passing var1 as a new Java string and var2 as
			/// its wrapper handle, then wraps the returned Java channel. A null Java result becomes
			/// null here.
			/// </summary>
			[global::Android.Runtime.Register ("createDataChannel", "(Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/DataChannel$Init;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/DataChannel;", "GetCreateDataChannel_Ljava_lang_String_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_Init_Handler")]
			public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.DataChannel CreateDataChannel (string var1, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.DataChannel.Init var2)
			{
				const string __id = "createDataChannel.(Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/DataChannel$Init;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/DataChannel;";
				// NewString creates a Java string local reference that this method owns. The
				// finally deletes it whether the call returns or throws, so repeated calls do not
				// pile up local references in the current JNI frame.
				IntPtr native_var1 = global::Android.Runtime.JNIEnv.NewString (var1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_var1);
					__args [1] = new JniArgumentValue (var2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var2).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Reached only on success. GetObject takes over the returned local reference,
					// so the finally deletes just the string reference made above.
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.DataChannel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_var1);
					GC.KeepAlive (var2);
				}
			}

			/// <summary>
			/// Connector for CreateOffer overrides, with the same shape as the CreateAnswer
			/// connector: two object arguments and no result.
			/// </summary>
			static Delegate GetCreateOffer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Handler ()
			{
				if (cb_createOffer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_ == null)
					cb_createOffer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateOffer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_);
				return cb_createOffer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_;
			}

			/// <summary>
			/// Inbound createOffer: resolves the Java this, the ISdpObserver and the
			/// MediaConstraints without taking ownership, then calls the virtual CreateOffer.
			/// </summary>
			static void n_CreateOffer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1, IntPtr native_var2)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver> (native_var1, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints var2 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints> (native_var2, JniHandleOwnership.DoNotTransfer);
				__this.CreateOffer (var1, var2);
			}
			/// <summary>
			/// Forwards to Java createOffer with the observer and the constraints. It returns
			/// nothing, so all the caller learns from the call itself is whether it threw.
			/// </summary>
			[global::Android.Runtime.Register ("createOffer", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SdpObserver;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints;)V", "GetCreateOffer_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaConstraints_Handler")]
			public virtual unsafe void CreateOffer (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver var1, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaConstraints var2)
			{
				const string __id = "createOffer.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SdpObserver;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					__args [1] = new JniArgumentValue (var2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var2).Handle);
					// InvokeVirtualVoidMethod dispatches virtually for this exact type and
					// nonvirtually for a managed subclass, so an override that calls
					// base.CreateOffer reaches the Java method.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (var1);
					GC.KeepAlive (var2);
				}
			}

			/// <summary>
			/// Connector for CreateSender overrides; its delegate takes two string references and
			/// returns an object reference.
			/// </summary>
			static Delegate GetCreateSender_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_createSender_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_createSender_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateSender_Ljava_lang_String_Ljava_lang_String_);
				return cb_createSender_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Inbound createSender: both Java strings are read into managed strings without taking
			/// ownership. The returned RtpSender goes back as a new local reference, or null.
			/// </summary>
			static IntPtr n_CreateSender_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_kind, IntPtr native_stream_id)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string kind = global::Android.Runtime.JNIEnv.GetString (native_kind, JniHandleOwnership.DoNotTransfer);
				string stream_id = global::Android.Runtime.JNIEnv.GetString (native_stream_id, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpSender __ret = __this.CreateSender (kind, stream_id);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}
			/// <summary>
			/// Makes two Java strings from kind and stream_id, calls Java createSender, and wraps
			/// the returned sender. No KeepAlive is needed, because the arguments are fresh Java
			/// strings owned by this method rather than handles of managed wrappers.
			/// </summary>
			[global::Android.Runtime.Register ("createSender", "(Ljava/lang/String;Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/RtpSender;", "GetCreateSender_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpSender CreateSender (string kind, string stream_id)
			{
				const string __id = "createSender.(Ljava/lang/String;Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/RtpSender;";
				// Both local references are created before the try, and each is deleted in finally
				// after the call.
				IntPtr native_kind = global::Android.Runtime.JNIEnv.NewString (kind);
				IntPtr native_stream_id = global::Android.Runtime.JNIEnv.NewString (stream_id);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_kind);
					__args [1] = new JniArgumentValue (native_stream_id);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpSender> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Both strings are released here even if the Java call throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_kind);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stream_id);
				}
			}

			/// <summary>
			/// Connector for the Java dispose method; the cached delegate carries nothing besides
			/// the environment and the Java this.
			/// </summary>
			static Delegate GetDisposeHandler ()
			{
				if (cb_dispose == null)
					cb_dispose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dispose);
				return cb_dispose;
			}

			/// <summary>
			/// Inbound dispose calls the managed peer's public Dispose(), which is the
			/// Java-forwarding method declared below, not the base wrapper's cleanup.
			/// </summary>
			static void n_Dispose (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Dispose ();
			}
			/// <summary>
			/// Runs the Java dispose method. This class declares its own parameterless Dispose, so
			/// a call through a PeerConnection-typed reference comes here. A call through
			/// IDisposable, such as the one a using statement makes, reaches the inherited wrapper
			/// Dispose instead; that releases the managed wrapper's reference and does not run this
			/// Java method.
			/// </summary>
			[global::Android.Runtime.Register ("dispose", "()V", "GetDisposeHandler")]
			public virtual unsafe void Dispose ()
			{
				const string __id = "dispose.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}


			/// <summary>
			/// Connector for the single-callback getStats overload. It has its own slot because the
			/// other getStats overload has a different signature.
			/// </summary>
			static Delegate GetGetStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RTCStatsCollectorCallback_Handler ()
			{
				if (cb_getStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RTCStatsCollectorCallback_ == null)
					cb_getStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RTCStatsCollectorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RTCStatsCollectorCallback_);
				return cb_getStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RTCStatsCollectorCallback_;
			}

			/// <summary>
			/// Inbound getStats(callback): resolves the callback as an IRTCStatsCollectorCallback,
			/// which may be a managed implementation or an invoker, and calls the matching virtual
			/// overload.
			/// </summary>
			static void n_GetStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RTCStatsCollectorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IRTCStatsCollectorCallback _callback = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IRTCStatsCollectorCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
				__this.GetStats (_callback);
			}
			/// <summary>
			/// Starts a stats request. It returns nothing; callback is the object handed to Java
			/// for this request.
			/// </summary>
			[global::Android.Runtime.Register ("getStats", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/RTCStatsCollectorCallback;)V", "GetGetStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RTCStatsCollectorCallback_Handler")]
			public virtual unsafe void GetStats (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IRTCStatsCollectorCallback callback)
			{
				const string __id = "getStats.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/RTCStatsCollectorCallback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null callback is passed as a null Java reference; the wrapper does not
					// reject it.
					__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (callback);
				}
			}

			/// <summary>
			/// Connector for the obsolete getStats overload that takes an observer and a track. The
			/// Obsolete attribute here matches the one on the public method, so uses of either are
			/// flagged.
			/// </summary>
			[global::System.Obsolete]
			static Delegate GetGetStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_StatsObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStreamTrack_Handler ()
			{
				if (cb_getStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_StatsObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStreamTrack_ == null)
					cb_getStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_StatsObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStreamTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_GetStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_StatsObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStreamTrack_);
				return cb_getStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_StatsObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStreamTrack_;
			}

			/// <summary>
			/// Inbound path of the obsolete overload: resolves the IStatsObserver and the
			/// MediaStreamTrack without taking ownership, and returns the virtual method's bool to
			/// Java.
			/// </summary>
			[global::System.Obsolete]
			static bool n_GetStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_StatsObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStreamTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_observer, IntPtr native_track)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IStatsObserver observer = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IStatsObserver> (native_observer, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStreamTrack track = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStreamTrack> (native_track, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.GetStats (observer, track);
				return __ret;
			}

			/// <summary>
			/// Passes an observer and a track to Java getStats and returns the Java boolean. A null
			/// track is sent as a null reference, and its meaning is left to the Java method.
			/// </summary>
			[global::System.Obsolete ("deprecated")]
			[global::Android.Runtime.Register ("getStats", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/StatsObserver;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStreamTrack;)Z", "GetGetStats_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_StatsObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStreamTrack_Handler")]
			public virtual unsafe bool GetStats (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IStatsObserver observer, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStreamTrack track)
			{
				const string __id = "getStats.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/StatsObserver;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStreamTrack;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (observer == null ? IntPtr.Zero : ((global::Java.Lang.Object) observer).Handle);
					__args [1] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
					// The Java boolean comes back directly; a primitive result needs no wrapping
					// or reference cleanup.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					// Both wrappers are kept reachable until Java returns, because only their
					// handles were passed.
					GC.KeepAlive (observer);
					GC.KeepAlive (track);
				}
			}

			/// <summary>
			/// Connector for the Java iceConnectionState getter. The getter is exposed as
			/// InvokeIceConnectionState because C# does not allow a method to share its name with
			/// the nested IceConnectionState type.
			/// </summary>
			static Delegate GetInvokeIceConnectionStateHandler ()
			{
				if (cb_iceConnectionState == null)
					cb_iceConnectionState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InvokeIceConnectionState);
				return cb_iceConnectionState;
			}

			/// <summary>
			/// Inbound iceConnectionState: calls the managed method and returns the Java object of
			/// the resulting enum wrapper as a new local reference.
			/// </summary>
			static IntPtr n_InvokeIceConnectionState (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InvokeIceConnectionState ());
			}
			/// <summary>
			/// Each call asks Java again. The result is the wrapper GetObject finds or creates for
			/// the returned enum constant, or null if Java returns null.
			/// </summary>
			[global::Android.Runtime.Register ("iceConnectionState", "()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;", "GetInvokeIceConnectionStateHandler")]
			public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState InvokeIceConnectionState ()
			{
				const string __id = "iceConnectionState.()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Connector for iceGatheringState, exposed as InvokeIceGatheringState because the
			/// nested IceGatheringState type already uses that name.
			/// </summary>
			static Delegate GetInvokeIceGatheringStateHandler ()
			{
				if (cb_iceGatheringState == null)
					cb_iceGatheringState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InvokeIceGatheringState);
				return cb_iceGatheringState;
			}

			/// <summary>
			/// Inbound iceGatheringState: calls the managed method and returns its result to Java
			/// as a new local reference.
			/// </summary>
			static IntPtr n_InvokeIceGatheringState (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InvokeIceGatheringState ());
			}
			/// <summary>
			/// Asks Java for the gathering state and wraps the returned constant. Because the Java
			/// return type is an enum, the value is one of its constants, such as New or Complete,
			/// or null.
			/// </summary>
			[global::Android.Runtime.Register ("iceGatheringState", "()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;", "GetInvokeIceGatheringStateHandler")]
			public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState InvokeIceGatheringState ()
			{
				const string __id = "iceGatheringState.()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Connector for nativeSetConfiguration; its delegate passes one object reference and
			/// one 64-bit integer and returns a boolean.
			/// </summary>
			static Delegate GetNativeSetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_JHandler ()
			{
				if (cb_nativeSetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_J == null)
					cb_nativeSetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_Z) n_NativeSetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_J);
				return cb_nativeSetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_J;
			}

			/// <summary>
			/// Inbound nativeSetConfiguration: resolves the RTCConfiguration without taking
			/// ownership, passes var2 through as a C# long, and returns the bool from the virtual
			/// method.
			/// </summary>
			static bool n_NativeSetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_J (IntPtr jnienv, IntPtr native__this, IntPtr native_var1, long var2)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RTCConfiguration var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RTCConfiguration> (native_var1, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.NativeSetConfiguration (var1, var2);
				return __ret;
			}
			/// <summary>
			/// Calls Java nativeSetConfiguration with the configuration object and a long value and
			/// returns the Java boolean. The wrapper places no conditions on var2 and passes it
			/// unchanged.
			/// </summary>
			[global::Android.Runtime.Register ("nativeSetConfiguration", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RTCConfiguration;J)Z", "GetNativeSetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_JHandler")]
			public virtual unsafe bool NativeSetConfiguration (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RTCConfiguration var1, long var2)
			{
				const string __id = "nativeSetConfiguration.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RTCConfiguration;J)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					// A primitive long is stored by value in its argument slot, so only var1 needs
					// KeepAlive in finally.
					__args [1] = new JniArgumentValue (var2);
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					GC.KeepAlive (var1);
				}
			}

			/// <summary>
			/// Connector for removeIceCandidates, whose single argument is a Java array rather than
			/// a single object.
			/// </summary>
			static Delegate GetRemoveIceCandidates_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_Handler ()
			{
				if (cb_removeIceCandidates_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ == null)
					cb_removeIceCandidates_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveIceCandidates_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_);
				return cb_removeIceCandidates_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_;
			}

			/// <summary>
			/// Inbound removeIceCandidates: converts the Java array into a managed IceCandidate
			/// array so the virtual method can work on ordinary C# elements.
			/// </summary>
			static bool n_RemoveIceCandidates_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_candidates)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetArray with DoNotTransfer builds the managed array from the Java one and
				// leaves the Java reference to its caller. The null check below covers the case
				// where no array was produced.
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate[] candidates = (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate[]) global::Android.Runtime.JNIEnv.GetArray (native_candidates, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate));
				bool __ret = __this.RemoveIceCandidates (candidates);
				// After the managed call, the elements are written back into the Java array, so
				// the Java caller sees any replacements the managed method made. A null array is
				// skipped.
				if (candidates != null)
					global::Android.Runtime.JNIEnv.CopyArray (candidates, native_candidates);
				return __ret;
			}
			/// <summary>
			/// Converts the managed candidates into a new Java array, calls removeIceCandidates,
			/// and returns the Java boolean. Element changes Java makes to that array are then
			/// copied back into candidates, so the caller's array can change as a side effect.
			/// </summary>
			[global::Android.Runtime.Register ("removeIceCandidates", "([Lcom/melnodex/onboarding/libs/libjingle_peerconnection/IceCandidate;)Z", "GetRemoveIceCandidates_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_Handler")]
			public virtual unsafe bool RemoveIceCandidates (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate[] candidates)
			{
				const string __id = "removeIceCandidates.([Lcom/melnodex/onboarding/libs/libjingle_peerconnection/IceCandidate;)Z";
				// The Java array is created before the try so that the finally can copy back from
				// it and release it.
				IntPtr native_candidates = global::Android.Runtime.JNIEnv.NewArray (candidates);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_candidates);
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					// Copy-back and deletion are skipped together when candidates is null.
					// Otherwise the copy must come before DeleteLocalRef, because the Java array
					// cannot be read once its reference is gone.
					if (candidates != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_candidates, candidates);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_candidates);
					}
					GC.KeepAlive (candidates);
				}
			}

			/// <summary>
			/// Connector for RemoveStream overrides. Java removeStream returns nothing, so the
			/// delegate carries one object argument and no result.
			/// </summary>
			static Delegate GetRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_Handler ()
			{
				if (cb_removeStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ == null)
					cb_removeStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_);
				return cb_removeStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
			}

			/// <summary>
			/// Inbound removeStream: resolves the Java this and the stream without taking ownership
			/// and calls the virtual RemoveStream.
			/// </summary>
			static void n_RemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stream)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream stream = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (native_stream, JniHandleOwnership.DoNotTransfer);
				__this.RemoveStream (stream);
			}
			/// <summary>
			/// Passes the stream's handle to Java removeStream. Unlike AddStream there is no
			/// boolean result, so the return value cannot show whether anything was removed.
			/// </summary>
			[global::Android.Runtime.Register ("removeStream", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;)V", "GetRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_Handler")]
			public virtual unsafe void RemoveStream (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream stream)
			{
				const string __id = "removeStream.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (stream == null ? IntPtr.Zero : ((global::Java.Lang.Object) stream).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (stream);
				}
			}

			/// <summary>
			/// Connector for SetConfiguration overrides; the delegate takes one object and returns
			/// a boolean.
			/// </summary>
			static Delegate GetSetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_Handler ()
			{
				if (cb_setConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_ == null)
					cb_setConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_);
				return cb_setConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_;
			}

			/// <summary>
			/// Inbound setConfiguration: resolves the configuration wrapper without taking
			/// ownership and returns the bool from the virtual SetConfiguration.
			/// </summary>
			static bool n_SetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_config)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RTCConfiguration config = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RTCConfiguration> (native_config, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.SetConfiguration (config);
				return __ret;
			}
			/// <summary>
			/// Passes an RTCConfiguration to Java setConfiguration and returns its boolean. Java
			/// receives the same Java object the wrapper points at, so field values set beforehand
			/// through RTCConfiguration's properties are what it sees.
			/// </summary>
			[global::Android.Runtime.Register ("setConfiguration", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RTCConfiguration;)Z", "GetSetConfiguration_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_RTCConfiguration_Handler")]
			public virtual unsafe bool SetConfiguration (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RTCConfiguration config)
			{
				const string __id = "setConfiguration.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RTCConfiguration;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (config == null ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					GC.KeepAlive (config);
				}
			}

			/// <summary>
			/// Connector for SetLocalDescription overrides; the delegate takes an observer and a
			/// description and returns nothing.
			/// </summary>
			static Delegate GetSetLocalDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_Handler ()
			{
				if (cb_setLocalDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_ == null)
					cb_setLocalDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetLocalDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_);
				return cb_setLocalDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_;
			}

			/// <summary>
			/// Inbound setLocalDescription: resolves the observer as an ISdpObserver and the
			/// description as a SessionDescription, without taking ownership of either, then calls
			/// the virtual method.
			/// </summary>
			static void n_SetLocalDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1, IntPtr native_var2)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver> (native_var1, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SessionDescription var2 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SessionDescription> (native_var2, JniHandleOwnership.DoNotTransfer);
				__this.SetLocalDescription (var1, var2);
			}
			/// <summary>
			/// Passes the observer and the description to Java setLocalDescription. The call
			/// returns nothing; var1 is the observer object handed along with it.
			/// </summary>
			[global::Android.Runtime.Register ("setLocalDescription", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SdpObserver;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SessionDescription;)V", "GetSetLocalDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_Handler")]
			public virtual unsafe void SetLocalDescription (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver var1, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SessionDescription var2)
			{
				const string __id = "setLocalDescription.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SdpObserver;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SessionDescription;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					__args [1] = new JniArgumentValue (var2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var2).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (var1);
					GC.KeepAlive (var2);
				}
			}

			/// <summary>
			/// Connector for SetRemoteDescription overrides, with the same delegate shape as the
			/// local-description connector.
			/// </summary>
			static Delegate GetSetRemoteDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_Handler ()
			{
				if (cb_setRemoteDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_ == null)
					cb_setRemoteDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetRemoteDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_);
				return cb_setRemoteDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_;
			}

			/// <summary>
			/// Inbound setRemoteDescription, built the same way as n_SetLocalDescription but
			/// dispatching to SetRemoteDescription.
			/// </summary>
			static void n_SetRemoteDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1, IntPtr native_var2)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver> (native_var1, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SessionDescription var2 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SessionDescription> (native_var2, JniHandleOwnership.DoNotTransfer);
				__this.SetRemoteDescription (var1, var2);
			}
			/// <summary>
			/// Passes the observer and the remote description to Java setRemoteDescription; both
			/// wrappers stay alive until the call returns.
			/// </summary>
			[global::Android.Runtime.Register ("setRemoteDescription", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SdpObserver;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SessionDescription;)V", "GetSetRemoteDescription_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SdpObserver_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_Handler")]
			public virtual unsafe void SetRemoteDescription (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserver var1, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SessionDescription var2)
			{
				const string __id = "setRemoteDescription.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SdpObserver;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SessionDescription;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					__args [1] = new JniArgumentValue (var2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var2).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (var1);
					GC.KeepAlive (var2);
				}
			}

			/// <summary>
			/// Connector for signalingState, exposed as InvokeSignalingState because the nested
			/// SignalingState type holds that name.
			/// </summary>
			static Delegate GetInvokeSignalingStateHandler ()
			{
				if (cb_signalingState == null)
					cb_signalingState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InvokeSignalingState);
				return cb_signalingState;
			}

			/// <summary>
			/// Inbound signalingState: returns the enum wrapper from the managed method to Java as
			/// a new local reference.
			/// </summary>
			static IntPtr n_InvokeSignalingState (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InvokeSignalingState ());
			}
			/// <summary>
			/// Asks Java for the signaling state on each call and wraps the returned constant, for
			/// instance Stable or HaveLocalOffer, or null if Java returns null.
			/// </summary>
			[global::Android.Runtime.Register ("signalingState", "()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;", "GetInvokeSignalingStateHandler")]
			public virtual unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState InvokeSignalingState ()
			{
				const string __id = "signalingState.()Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Connector for StartRtcEventLog overrides; its delegate takes two ints and returns a
			/// boolean.
			/// </summary>
			static Delegate GetStartRtcEventLog_IIHandler ()
			{
				if (cb_startRtcEventLog_II == null)
					cb_startRtcEventLog_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_StartRtcEventLog_II);
				return cb_startRtcEventLog_II;
			}

			/// <summary>
			/// Inbound startRtcEventLog: the two ints arrive by value and are passed through
			/// unchanged, and the bool result goes straight back to Java.
			/// </summary>
			static bool n_StartRtcEventLog_II (IntPtr jnienv, IntPtr native__this, int file_descriptor, int max_size_bytes)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.StartRtcEventLog (file_descriptor, max_size_bytes);
				return __ret;
			}
			/// <summary>
			/// Passes file_descriptor and max_size_bytes to Java startRtcEventLog as plain ints and
			/// returns the Java boolean. No range checks are made here, so a negative value reaches
			/// Java as it is.
			/// </summary>
			[global::Android.Runtime.Register ("startRtcEventLog", "(II)Z", "GetStartRtcEventLog_IIHandler")]
			public virtual unsafe bool StartRtcEventLog (int file_descriptor, int max_size_bytes)
			{
				const string __id = "startRtcEventLog.(II)Z";
				// No try or finally is needed: both arguments are values copied into the stack
				// array, so there is no local reference to delete and no wrapper to keep alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (file_descriptor);
				__args [1] = new JniArgumentValue (max_size_bytes);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			}

			/// <summary>
			/// Connector for StopRtcEventLog overrides; it has no arguments and no result.
			/// </summary>
			static Delegate GetStopRtcEventLogHandler ()
			{
				if (cb_stopRtcEventLog == null)
					cb_stopRtcEventLog = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopRtcEventLog);
				return cb_stopRtcEventLog;
			}

			/// <summary>
			/// Inbound stopRtcEventLog: finds the managed peer and calls its virtual
			/// StopRtcEventLog.
			/// </summary>
			static void n_StopRtcEventLog (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.StopRtcEventLog ();
			}
			/// <summary>
			/// Runs Java stopRtcEventLog. The wrapper keeps no record of whether logging was
			/// started, so what happens without a prior StartRtcEventLog depends on the Java
			/// method.
			/// </summary>
			[global::Android.Runtime.Register ("stopRtcEventLog", "()V", "GetStopRtcEventLogHandler")]
			public virtual unsafe void StopRtcEventLog ()
			{
				const string __id = "stopRtcEventLog.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Member table for the Java PeerConnection class, keyed by its JNI name. It resolves
			/// the class on first use and caches method and field IDs under the name.signature
			/// strings in each __id. A mismatch between an __id and the Java class therefore shows
			/// up only when that member is first called.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection", typeof (PeerConnection));
			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy", DoNotGenerateAcw=true)]
			public sealed partial class BundlePolicy : global::Java.Lang.Enum {

				/// <summary>
				/// BundlePolicy wraps a Java enum. Each constant property reads the Java static
				/// field on every access and wraps the value, so the managed type holds no stored
				/// copies of the constants. TransferLocalRef hands the field read's local reference
				/// to GetObject, which releases it.
				/// </summary>
				[global::Android.Runtime.Register ("BALANCED")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy Balanced {
					get {
						const string __id = "BALANCED.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Same field-read pattern as Balanced. The Register attribute keeps the Java
				/// constant name MAXBUNDLE, which differs in case from the C# property name.
				/// </summary>
				[global::Android.Runtime.Register ("MAXBUNDLE")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy Maxbundle {
					get {
						const string __id = "MAXBUNDLE.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Read from the MAXCOMPAT static field on every access, like the other constants.
				/// </summary>
				[global::Android.Runtime.Register ("MAXCOMPAT")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy Maxcompat {
					get {
						const string __id = "MAXCOMPAT.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Class reference for the nested Java enum. It is owned by this type's own
				/// _members and is separate from the outer PeerConnection's.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Each nested type has its own _members, so its IDs are cached apart from those of
				/// the outer class.
				/// </summary>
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
				/// Internal constructor, so code outside this assembly cannot make new BundlePolicy
				/// wrappers. Values come from the Java constants through the properties, ValueOf or
				/// Values.
				/// </summary>
				internal BundlePolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Calls Java's static valueOf, which matches the exact constant name.
				/// ValueOf("MAXBUNDLE") returns the same Java constant as Maxbundle, while
				/// "maxbundle" or any unknown text makes Java throw IllegalArgumentException, which
				/// reaches the caller as a Java exception. The name string is released in finally.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Java values() returns a new array on each call. GetArray turns it into a managed
				/// array of wrappers, in the Java declaration order, and TransferLocalRef frees the
				/// Java array reference.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy));
				}

				/// <summary>
				/// Member table for the nested Java class PeerConnection$BundlePolicy; in JNI
				/// names, the $ separates a nested class from its outer class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy", typeof (BundlePolicy));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$CandidateNetworkPolicy", DoNotGenerateAcw=true)]
			public sealed partial class CandidateNetworkPolicy : global::Java.Lang.Enum {

				/// <summary>
				/// CandidateNetworkPolicy wraps a Java enum with the constants ALL and LOW_COST
				/// shown here. As with BundlePolicy, each property re-reads its Java static field
				/// on every access and wraps it.
				/// </summary>
				[global::Android.Runtime.Register ("ALL")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy All {
					get {
						const string __id = "ALL.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$CandidateNetworkPolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// The C# name LowCost maps to the Java constant LOW_COST through the Register
				/// attribute; ValueOf needs the Java spelling, "LOW_COST".
				/// </summary>
				[global::Android.Runtime.Register ("LOW_COST")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy LowCost {
					get {
						const string __id = "LOW_COST.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$CandidateNetworkPolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Class reference for the nested CandidateNetworkPolicy enum, owned by its own
				/// _members.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Internal constructor: outside this assembly, values can only be obtained from
				/// the Java constants.
				/// </summary>
				internal CandidateNetworkPolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Calls Java valueOf with the exact constant name. For example, "ALL" gives the
				/// same constant as All, while any other text makes Java throw. The temporary Java
				/// string is always deleted.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$CandidateNetworkPolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$CandidateNetworkPolicy;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Converts the new Java array from values() into managed wrappers and frees the
				/// Java array's local reference.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$CandidateNetworkPolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$CandidateNetworkPolicy;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy));
				}

				/// <summary>
				/// Member table for PeerConnection$CandidateNetworkPolicy.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$CandidateNetworkPolicy", typeof (CandidateNetworkPolicy));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$ContinualGatheringPolicy", DoNotGenerateAcw=true)]
			public sealed partial class ContinualGatheringPolicy : global::Java.Lang.Enum {

				/// <summary>
				/// ContinualGatheringPolicy wraps a Java enum. Its GATHER_CONTINUALLY and
				/// GATHER_ONCE constants are read from Java static fields on every access.
				/// </summary>
				[global::Android.Runtime.Register ("GATHER_CONTINUALLY")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy GatherContinually {
					get {
						const string __id = "GATHER_CONTINUALLY.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$ContinualGatheringPolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to the Java constant GATHER_ONCE; the C# name drops the underscores.
				/// </summary>
				[global::Android.Runtime.Register ("GATHER_ONCE")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy GatherOnce {
					get {
						const string __id = "GATHER_ONCE.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$ContinualGatheringPolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Class reference for the nested ContinualGatheringPolicy enum.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Internal constructor, so values come only from the Java constants.
				/// </summary>
				internal ContinualGatheringPolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Looks up a constant by its Java name, for example "GATHER_ONCE"; an unknown name
				/// makes the Java valueOf throw. The name's local reference is deleted in finally.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$ContinualGatheringPolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$ContinualGatheringPolicy;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Returns the enum's constants as a managed array, built from the fresh array that
				/// Java values() returns.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$ContinualGatheringPolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$ContinualGatheringPolicy;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy));
				}

				/// <summary>
				/// Member table for PeerConnection$ContinualGatheringPolicy.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$ContinualGatheringPolicy", typeof (ContinualGatheringPolicy));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState", DoNotGenerateAcw=true)]
			public sealed partial class IceConnectionState : global::Java.Lang.Enum {

				/// <summary>
				/// IceConnectionState wraps the Java enum that InvokeIceConnectionState returns and
				/// OnIceConnectionChange receives. Every property here re-reads its Java static
				/// field on each access.
				/// </summary>
				[global::Android.Runtime.Register ("CHECKING")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState Checking {
					get {
						const string __id = "CHECKING.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// The Java constant CLOSED of this enum. It is a different Java object from
				/// SignalingState.Closed, because the two belong to different Java enum classes.
				/// </summary>
				[global::Android.Runtime.Register ("CLOSED")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState Closed {
					get {
						const string __id = "CLOSED.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Read from the COMPLETED static field on each access.
				/// </summary>
				[global::Android.Runtime.Register ("COMPLETED")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState Completed {
					get {
						const string __id = "COMPLETED.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Read from the CONNECTED static field on each access.
				/// </summary>
				[global::Android.Runtime.Register ("CONNECTED")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState Connected {
					get {
						const string __id = "CONNECTED.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Read from the DISCONNECTED static field on each access.
				/// </summary>
				[global::Android.Runtime.Register ("DISCONNECTED")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState Disconnected {
					get {
						const string __id = "DISCONNECTED.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Read from the FAILED static field on each access.
				/// </summary>
				[global::Android.Runtime.Register ("FAILED")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState Failed {
					get {
						const string __id = "FAILED.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// New is a C# property name here, not the new operator; the Register attribute
				/// ties it to the Java constant NEW.
				/// </summary>
				[global::Android.Runtime.Register ("NEW")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState New {
					get {
						const string __id = "NEW.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Class reference for the nested IceConnectionState enum.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Internal constructor, so code outside this assembly gets states only from Java.
				/// </summary>
				internal IceConnectionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Finds a state by its Java name, such as "CONNECTED". Text with any other
				/// spelling or case makes Java throw, and the name string is released in finally.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Returns every IceConnectionState constant as a managed array, converted from the
				/// fresh Java array that values() returns.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState));
				}

				/// <summary>
				/// Member table for PeerConnection$IceConnectionState.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState", typeof (IceConnectionState));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState", DoNotGenerateAcw=true)]
			public sealed partial class IceGatheringState : global::Java.Lang.Enum {

				/// <summary>
				/// IceGatheringState wraps the Java enum returned by InvokeIceGatheringState and
				/// passed to OnIceGatheringChange. Its constants are read from Java static fields
				/// on each access.
				/// </summary>
				[global::Android.Runtime.Register ("COMPLETE")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState Complete {
					get {
						const string __id = "COMPLETE.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Read from the GATHERING static field on each access.
				/// </summary>
				[global::Android.Runtime.Register ("GATHERING")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState Gathering {
					get {
						const string __id = "GATHERING.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// The constant NEW of this enum. It is not the same Java object as
				/// IceConnectionState.New, because each belongs to its own enum class.
				/// </summary>
				[global::Android.Runtime.Register ("NEW")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState New {
					get {
						const string __id = "NEW.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Internal constructor; values come only from the Java constants.
				/// </summary>
				internal IceGatheringState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Finds a gathering state by its exact Java name, for example "COMPLETE". An
				/// unknown name makes Java throw.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Converts the new Java array from values() into managed IceGatheringState
				/// wrappers.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState));
				}

				/// <summary>
				/// Member table for PeerConnection$IceGatheringState.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState", typeof (IceGatheringState));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceServer", DoNotGenerateAcw=true)]
			public partial class IceServer : global::Java.Lang.Object {
				/// <summary>
				/// IceServer wraps a Java object with public fields, and each property reads or
				/// writes its Java field on every access. For string fields, the getter converts
				/// the Java string and takes over its local reference. The setter creates a Java
				/// string, stores it, and deletes the local reference, since the field then holds
				/// its own reference.
				/// </summary>
				[global::Android.Runtime.Register ("hostname")]
				public string Hostname {
					get {
						const string __id = "hostname.Ljava/lang/String;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "hostname.Ljava/lang/String;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// String field accessed the same way as Hostname. The value passes through the
				/// wrapper unchanged and is not kept on the managed side.
				/// </summary>
				[global::Android.Runtime.Register ("password")]
				public string Password {
					get {
						const string __id = "password.Ljava/lang/String;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "password.Ljava/lang/String;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// Enum-typed field. The setter converts the wrapper with ToLocalJniHandle, stores
				/// it, then deletes the temporary local reference; assigning null stores a null
				/// Java reference.
				/// </summary>
				[global::Android.Runtime.Register ("tlsCertPolicy")]
				public global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy TlsCertPolicy {
					get {
						const string __id = "tlsCertPolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "tlsCertPolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// String field read from and written to the Java object directly.
				/// </summary>
				[global::Android.Runtime.Register ("uri")]
				public string Uri {
					get {
						const string __id = "uri.Ljava/lang/String;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "uri.Ljava/lang/String;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// String field read from and written to the Java object directly.
				/// </summary>
				[global::Android.Runtime.Register ("username")]
				public string Username {
					get {
						const string __id = "username.Ljava/lang/String;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "username.Ljava/lang/String;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// Class reference for the nested IceServer class, owned by this type's _members.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Wraps an existing Java IceServer; the public constructors below create new ones.
				/// </summary>
				protected IceServer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Creates a Java IceServer from a uri alone. The other fields hold whatever the
				/// Java constructor gives them until they are set through the properties.
				/// </summary>
				[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
				public unsafe IceServer (string uri) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A handle that is already set means Java created the object and the runtime
					// is attaching its managed peer. Returning here keeps this wrapper on that
					// Java object instead of making a second one.
					if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
						return;

					IntPtr native_uri = global::Android.Runtime.JNIEnv.NewString (uri);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_uri);
						// For this exact type, StartCreateInstance builds the Java object
						// outright. For a managed subclass it only allocates the object, and
						// FinishCreateInstance runs the Java constructor after SetHandle has bound
						// this wrapper, so Java calls made during construction can find the
						// managed instance.
						var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
						SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uri);
					}
				}

				/// <summary>
				/// Creates a Java IceServer from a uri, username and password. All three become
				/// Java strings for the call and are released in finally.
				/// </summary>
				[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
				public unsafe IceServer (string uri, string username, string password) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
						return;

					IntPtr native_uri = global::Android.Runtime.JNIEnv.NewString (uri);
					IntPtr native_username = global::Android.Runtime.JNIEnv.NewString (username);
					// The three strings are created before the try, and the finally deletes each
					// one whether construction succeeds or throws.
					IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [3];
						__args [0] = new JniArgumentValue (native_uri);
						__args [1] = new JniArgumentValue (native_username);
						__args [2] = new JniArgumentValue (native_password);
						var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
						SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uri);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_username);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
					}
				}

				/// <summary>
				/// Adds a TlsCertPolicy to the three strings. The policy is passed as its handle,
				/// with null becoming a null reference, and is kept alive until the constructor
				/// finishes.
				/// </summary>
				[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;)V", "")]
				public unsafe IceServer (string uri, string username, string password, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy tlsCertPolicy) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
						return;

					IntPtr native_uri = global::Android.Runtime.JNIEnv.NewString (uri);
					IntPtr native_username = global::Android.Runtime.JNIEnv.NewString (username);
					IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [4];
						__args [0] = new JniArgumentValue (native_uri);
						__args [1] = new JniArgumentValue (native_username);
						__args [2] = new JniArgumentValue (native_password);
						__args [3] = new JniArgumentValue (tlsCertPolicy == null ? IntPtr.Zero : ((global::Java.Lang.Object) tlsCertPolicy).Handle);
						var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;)V", GetType (), __args);
						SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;)V", this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uri);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_username);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
						// Keeps tlsCertPolicy reachable until Java construction is complete,
						// because only its handle was passed.
						GC.KeepAlive (tlsCertPolicy);
					}
				}

				/// <summary>
				/// Full constructor: uri, username, password, TlsCertPolicy and hostname, passed as
				/// five Java arguments in that order to match the registered signature.
				/// </summary>
				[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;Ljava/lang/String;)V", "")]
				public unsafe IceServer (string uri, string username, string password, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy tlsCertPolicy, string hostname) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
						return;

					IntPtr native_uri = global::Android.Runtime.JNIEnv.NewString (uri);
					IntPtr native_username = global::Android.Runtime.JNIEnv.NewString (username);
					IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
					// hostname is the fourth string made here but the fifth argument, after the
					// policy, so the slot indexes below differ from the order of creation.
					IntPtr native_hostname = global::Android.Runtime.JNIEnv.NewString (hostname);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [5];
						__args [0] = new JniArgumentValue (native_uri);
						__args [1] = new JniArgumentValue (native_username);
						__args [2] = new JniArgumentValue (native_password);
						__args [3] = new JniArgumentValue (tlsCertPolicy == null ? IntPtr.Zero : ((global::Java.Lang.Object) tlsCertPolicy).Handle);
						__args [4] = new JniArgumentValue (native_hostname);
						var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;Ljava/lang/String;)V", GetType (), __args);
						SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;Ljava/lang/String;)V", this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uri);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_username);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_hostname);
						// The four string references are deleted above; the policy wrapper only
						// needs to stay reachable until this point.
						GC.KeepAlive (tlsCertPolicy);
					}
				}

				/// <summary>
				/// Member table for PeerConnection$IceServer, used for both field access and
				/// construction.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceServer", typeof (IceServer));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType", DoNotGenerateAcw=true)]
			public sealed partial class IceTransportsType : global::Java.Lang.Enum {

				/// <summary>
				/// IceTransportsType wraps a Java enum whose constants ALL, NOHOST, NONE and RELAY
				/// are read from static fields on every access.
				/// </summary>
				[global::Android.Runtime.Register ("ALL")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType All {
					get {
						const string __id = "ALL.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to the Java constant NOHOST.
				/// </summary>
				[global::Android.Runtime.Register ("NOHOST")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType Nohost {
					get {
						const string __id = "NOHOST.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to the Java constant NONE; this is an enum constant, not a null value.
				/// </summary>
				[global::Android.Runtime.Register ("NONE")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType None {
					get {
						const string __id = "NONE.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to the Java constant RELAY.
				/// </summary>
				[global::Android.Runtime.Register ("RELAY")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType Relay {
					get {
						const string __id = "RELAY.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Internal constructor; values come only from the Java constants.
				/// </summary>
				internal IceTransportsType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Looks up a transport type by its exact Java name, such as "RELAY". Any other
				/// text makes Java throw, and the name string is deleted in finally.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Converts the new Java array from values() into managed IceTransportsType
				/// wrappers.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType));
				}

				/// <summary>
				/// Member table for PeerConnection$IceTransportsType.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType", typeof (IceTransportsType));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$KeyType", DoNotGenerateAcw=true)]
			public sealed partial class KeyType : global::Java.Lang.Enum {

				/// <summary>
				/// KeyType wraps a Java enum with the constants ECDSA and RSA, each read from its
				/// static field on every access.
				/// </summary>
				[global::Android.Runtime.Register ("ECDSA")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType Ecdsa {
					get {
						const string __id = "ECDSA.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$KeyType;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to the Java constant RSA.
				/// </summary>
				[global::Android.Runtime.Register ("RSA")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType Rsa {
					get {
						const string __id = "RSA.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$KeyType;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Internal constructor; values come only from the Java constants.
				/// </summary>
				internal KeyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Looks up a key type by its exact Java name, "ECDSA" or "RSA". Other text makes
				/// Java throw.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$KeyType;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$KeyType;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Converts the new Java array from values() into managed KeyType wrappers.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$KeyType;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$KeyType;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType));
				}

				/// <summary>
				/// Member table for PeerConnection$KeyType.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$KeyType", typeof (KeyType));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$Observer", DoNotGenerateAcw=true)]
			internal partial class IObserverInvoker : global::Java.Lang.Object, IObserver {
				/// <summary>
				/// Handle of the Java Observer interface itself, from _members; Validate checks
				/// incoming objects against it. The instance field class_ref below is different,
				/// because it holds the concrete class of the one wrapped object.
				/// </summary>
				static IntPtr java_class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Member table for the Observer interface, shared by all invokers.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					// Unlike the other types here, the threshold class is the per-instance
					// class_ref: the wrapped object's own Java class, not the interface.
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Global reference to the wrapped object's runtime class. It is made in the
				/// constructor and released in Dispose, and every method ID below is looked up
				/// against it.
				/// </summary>
				IntPtr class_ref;

				/// <summary>
				/// Returns the managed IObserver for a Java handle. This is a managed
				/// implementation if one is registered for that object, otherwise an invoker the
				/// runtime builds around it; transfer says whether the handle's reference is taken
				/// over.
				/// </summary>
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (handle, transfer);
				}

				/// <summary>
				/// Runs inside the base-constructor call, before the handle is stored, so a Java
				/// object that does not implement Observer is never wrapped. The exception message
				/// names the object's actual Java class.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.libs.libjingle_peerconnection.PeerConnection.Observer"));
					return handle;
				}

				/// <summary>
				/// Deletes the global class reference and then zeroes the field, so a second
				/// Dispose finds IntPtr.Zero and skips DeleteGlobalRef. The base class then
				/// releases the object handle.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Validate runs first, as the argument to the base constructor. The body then
				/// fetches the object's class as a local reference, promotes it to a global
				/// reference that stays valid after this JNI frame ends, and deletes the local one.
				/// </summary>
				public IObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
					this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
				}

				/// <summary>
				/// Inbound callback cache for onAddStream, used when a managed class implements
				/// IObserver. The Register attributes on IObserver name this invoker's static
				/// handler methods as the connectors.
				/// </summary>
				static Delegate cb_onAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
				static Delegate GetOnAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_Handler ()
				{
					if (cb_onAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ == null)
						cb_onAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_);
					return cb_onAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
				}

				/// <summary>
				/// Called from Java on a managed IObserver implementation: resolves the
				/// implementing object and the MediaStream without taking ownership, and calls
				/// OnAddStream through the interface.
				/// </summary>
				static void n_OnAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (native_var1, JniHandleOwnership.DoNotTransfer);
					__this.OnAddStream (var1);
				}

				/// <summary>
				/// Method ID for onAddStream, cached per invoker on the first call; zero means it
				/// has not been looked up yet.
				/// </summary>
				IntPtr id_onAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
				/// <summary>
				/// Outbound call into the wrapped Java observer. It looks up the method ID against
				/// the object's own class if needed, then calls the method with the stream's
				/// handle, or null.
				/// </summary>
				public unsafe void OnAddStream (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream var1)
				{
					if (id_onAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ == IntPtr.Zero)
						id_onAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ = JNIEnv.GetMethodID (class_ref, "onAddStream", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_, __args);
				}

				/// <summary>
				/// Inbound cache for onAddTrack, the one observer callback that has both an object
				/// argument and an array argument.
				/// </summary>
				static Delegate cb_onAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
				static Delegate GetOnAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_Handler ()
				{
					if (cb_onAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ == null)
						cb_onAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_);
					return cb_onAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
				}

				/// <summary>
				/// Inbound onAddTrack: the receiver is resolved without taking ownership, and the
				/// Java MediaStream array is converted to a managed array before the interface
				/// method runs.
				/// </summary>
				static void n_OnAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1, IntPtr native_var2)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpReceiver var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpReceiver> (native_var1, JniHandleOwnership.DoNotTransfer);
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream[] var2 = (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream[]) global::Android.Runtime.JNIEnv.GetArray (native_var2, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream));
					__this.OnAddTrack (var1, var2);
					// Element changes made by the managed implementation are written back into the
					// Java array so the Java caller sees them; a null array is skipped.
					if (var2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (var2, native_var2);
				}

				IntPtr id_onAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
				/// <summary>
				/// Outbound onAddTrack: builds a Java array from var2, calls the Java observer,
				/// then copies the Java array back into var2 and releases it.
				/// </summary>
				public unsafe void OnAddTrack (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpReceiver var1, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream[] var2)
				{
					if (id_onAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ == IntPtr.Zero)
						id_onAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ = JNIEnv.GetMethodID (class_ref, "onAddTrack", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/RtpReceiver;[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;)V");
					// The Java array is created before the call and stays valid in this JNI frame
					// until it is deleted below.
					IntPtr native_var2 = JNIEnv.NewArray (var2);
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					__args [1] = new JValue (native_var2);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_, __args);
					// Copy-back comes before DeleteLocalRef because the array cannot be read after
					// its reference is deleted; both steps are skipped for a null var2.
					if (var2 != null) {
						JNIEnv.CopyArray (native_var2, var2);
						JNIEnv.DeleteLocalRef (native_var2);
					}
				}

				/// <summary>
				/// Inbound cache for onDataChannel.
				/// </summary>
				static Delegate cb_onDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_;
				static Delegate GetOnDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_Handler ()
				{
					if (cb_onDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_ == null)
						cb_onDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_);
					return cb_onDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_;
				}

				/// <summary>
				/// Inbound onDataChannel: resolves the implementing object and the DataChannel
				/// without taking ownership and passes the channel on.
				/// </summary>
				static void n_OnDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.DataChannel var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.DataChannel> (native_var1, JniHandleOwnership.DoNotTransfer);
					__this.OnDataChannel (var1);
				}

				/// <summary>
				/// Method ID for onDataChannel, looked up on first use and cached per instance.
				/// </summary>
				IntPtr id_onDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_;
				/// <summary>
				/// Outbound onDataChannel on the wrapped Java observer, passing the channel's
				/// handle, or null.
				/// </summary>
				public unsafe void OnDataChannel (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.DataChannel var1)
				{
					if (id_onDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_ == IntPtr.Zero)
						id_onDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_ = JNIEnv.GetMethodID (class_ref, "onDataChannel", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/DataChannel;)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_, __args);
				}

				/// <summary>
				/// Inbound cache for onIceCandidate.
				/// </summary>
				static Delegate cb_onIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_;
				static Delegate GetOnIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_Handler ()
				{
					if (cb_onIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ == null)
						cb_onIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_);
					return cb_onIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_;
				}

				/// <summary>
				/// Inbound onIceCandidate: resolves the candidate wrapper without taking ownership
				/// and calls the interface method.
				/// </summary>
				static void n_OnIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate> (native_var1, JniHandleOwnership.DoNotTransfer);
					__this.OnIceCandidate (var1);
				}

				IntPtr id_onIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_;
				/// <summary>
				/// Outbound onIceCandidate: caches the method ID on first use, then calls the Java
				/// observer with the candidate's handle.
				/// </summary>
				public unsafe void OnIceCandidate (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate var1)
				{
					if (id_onIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ == IntPtr.Zero)
						id_onIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ = JNIEnv.GetMethodID (class_ref, "onIceCandidate", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/IceCandidate;)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_, __args);
				}

				/// <summary>
				/// Inbound cache for onIceCandidatesRemoved, whose argument is an array.
				/// </summary>
				static Delegate cb_onIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_;
				static Delegate GetOnIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_Handler ()
				{
					if (cb_onIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ == null)
						cb_onIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_);
					return cb_onIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_;
				}

				/// <summary>
				/// Inbound onIceCandidatesRemoved: converts the Java array to managed IceCandidate
				/// elements, calls the interface method, then writes the elements back.
				/// </summary>
				static void n_OnIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate[] var1 = (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate[]) global::Android.Runtime.JNIEnv.GetArray (native_var1, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate));
					__this.OnIceCandidatesRemoved (var1);
					// The copy-back lets the Java caller see element replacements made in managed
					// code; it is skipped when no array was passed.
					if (var1 != null)
						global::Android.Runtime.JNIEnv.CopyArray (var1, native_var1);
				}

				IntPtr id_onIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_;
				/// <summary>
				/// Outbound onIceCandidatesRemoved: builds a Java array from var1, calls the
				/// observer, copies any element changes back into var1, and releases the array. A
				/// null var1 skips the copy-back and the release.
				/// </summary>
				public unsafe void OnIceCandidatesRemoved (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate[] var1)
				{
					if (id_onIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ == IntPtr.Zero)
						id_onIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_ = JNIEnv.GetMethodID (class_ref, "onIceCandidatesRemoved", "([Lcom/melnodex/onboarding/libs/libjingle_peerconnection/IceCandidate;)V");
					IntPtr native_var1 = JNIEnv.NewArray (var1);
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_var1);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_, __args);
					if (var1 != null) {
						JNIEnv.CopyArray (native_var1, var1);
						JNIEnv.DeleteLocalRef (native_var1);
					}
				}

				/// <summary>
				/// Inbound cache for onIceConnectionChange.
				/// </summary>
				static Delegate cb_onIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_;
				static Delegate GetOnIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_Handler ()
				{
					if (cb_onIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_ == null)
						cb_onIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_);
					return cb_onIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_;
				}

				/// <summary>
				/// Inbound onIceConnectionChange: resolves the IceConnectionState constant without
				/// taking ownership and hands it to the interface method.
				/// </summary>
				static void n_OnIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState> (native_var1, JniHandleOwnership.DoNotTransfer);
					__this.OnIceConnectionChange (var1);
				}

				IntPtr id_onIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_;
				/// <summary>
				/// Outbound onIceConnectionChange: passes the state constant's handle to the Java
				/// observer, with the method ID cached per instance.
				/// </summary>
				public unsafe void OnIceConnectionChange (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState var1)
				{
					if (id_onIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_ == IntPtr.Zero)
						id_onIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_ = JNIEnv.GetMethodID (class_ref, "onIceConnectionChange", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_, __args);
				}

				/// <summary>
				/// Inbound cache for onIceConnectionReceivingChange, the only observer callback
				/// with a primitive argument.
				/// </summary>
				static Delegate cb_onIceConnectionReceivingChange_Z;
				static Delegate GetOnIceConnectionReceivingChange_ZHandler ()
				{
					if (cb_onIceConnectionReceivingChange_Z == null)
						cb_onIceConnectionReceivingChange_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnIceConnectionReceivingChange_Z);
					return cb_onIceConnectionReceivingChange_Z;
				}

				/// <summary>
				/// Inbound onIceConnectionReceivingChange: the Java boolean arrives as a C# bool
				/// and goes straight to the interface method, with no reference lookup.
				/// </summary>
				static void n_OnIceConnectionReceivingChange_Z (IntPtr jnienv, IntPtr native__this, bool var1)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnIceConnectionReceivingChange (var1);
				}

				IntPtr id_onIceConnectionReceivingChange_Z;
				/// <summary>
				/// Outbound onIceConnectionReceivingChange: the bool is stored by value in a
				/// JValue, so nothing needs freeing after the call.
				/// </summary>
				public unsafe void OnIceConnectionReceivingChange (bool var1)
				{
					if (id_onIceConnectionReceivingChange_Z == IntPtr.Zero)
						id_onIceConnectionReceivingChange_Z = JNIEnv.GetMethodID (class_ref, "onIceConnectionReceivingChange", "(Z)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (var1);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onIceConnectionReceivingChange_Z, __args);
				}

				/// <summary>
				/// Inbound cache for onIceGatheringChange.
				/// </summary>
				static Delegate cb_onIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_;
				static Delegate GetOnIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_Handler ()
				{
					if (cb_onIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_ == null)
						cb_onIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_);
					return cb_onIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_;
				}

				/// <summary>
				/// Inbound onIceGatheringChange: resolves the IceGatheringState constant and hands
				/// it to the interface method.
				/// </summary>
				static void n_OnIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState> (native_var1, JniHandleOwnership.DoNotTransfer);
					__this.OnIceGatheringChange (var1);
				}

				IntPtr id_onIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_;
				/// <summary>
				/// Outbound onIceGatheringChange: calls the Java observer with the gathering
				/// state's handle.
				/// </summary>
				public unsafe void OnIceGatheringChange (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState var1)
				{
					if (id_onIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_ == IntPtr.Zero)
						id_onIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_ = JNIEnv.GetMethodID (class_ref, "onIceGatheringChange", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_, __args);
				}

				/// <summary>
				/// Inbound cache for onRemoveStream.
				/// </summary>
				static Delegate cb_onRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
				static Delegate GetOnRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_Handler ()
				{
					if (cb_onRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ == null)
						cb_onRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_);
					return cb_onRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
				}

				/// <summary>
				/// Inbound onRemoveStream: resolves the MediaStream without taking ownership and
				/// calls the interface method.
				/// </summary>
				static void n_OnRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (native_var1, JniHandleOwnership.DoNotTransfer);
					__this.OnRemoveStream (var1);
				}

				IntPtr id_onRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_;
				/// <summary>
				/// Outbound onRemoveStream: calls the Java observer with the stream's handle, or
				/// null.
				/// </summary>
				public unsafe void OnRemoveStream (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream var1)
				{
					if (id_onRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ == IntPtr.Zero)
						id_onRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_ = JNIEnv.GetMethodID (class_ref, "onRemoveStream", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_, __args);
				}

				/// <summary>
				/// Inbound cache for onRenegotiationNeeded, which has no arguments.
				/// </summary>
				static Delegate cb_onRenegotiationNeeded;
				static Delegate GetOnRenegotiationNeededHandler ()
				{
					if (cb_onRenegotiationNeeded == null)
						cb_onRenegotiationNeeded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRenegotiationNeeded);
					return cb_onRenegotiationNeeded;
				}

				/// <summary>
				/// Inbound onRenegotiationNeeded: finds the implementing object and calls the
				/// method.
				/// </summary>
				static void n_OnRenegotiationNeeded (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnRenegotiationNeeded ();
				}

				IntPtr id_onRenegotiationNeeded;
				/// <summary>
				/// Outbound onRenegotiationNeeded: it has no arguments, so CallVoidMethod is called
				/// without an argument array.
				/// </summary>
				public unsafe void OnRenegotiationNeeded ()
				{
					if (id_onRenegotiationNeeded == IntPtr.Zero)
						id_onRenegotiationNeeded = JNIEnv.GetMethodID (class_ref, "onRenegotiationNeeded", "()V");
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onRenegotiationNeeded);
				}

				/// <summary>
				/// Inbound cache for onSignalingChange.
				/// </summary>
				static Delegate cb_onSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_;
				static Delegate GetOnSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_Handler ()
				{
					if (cb_onSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_ == null)
						cb_onSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_);
					return cb_onSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_;
				}

				/// <summary>
				/// Inbound onSignalingChange: resolves the SignalingState constant without taking
				/// ownership and passes it on.
				/// </summary>
				static void n_OnSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1)
				{
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState var1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState> (native_var1, JniHandleOwnership.DoNotTransfer);
					__this.OnSignalingChange (var1);
				}

				IntPtr id_onSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_;
				/// <summary>
				/// Outbound onSignalingChange: passes the state constant's handle to the Java
				/// observer.
				/// </summary>
				public unsafe void OnSignalingChange (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState var1)
				{
					if (id_onSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_ == IntPtr.Zero)
						id_onSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_ = JNIEnv.GetMethodID (class_ref, "onSignalingChange", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_, __args);
				}

				/// <summary>
				/// Member table for the Java Observer interface, tied to this invoker type; it
				/// supplies java_class_ref for Validate.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$Observer", typeof (IObserverInvoker));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RTCConfiguration", DoNotGenerateAcw=true)]
			public partial class RTCConfiguration : global::Java.Lang.Object {
				/// <summary>
				/// RTCConfiguration wraps a Java object whose public fields are read and written
				/// directly over JNI. Every getter fetches its Java field on each access and every
				/// setter writes at once. Nothing is cached in the managed wrapper, so an object
				/// passed to SetConfiguration carries the latest values.
				/// </summary>
				[global::Android.Runtime.Register ("audioJitterBufferFastAccelerate")]
				public bool AudioJitterBufferFastAccelerate {
					get {
						const string __id = "audioJitterBufferFastAccelerate.Z";

						// GetBooleanValue reads the Java boolean field by its name.type key, which
						// _members caches after the first lookup.
						var __v = _members.InstanceFields.GetBooleanValue (__id, this);
						return __v;
					}
					set {
						const string __id = "audioJitterBufferFastAccelerate.Z";

						try {
							// A primitive value is written by value, so there is no reference to
							// release.
							_members.InstanceFields.SetValue (__id, this, value);
						} finally {
						}
					}
				}

				/// <summary>
				/// Int field read and written as a 32-bit Java int. No range is enforced here, so
				/// any int, including a negative one, is stored as given.
				/// </summary>
				[global::Android.Runtime.Register ("audioJitterBufferMaxPackets")]
				public int AudioJitterBufferMaxPackets {
					get {
						const string __id = "audioJitterBufferMaxPackets.I";

						var __v = _members.InstanceFields.GetInt32Value (__id, this);
						return __v;
					}
					set {
						const string __id = "audioJitterBufferMaxPackets.I";

						try {
							_members.InstanceFields.SetValue (__id, this, value);
						} finally {
						}
					}
				}

				/// <summary>
				/// Object fields follow one pattern. The getter wraps the Java field value, with
				/// null staying null. The setter makes a local reference for the new value, stores
				/// it in the field, and deletes the local reference, since the field now holds its
				/// own.
				/// </summary>
				[global::Android.Runtime.Register ("bundlePolicy")]
				public global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy BundlePolicy {
					get {
						const string __id = "bundlePolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.BundlePolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "bundlePolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$BundlePolicy;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
						try {
							// The field write takes its own reference to the value, which is why
							// the local reference can be deleted right after.
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// Enum-typed field; assigning null stores a null Java reference.
				/// </summary>
				[global::Android.Runtime.Register ("candidateNetworkPolicy")]
				public global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy CandidateNetworkPolicy {
					get {
						const string __id = "candidateNetworkPolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$CandidateNetworkPolicy;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.CandidateNetworkPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "candidateNetworkPolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$CandidateNetworkPolicy;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// Field of type ContinualGatheringPolicy, handled with the same wrap-on-read and
				/// local-reference-on-write steps.
				/// </summary>
				[global::Android.Runtime.Register ("continualGatheringPolicy")]
				public global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy ContinualGatheringPolicy {
					get {
						const string __id = "continualGatheringPolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$ContinualGatheringPolicy;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.ContinualGatheringPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "continualGatheringPolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$ContinualGatheringPolicy;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// Boolean field read and written directly on the Java object.
				/// </summary>
				[global::Android.Runtime.Register ("disableIPv6OnWifi")]
				public bool DisableIPv6OnWifi {
					get {
						const string __id = "disableIPv6OnWifi.Z";

						var __v = _members.InstanceFields.GetBooleanValue (__id, this);
						return __v;
					}
					set {
						const string __id = "disableIPv6OnWifi.Z";

						try {
							_members.InstanceFields.SetValue (__id, this, value);
						} finally {
						}
					}
				}

				/// <summary>
				/// Int field; the wrapper places no limits on its value.
				/// </summary>
				[global::Android.Runtime.Register ("iceBackupCandidatePairPingInterval")]
				public int IceBackupCandidatePairPingInterval {
					get {
						const string __id = "iceBackupCandidatePairPingInterval.I";

						var __v = _members.InstanceFields.GetInt32Value (__id, this);
						return __v;
					}
					set {
						const string __id = "iceBackupCandidatePairPingInterval.I";

						try {
							_members.InstanceFields.SetValue (__id, this, value);
						} finally {
						}
					}
				}

				/// <summary>
				/// Int field read with GetInt32Value and written by value, with no check here.
				/// </summary>
				[global::Android.Runtime.Register ("iceCandidatePoolSize")]
				public int IceCandidatePoolSize {
					get {
						const string __id = "iceCandidatePoolSize.I";

						var __v = _members.InstanceFields.GetInt32Value (__id, this);
						return __v;
					}
					set {
						const string __id = "iceCandidatePoolSize.I";

						try {
							_members.InstanceFields.SetValue (__id, this, value);
						} finally {
						}
					}
				}

				/// <summary>
				/// Unlike the int fields, this one holds a java.lang.Integer object, so it can be
				/// null. Reading gives a Java.Lang.Integer wrapper or null, and setting it takes an
				/// Integer rather than an int.
				/// </summary>
				[global::Android.Runtime.Register ("iceCheckMinInterval")]
				public global::Java.Lang.Integer IceCheckMinInterval {
					get {
						const string __id = "iceCheckMinInterval.Ljava/lang/Integer;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "iceCheckMinInterval.Ljava/lang/Integer;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// Int field written straight to Java; the wrapper does not validate it.
				/// </summary>
				[global::Android.Runtime.Register ("iceConnectionReceivingTimeout")]
				public int IceConnectionReceivingTimeout {
					get {
						const string __id = "iceConnectionReceivingTimeout.I";

						var __v = _members.InstanceFields.GetInt32Value (__id, this);
						return __v;
					}
					set {
						const string __id = "iceConnectionReceivingTimeout.I";

						try {
							_members.InstanceFields.SetValue (__id, this, value);
						} finally {
						}
					}
				}

				/// <summary>
				/// Non-generic list field. Reading wraps the Java list in a JavaList whose
				/// operations act on that Java list. The constructor takes a list of IceServer, but
				/// this setter accepts any IList and does not check element types.
				/// </summary>
				[global::Android.Runtime.Register ("iceServers")]
				public System.Collections.IList IceServers {
					get {
						const string __id = "iceServers.Ljava/util/List;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						// Each read makes a new JavaList wrapper around whatever list the Java
						// field currently holds.
						return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "iceServers.Ljava/util/List;";
						// Converts the managed list into a Java list local reference, which is
						// deleted once the field has stored it.
						IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// IceTransportsType field; null is stored as a null Java reference.
				/// </summary>
				[global::Android.Runtime.Register ("iceTransportsType")]
				public global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType IceTransportsType {
					get {
						const string __id = "iceTransportsType.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceTransportsType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "iceTransportsType.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceTransportsType;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// KeyType field holding one of the KeyType constants, such as Ecdsa or Rsa, or
				/// null.
				/// </summary>
				[global::Android.Runtime.Register ("keyType")]
				public global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType KeyType {
					get {
						const string __id = "keyType.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$KeyType;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.KeyType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "keyType.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$KeyType;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// Boolean field accessed directly on the Java object.
				/// </summary>
				[global::Android.Runtime.Register ("presumeWritableWhenFullyRelayed")]
				public bool PresumeWritableWhenFullyRelayed {
					get {
						const string __id = "presumeWritableWhenFullyRelayed.Z";

						var __v = _members.InstanceFields.GetBooleanValue (__id, this);
						return __v;
					}
					set {
						const string __id = "presumeWritableWhenFullyRelayed.Z";

						try {
							_members.InstanceFields.SetValue (__id, this, value);
						} finally {
						}
					}
				}

				/// <summary>
				/// Boolean field accessed directly on the Java object, with no managed copy.
				/// </summary>
				[global::Android.Runtime.Register ("pruneTurnPorts")]
				public bool PruneTurnPorts {
					get {
						const string __id = "pruneTurnPorts.Z";

						var __v = _members.InstanceFields.GetBooleanValue (__id, this);
						return __v;
					}
					set {
						const string __id = "pruneTurnPorts.Z";

						try {
							_members.InstanceFields.SetValue (__id, this, value);
						} finally {
						}
					}
				}

				/// <summary>
				/// RtcpMuxPolicy field, set and read as a Java enum reference.
				/// </summary>
				[global::Android.Runtime.Register ("rtcpMuxPolicy")]
				public global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy RtcpMuxPolicy {
					get {
						const string __id = "rtcpMuxPolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RtcpMuxPolicy;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "rtcpMuxPolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RtcpMuxPolicy;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// TcpCandidatePolicy field, using the same object-field steps as BundlePolicy.
				/// </summary>
				[global::Android.Runtime.Register ("tcpCandidatePolicy")]
				public global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy TcpCandidatePolicy {
					get {
						const string __id = "tcpCandidatePolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TcpCandidatePolicy;";
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						const string __id = "tcpCandidatePolicy.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TcpCandidatePolicy;";
						IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				/// <summary>
				/// Class reference for the nested RTCConfiguration class, owned by this type's
				/// _members.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Wraps an existing Java RTCConfiguration without creating a new one.
				/// </summary>
				protected RTCConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Builds a new Java RTCConfiguration from a managed list of IceServer objects. The
				/// other fields hold whatever the Java constructor gives them until they are set
				/// through the properties.
				/// </summary>
				[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
				public unsafe RTCConfiguration (System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceServer> iceServers) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A handle already present means Java created this object and the runtime is
					// attaching its managed peer, so no second Java object is made.
					if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
						return;

					// Converts the managed list into a Java list local reference for the
					// constructor argument; it is released in finally.
					IntPtr native_iceServers = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceServer>.ToLocalJniHandle (iceServers);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_iceServers);
						// Two-phase creation, as in IceServer: for a managed subclass the handle
						// is bound between the start and finish steps, so Java calls made during
						// construction find this wrapper.
						var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
						SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iceServers);
						// Keeps the managed list reachable until construction is done, because
						// only the converted reference was passed.
						GC.KeepAlive (iceServers);
					}
				}

				/// <summary>
				/// Member table for PeerConnection$RTCConfiguration, used for all of its field
				/// accesses and for construction.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RTCConfiguration", typeof (RTCConfiguration));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RtcpMuxPolicy", DoNotGenerateAcw=true)]
			public sealed partial class RtcpMuxPolicy : global::Java.Lang.Enum {

				/// <summary>
				/// RtcpMuxPolicy wraps a Java enum with the constants NEGOTIATE and REQUIRE, read
				/// from static fields on each access.
				/// </summary>
				[global::Android.Runtime.Register ("NEGOTIATE")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy Negotiate {
					get {
						const string __id = "NEGOTIATE.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RtcpMuxPolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to the Java constant REQUIRE.
				/// </summary>
				[global::Android.Runtime.Register ("REQUIRE")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy Require {
					get {
						const string __id = "REQUIRE.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RtcpMuxPolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Internal constructor; values come only from the Java constants.
				/// </summary>
				internal RtcpMuxPolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Looks up a policy by its exact Java name, "NEGOTIATE" or "REQUIRE"; any other
				/// text makes Java throw.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RtcpMuxPolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RtcpMuxPolicy;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Converts the new Java array from values() into managed RtcpMuxPolicy wrappers.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RtcpMuxPolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RtcpMuxPolicy;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.RtcpMuxPolicy));
				}

				/// <summary>
				/// Member table for PeerConnection$RtcpMuxPolicy.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$RtcpMuxPolicy", typeof (RtcpMuxPolicy));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState", DoNotGenerateAcw=true)]
			public sealed partial class SignalingState : global::Java.Lang.Enum {

				/// <summary>
				/// SignalingState wraps the Java enum that InvokeSignalingState returns and
				/// OnSignalingChange receives. Its six constants shown here are read from Java
				/// static fields on every access.
				/// </summary>
				[global::Android.Runtime.Register ("CLOSED")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState Closed {
					get {
						const string __id = "CLOSED.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to HAVE_LOCAL_OFFER; the C# name is the Java name with its words joined.
				/// </summary>
				[global::Android.Runtime.Register ("HAVE_LOCAL_OFFER")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState HaveLocalOffer {
					get {
						const string __id = "HAVE_LOCAL_OFFER.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to HAVE_LOCAL_PRANSWER.
				/// </summary>
				[global::Android.Runtime.Register ("HAVE_LOCAL_PRANSWER")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState HaveLocalPranswer {
					get {
						const string __id = "HAVE_LOCAL_PRANSWER.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to HAVE_REMOTE_OFFER.
				/// </summary>
				[global::Android.Runtime.Register ("HAVE_REMOTE_OFFER")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState HaveRemoteOffer {
					get {
						const string __id = "HAVE_REMOTE_OFFER.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to HAVE_REMOTE_PRANSWER.
				/// </summary>
				[global::Android.Runtime.Register ("HAVE_REMOTE_PRANSWER")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState HaveRemotePranswer {
					get {
						const string __id = "HAVE_REMOTE_PRANSWER.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to STABLE.
				/// </summary>
				[global::Android.Runtime.Register ("STABLE")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState Stable {
					get {
						const string __id = "STABLE.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Internal constructor; values come only from the Java constants.
				/// </summary>
				internal SignalingState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Looks up a state by its Java name. For example, "HAVE_LOCAL_OFFER" works but
				/// "HaveLocalOffer" makes Java throw, because valueOf needs the Java spelling.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Converts the new Java array from values() into managed SignalingState wrappers.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState));
				}

				/// <summary>
				/// Member table for PeerConnection$SignalingState.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState", typeof (SignalingState));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TcpCandidatePolicy", DoNotGenerateAcw=true)]
			public sealed partial class TcpCandidatePolicy : global::Java.Lang.Enum {

				/// <summary>
				/// TcpCandidatePolicy wraps a Java enum with the constants DISABLED and ENABLED,
				/// read from static fields on each access.
				/// </summary>
				[global::Android.Runtime.Register ("DISABLED")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy Disabled {
					get {
						const string __id = "DISABLED.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TcpCandidatePolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to the Java constant ENABLED.
				/// </summary>
				[global::Android.Runtime.Register ("ENABLED")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy Enabled {
					get {
						const string __id = "ENABLED.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TcpCandidatePolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Internal constructor; values come only from the Java constants.
				/// </summary>
				internal TcpCandidatePolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Looks up a policy by its exact Java name, "DISABLED" or "ENABLED"; any other
				/// text makes Java throw.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TcpCandidatePolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TcpCandidatePolicy;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Converts the new Java array from values() into managed TcpCandidatePolicy
				/// wrappers.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TcpCandidatePolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TcpCandidatePolicy;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TcpCandidatePolicy));
				}

				/// <summary>
				/// Member table for PeerConnection$TcpCandidatePolicy.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TcpCandidatePolicy", typeof (TcpCandidatePolicy));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy", DoNotGenerateAcw=true)]
			public sealed partial class TlsCertPolicy : global::Java.Lang.Enum {

				/// <summary>
				/// TlsCertPolicy wraps a Java enum used by the IceServer constructors and its
				/// TlsCertPolicy field. Each constant is read from its Java static field on access.
				/// </summary>
				[global::Android.Runtime.Register ("TLS_CERT_POLICY_INSECURE_NO_CHECK")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy TlsCertPolicyInsecureNoCheck {
					get {
						const string __id = "TLS_CERT_POLICY_INSECURE_NO_CHECK.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Maps to the Java constant TLS_CERT_POLICY_SECURE.
				/// </summary>
				[global::Android.Runtime.Register ("TLS_CERT_POLICY_SECURE")]
				public static global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy TlsCertPolicySecure {
					get {
						const string __id = "TLS_CERT_POLICY_SECURE.Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;";
		
						var __v = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Internal constructor; values come only from the Java constants.
				/// </summary>
				internal TlsCertPolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Looks up a policy by its full Java name, such as "TLS_CERT_POLICY_SECURE"; a
				/// shortened name makes Java throw.
				/// </summary>
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy ValueOf (string name)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;";
					IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_name);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					}
				}

				/// <summary>
				/// Converts the new Java array from values() into managed TlsCertPolicy wrappers.
				/// </summary>
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;", "")]
				public static unsafe global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.TlsCertPolicy));
				}

				/// <summary>
				/// Member table for PeerConnection$TlsCertPolicy.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$TlsCertPolicy", typeof (TlsCertPolicy));
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$Observer", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker")]
			public partial interface IObserver : global::Android.Runtime.IJavaObject {

				/// <summary>
				/// Managed view of the Java Observer interface. Each Register attribute names the
				/// Java method, its signature, and the connector in IObserverInvoker that supplies
				/// the inbound delegate when a managed class implements the interface. Java objects
				/// that implement it are reached through IObserverInvoker.
				/// </summary>
				[global::Android.Runtime.Register ("onAddStream", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;)V", "GetOnAddStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnAddStream (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream var1);

				/// <summary>
				/// The array argument is copied back into Java after a managed implementation
				/// returns, so changes to its elements reach the Java caller.
				/// </summary>
				[global::Android.Runtime.Register ("onAddTrack", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/RtpReceiver;[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;)V", "GetOnAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RtpReceiver_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnAddTrack (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.RtpReceiver var1, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream[] var2);

				/// <summary>
				/// Receives a DataChannel wrapper resolved without taking ownership of the Java
				/// reference.
				/// </summary>
				[global::Android.Runtime.Register ("onDataChannel", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/DataChannel;)V", "GetOnDataChannel_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_DataChannel_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnDataChannel (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.DataChannel var1);

				/// <summary>
				/// Receives each IceCandidate wrapper Java passes in, one call per candidate.
				/// </summary>
				[global::Android.Runtime.Register ("onIceCandidate", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/IceCandidate;)V", "GetOnIceCandidate_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnIceCandidate (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate var1);

				/// <summary>
				/// Receives a managed array converted from the Java one; element changes are
				/// written back after the method returns.
				/// </summary>
				[global::Android.Runtime.Register ("onIceCandidatesRemoved", "([Lcom/melnodex/onboarding/libs/libjingle_peerconnection/IceCandidate;)V", "GetOnIceCandidatesRemoved_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_IceCandidate_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnIceCandidatesRemoved (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IceCandidate[] var1);

				/// <summary>
				/// Receives the Java IceConnectionState constant, wrapped.
				/// </summary>
				[global::Android.Runtime.Register ("onIceConnectionChange", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceConnectionState;)V", "GetOnIceConnectionChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceConnectionState_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnIceConnectionChange (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceConnectionState var1);

				/// <summary>
				/// The only member with a primitive argument; the bool arrives directly, with no
				/// reference lookup.
				/// </summary>
				[global::Android.Runtime.Register ("onIceConnectionReceivingChange", "(Z)V", "GetOnIceConnectionReceivingChange_ZHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnIceConnectionReceivingChange (bool var1);

				/// <summary>
				/// Receives the Java IceGatheringState constant, wrapped.
				/// </summary>
				[global::Android.Runtime.Register ("onIceGatheringChange", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$IceGatheringState;)V", "GetOnIceGatheringChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_IceGatheringState_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnIceGatheringChange (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.IceGatheringState var1);

				/// <summary>
				/// Receives the MediaStream wrapper, resolved without taking ownership.
				/// </summary>
				[global::Android.Runtime.Register ("onRemoveStream", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream;)V", "GetOnRemoveStream_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_MediaStream_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnRemoveStream (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream var1);

				/// <summary>
				/// Takes no arguments; the connector's delegate carries only the environment and
				/// the Java this.
				/// </summary>
				[global::Android.Runtime.Register ("onRenegotiationNeeded", "()V", "GetOnRenegotiationNeededHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnRenegotiationNeeded ();

				/// <summary>
				/// Receives the Java SignalingState constant, wrapped.
				/// </summary>
				[global::Android.Runtime.Register ("onSignalingChange", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/PeerConnection$SignalingState;)V", "GetOnSignalingChange_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_PeerConnection_SignalingState_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection/IObserverInvoker, OnBoardingSDK")]
				void OnSignalingChange (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.PeerConnection.SignalingState var1);
			}
		}
	}

#pragma warning restore 1591
