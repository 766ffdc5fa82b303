/*
 * Exposes a Java MediaStream class to managed code over JNI. Three properties read and write its
 * LinkedList fields for audio tracks, video tracks and preserved video tracks, and the methods
 * forward add, remove, label and dispose calls to the Java methods of the same names. Every field
 * and method access goes through the shared static _members table, which is keyed by the Java
 * class name and resolves each member by its name plus a JNI signature string. Each method also
 * has a lazily built delegate and a static n_ callback, so calls made on the Java side can reach a
 * managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream", DoNotGenerateAcw=true)]
	public class MediaStream : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/field[@name='audioTracks']"
		[global::Android.Runtime.Register ("audioTracks")]
		public global::Java.Util.LinkedList AudioTracks {
			// GetObjectValue returns a local JNI reference to the list the field holds now.
			// TransferLocalRef hands that reference to the returned wrapper, so it is not left in
			// the local reference table. The result wraps the Java list rather than copying it.
			get {
				// The key is the Java field name, a dot, then the field's JNI type descriptor.
				// Both parts must match the Java class, or the lookup fails at run time.
				return GetObject<global::Java.Util.LinkedList>(_members.InstanceFields.GetObjectValue("audioTracks.Ljava/util/LinkedList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a fresh local reference to value, or a zero handle when
				// value is null, which stores Java null in the field.
				var __dest = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue("audioTracks.Ljava/util/LinkedList;", this, new JniObjectReference (__dest));
				} finally {
					// Deleting the local reference in finally frees its slot even when SetValue
					// throws. Once set, the field holds its own reference, so this delete does not
					// clear it.
					JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/field[@name='preservedVideoTracks']"
		[global::Android.Runtime.Register ("preservedVideoTracks")]
		public global::Java.Util.LinkedList PreservedVideoTracks {
			// Same get and set pattern as AudioTracks, bound to the preservedVideoTracks field;
			// only the field key differs.
			get {
				return GetObject<global::Java.Util.LinkedList>(_members.InstanceFields.GetObjectValue("preservedVideoTracks.Ljava/util/LinkedList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __dest = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue("preservedVideoTracks.Ljava/util/LinkedList;", this, new JniObjectReference (__dest));
				} finally {
					JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/field[@name='videoTracks']"
		[global::Android.Runtime.Register ("videoTracks")]
		public global::Java.Util.LinkedList VideoTracks {
			get {
				// Field key for videoTracks, with the same LinkedList descriptor as the other two
				// properties.
				return GetObject<global::Java.Util.LinkedList>(_members.InstanceFields.GetObjectValue("videoTracks.Ljava/util/LinkedList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// As in the other setters, a null value becomes a zero handle, and the local
				// reference is released in finally whatever SetValue does.
				var __dest = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue("videoTracks.Ljava/util/LinkedList;", this, new JniObjectReference (__dest));
				} finally {
					JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class this wrapper is bound to, read from the shared _members table.
		/// The new modifier hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning _members makes base binding code resolve members against this Java class,
			// not a parent one.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType together identify the declaring Java class and
			// managed type to the base binding code, which compares them with an instance's actual
			// type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once for the type. The Java name here must equal the one in the Register attribute
		/// on the class, since every field and method lookup in this class resolves against it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaStream", typeof (MediaStream));

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected MediaStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/constructor[@name='MediaStream' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		public unsafe MediaStream (long nativeStream) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the object already has a Java peer, for instance when
			// Java itself constructed it, so creating a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// One slot holds the single long argument, matching the "(J)V" signature; stackalloc
			// keeps it on the stack for both create calls.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nativeStream);
			// Passing GetType() rather than typeof(MediaStream) lets a managed subclass be created
			// as its own Java type.
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			// The handle is attached before FinishCreateInstance runs the Java constructor, so
			// calls back into managed code during construction can already find this object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for calls of addPreservedTrack that come from Java; it stays null until
		/// first requested.
		/// </summary>
		static Delegate? cb_addPreservedTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AddPreservedTrack, so the runtime asks for it when a
		/// managed subclass overrides that method. The null check means every later request reuses
		/// the same delegate.
		/// </summary>
		static Delegate GetAddPreservedTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_Handler ()
		{
			if (cb_addPreservedTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_ is null)
				cb_addPreservedTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddPreservedTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_);
			return cb_addPreservedTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_;
		}

		/// <summary>
		/// Entry point from Java. Both handles belong to the Java caller, hence DoNotTransfer. The
		/// ! operators only silence the compiler, so a null track from Java arrives as null. The
		/// boolean result goes back to Java unchanged.
		/// </summary>
		static bool n_AddPreservedTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var track = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoTrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.AddPreservedTrack (track);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/method[@name='addPreservedTrack' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.VideoTrack']]"
		[global::Android.Runtime.Register ("addPreservedTrack", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoTrack;)Z", "GetAddPreservedTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_Handler")]
		public virtual unsafe bool AddPreservedTrack (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoTrack? track)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null track is passed as a zero handle, which the Java method receives as null.
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// Virtual dispatch means a Java subclass override, if any, runs. The boolean
				// returned is the Java method's result as is.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("addPreservedTrack.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoTrack;)Z", this, __args);
			} finally {
				// KeepAlive keeps track reachable until the JNI call returns, so a collection
				// cannot finalize it while its handle is still in use in __args.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of addTrack with an AudioTrack, built on first request by
		/// the method below.
		/// </summary>
		static Delegate? cb_addTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_;
#pragma warning disable 0169
		static Delegate GetAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_Handler ()
		{
			if (cb_addTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_ is null)
				cb_addTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_);
			return cb_addTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_;
		}

		/// <summary>
		/// Java-side entry for the AudioTrack overload. It wraps both handles without taking
		/// ownership and dispatches to the managed AddTrack(AudioTrack), so a managed override
		/// runs.
		/// </summary>
		static bool n_AddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var track = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.AudioTrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.AddTrack (track);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/method[@name='addTrack' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.AudioTrack']]"
		[global::Android.Runtime.Register ("addTrack", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/AudioTrack;)Z", "GetAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_Handler")]
		public virtual unsafe bool AddTrack (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.AudioTrack? track)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As in AddPreservedTrack, a null track becomes a zero handle, so Java sees null.
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// The JNI signature, not the C# overload, picks which Java addTrack runs; this one
				// names AudioTrack.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("addTrack.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/AudioTrack;)Z", this, __args);
			} finally {
				// Keeps track alive until the Java call has finished with its handle.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Separate cache for the VideoTrack overload of addTrack. Sharing one field with the
		/// AudioTrack overload would hand Java the wrong callback.
		/// </summary>
		static Delegate? cb_addTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_;
#pragma warning disable 0169
		static Delegate GetAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_Handler ()
		{
			if (cb_addTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_ is null)
				cb_addTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_);
			return cb_addTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_;
		}

		/// <summary>
		/// Java-side entry for the VideoTrack overload. C# overload resolution on the VideoTrack
		/// type sends it to AddTrack(VideoTrack).
		/// </summary>
		static bool n_AddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var track = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoTrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.AddTrack (track);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/method[@name='addTrack' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.VideoTrack']]"
		[global::Android.Runtime.Register ("addTrack", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoTrack;)Z", "GetAddTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_Handler")]
		public virtual unsafe bool AddTrack (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoTrack? track)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// The signature names VideoTrack, so this reaches the Java addTrack overload
				// taking a VideoTrack, separate from the audio one.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("addTrack.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoTrack;)Z", this, __args);
			} finally {
				// Same KeepAlive guard as the other track methods.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of dispose, created on first request.
		/// </summary>
		static Delegate? cb_dispose;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by the Register attribute on Dispose, and uses the two-argument marshal shape
		/// because dispose takes no parameters.
		/// </summary>
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose is null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dispose);
			return cb_dispose;
		}

		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the parameterless managed Dispose declared below, so a managed override
			// receives dispose calls made from Java.
			__this.Dispose ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/method[@name='dispose' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dispose", "()V", "GetDisposeHandler")]
		public unsafe virtual void Dispose ()
		{
			// With no arguments, null is passed in place of an argument array. Nothing in this
			// method changes the managed wrapper's own handle.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("dispose.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls of label, created on first request.
		/// </summary>
		static Delegate? cb_label;
#pragma warning disable 0169
		static Delegate GetLabelHandler ()
		{
			if (cb_label is null)
				cb_label = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Label);
			return cb_label;
		}

		/// <summary>
		/// Java-side entry for label. It gets the managed result from Label() and must hand Java a
		/// JNI string reference in return.
		/// </summary>
		static IntPtr n_Label (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __ret = __this.Label ();
			// NewString turns the managed string into a new Java string reference for the Java
			// caller.
			return global::Android.Runtime.JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/method[@name='label' and count(parameter)=0]"
		[global::Android.Runtime.Register ("label", "()Ljava/lang/String;", "GetLabelHandler")]
		public virtual unsafe string? Label ()
		{
			// GetString converts the returned Java string to a managed one and, with
			// TransferLocalRef, releases the local reference; a Java null comes back as null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("label.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls of removeTrack with an AudioTrack.
		/// </summary>
		static Delegate? cb_removeTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_;
#pragma warning disable 0169
		static Delegate GetRemoveTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_Handler ()
		{
			if (cb_removeTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_ is null)
				cb_removeTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_);
			return cb_removeTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_;
		}

		/// <summary>
		/// Java-side entry for removing an AudioTrack. It wraps both handles without taking
		/// ownership and dispatches to the managed AudioTrack overload.
		/// </summary>
		static bool n_RemoveTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var track = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.AudioTrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.RemoveTrack (track);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/method[@name='removeTrack' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.AudioTrack']]"
		[global::Android.Runtime.Register ("removeTrack", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/AudioTrack;)Z", "GetRemoveTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_AudioTrack_Handler")]
		public virtual unsafe bool RemoveTrack (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.AudioTrack? track)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null track is passed to Java as a zero handle, that is, as null.
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// The AudioTrack signature selects the Java overload. The boolean result is passed
				// through unchanged.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("removeTrack.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/AudioTrack;)Z", this, __args);
			} finally {
				// KeepAlive holds track until the call returns, so its handle stays valid inside
				// __args.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of removeTrack with a VideoTrack, kept apart from the
		/// AudioTrack cache.
		/// </summary>
		static Delegate? cb_removeTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_;
#pragma warning disable 0169
		static Delegate GetRemoveTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_Handler ()
		{
			if (cb_removeTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_ is null)
				cb_removeTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_);
			return cb_removeTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_;
		}

		/// <summary>
		/// Java-side entry for removing a VideoTrack. C# overload resolution on the VideoTrack type
		/// selects RemoveTrack(VideoTrack).
		/// </summary>
		static bool n_RemoveTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.MediaStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var track = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoTrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.RemoveTrack (track);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='MediaStream']/method[@name='removeTrack' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.VideoTrack']]"
		[global::Android.Runtime.Register ("removeTrack", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoTrack;)Z", "GetRemoveTrack_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoTrack_Handler")]
		public virtual unsafe bool RemoveTrack (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoTrack? track)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As in the other track methods, null maps to a zero handle.
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// The VideoTrack signature reaches the Java removeTrack overload for video tracks.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("removeTrack.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoTrack;)Z", this, __args);
			} finally {
				// Same KeepAlive guard as the other track methods, keeping the track's handle
				// valid until the Java call is done.
				global::System.GC.KeepAlive (track);
			}
		}

	}
}
