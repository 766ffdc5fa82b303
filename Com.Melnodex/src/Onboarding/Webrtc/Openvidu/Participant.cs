/*
 * Exposes the Java class com/melnodex/onboarding/webrtc/openvidu/Participant to .NET for Android
 * code as an abstract managed peer, with ParticipantInvoker as the concrete wrapper for Java
 * objects that have no managed subclass. Outgoing calls resolve Java fields and methods through
 * the shared _members table by name and JNI signature. Calls from Java into managed overrides come
 * back through the static n_ callbacks, whose delegates the Get…Handler methods create once and
 * cache. The session field is read and written directly on the Java object, while the connection
 * id and dispose go through Java's virtual methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Webrtc.Openvidu {

	
	[global::Android.Runtime.Register ("com/melnodex/onboarding/webrtc/openvidu/Participant", DoNotGenerateAcw=true)]
	public abstract partial class Participant : global::Java.Lang.Object {
		/// <summary>
		/// Callback delegates stay null until their Get…Handler first runs; keeping them in static
		/// fields stops them from being collected while Java may still call them.
		/// </summary>
		static Delegate? cb_getConnectionId;
		static Delegate? cb_setConnectionId_Ljava_lang_String_;
		static Delegate? cb_dispose;
		/// <summary>
		/// Reads and writes the Java instance field named session directly, not through any Java
		/// getter or setter. The getter hands ownership of the local reference it receives to the
		/// returned wrapper with TransferLocalRef. The setter makes its own local reference and
		/// deletes it in finally, so it is released even when SetValue throws.
		/// </summary>
		[global::Android.Runtime.Register ("session")]
		protected Com.Melnodex.Onboarding.Webrtc.Openvidu.Session Session {
			get { return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session> (_members.InstanceFields.GetObjectValue ("session.Lcom/melnodex/onboarding/webrtc/openvidu/Session;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("session.Lcom/melnodex/onboarding/webrtc/openvidu/Session;", this, new JniObjectReference (native_value)); }
				finally { JNIEnv.DeleteLocalRef (native_value); }
			}
		}
		/// <summary>
		/// Every lookup in this class goes through _members. Its ManagedPeerType is Participant,
		/// and the invoke helpers compare the runtime type against it. If the runtime type is
		/// Participant itself, the Java method is called virtually. If it is a managed subclass,
		/// the Java method is called nonvirtually, so an override that calls base reaches Java's
		/// implementation instead of looping back into itself.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/webrtc/openvidu/Participant", typeof (Participant));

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
		/// Report to the Java.Lang.Object base which Java class and managed type this peer stands
		/// for.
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
		/// Wraps an existing Java object; transfer decides whether this peer takes over the given
		/// reference.
		/// </summary>
		protected Participant (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/melnodex/onboarding/webrtc/openvidu/Session;)V", "")]
		public unsafe Participant (Com.Melnodex.Onboarding.Webrtc.Openvidu.Session? session) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set this early means the Java object already exists and this peer is being
			// bound to it. Construction stops here so that no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null session reaches the Java constructor as a null reference.
				__args [0] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				// The object is made in two steps around SetHandle. The peer takes ownership of
				// the new local reference before FinishCreateInstance completes construction with
				// the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/webrtc/openvidu/Session;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/webrtc/openvidu/Session;)V", this, __args);
			} finally {
				// Keeps the session wrapper reachable until construction is done, so the handle
				// taken from it stays valid for the whole call.
				global::System.GC.KeepAlive (session);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Lcom/melnodex/onboarding/webrtc/openvidu/Session;)V", "")]
		public unsafe Participant (string? connectionId, Com.Melnodex.Onboarding.Webrtc.Openvidu.Session? session) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The connection id becomes a new local Java string, and finally deletes it whether or
			// not construction succeeds.
			IntPtr native_connectionId = JNIEnv.NewString (connectionId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_connectionId);
				__args [1] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/melnodex/onboarding/webrtc/openvidu/Session;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/melnodex/onboarding/webrtc/openvidu/Session;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_connectionId);
				global::System.GC.KeepAlive (session);
			}
		}


		/// <summary>
		/// Named in the Register attribute on ConnectionId's getter; it builds the delegate for
		/// n_GetConnectionId on its first call and returns the cached one after that.
		/// </summary>
		static Delegate GetGetConnectionIdHandler ()
		{
			if (cb_getConnectionId == null)
				cb_getConnectionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConnectionId);
			return cb_getConnectionId;
		}

		/// <summary>
		/// Finds the existing managed peer for the Java receiver without taking ownership of that
		/// reference. It reads ConnectionId, which runs any override, and returns the value as a
		/// new local Java string.
		/// </summary>
		static IntPtr n_GetConnectionId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Participant __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ConnectionId);
		}

		static Delegate GetSetConnectionId_Ljava_lang_String_Handler ()
		{
			if (cb_setConnectionId_Ljava_lang_String_ == null)
				cb_setConnectionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConnectionId_Ljava_lang_String_);
			return cb_setConnectionId_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming string is converted without ownership transfer, because the Java caller
		/// still owns that reference; the value is then stored through the virtual setter.
		/// </summary>
		static void n_SetConnectionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connectionId)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Participant __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? connectionId = JNIEnv.GetString (native_connectionId, JniHandleOwnership.DoNotTransfer);
			__this.ConnectionId = connectionId;
		}

		/// <summary>
		/// Calls Java's getConnectionId and setConnectionId. The getter owns the returned local
		/// reference and frees it while converting it to a .NET string. The setter passes a fresh
		/// local string and deletes it in finally.
		/// </summary>
		public virtual unsafe string? ConnectionId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Participant']/method[@name='getConnectionId' and count(parameter)=0]"
			[Register ("getConnectionId", "()Ljava/lang/String;", "GetGetConnectionIdHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getConnectionId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Participant']/method[@name='setConnectionId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setConnectionId", "(Ljava/lang/String;)V", "GetSetConnectionId_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setConnectionId.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dispose);
			return cb_dispose;
		}

		/// <summary>
		/// Reached when Java calls dispose on an object whose managed class overrides Dispose; it
		/// runs the managed member.
		/// </summary>
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Participant __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Dispose ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='Participant']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler")]
		public virtual unsafe void Dispose ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("dispose.()V", this, null);
		}

	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/webrtc/openvidu/Participant", DoNotGenerateAcw=true)]
	internal partial class ParticipantInvoker : Participant {

		/// <summary>
		/// The invoker keeps its own table keyed to typeof(ParticipantInvoker), so its runtime type
		/// always matches its ManagedPeerType. Its calls therefore go to the Java methods
		/// virtually, reaching whatever concrete Java subclass the object really is.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/webrtc/openvidu/Participant", typeof (ParticipantInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'RequiresUnreferenceCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Reviewed")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Baseclass is AOT-safe.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java Participant when the abstract managed class can't be instantiated.
		/// </summary>
		public ParticipantInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

	}
}
