/*
 * Binds a Java status service and its nested status class to managed code through JNI, in both
 * directions. Managed property reads look up the Java method by name and signature in a per-class
 * JniPeerMembers table and invoke it. Java calls into a managed subclass's overrides through
 * static n_ callbacks, whose delegates are built lazily by the handler methods named in each
 * Register attribute. The outer class returns one status object, and the nested class exposes four
 * strings, three state flags, a request count and a static factory that builds a status from four
 * strings and three flags.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Welremex.Welremexsdklib.Services {
	/// <summary>
	/// DoNotGenerateAcw=true binds an existing Java class by this JNI name instead of producing a
	/// new Java wrapper class for the managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/welremex/welremexsdklib/services/SdkStatusService", DoNotGenerateAcw=true)]
	public class SdkStatusService : global::Java.Lang.Object {
		/// <summary>
		/// Cached delegate for the getStatus callback, null until GetGetStatusHandler first runs;
		/// without a lock two threads may both create one, and either result works the same.
		/// </summary>
		static Delegate? cb_getStatus;

		/// <summary>
		/// JNI class handle taken from _members; `new` hides the base member of the same name.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's own member table, so every lookup uses this
		/// class's JNI name.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The only way to create an instance of this type is through its Java peer, so any constructors would not be used.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the declaring Java class and
		/// managed type, so it can tell this exact type from a managed subclass.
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
		/// Wraps an existing Java reference; transfer says whether the wrapper takes ownership of
		/// the handle or leaves it with the caller.
		/// </summary>
		protected SdkStatusService (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Named as the third argument of the Register on the Status getter, so the runtime calls
		/// it to get the delegate when Java's getStatus must reach a managed override.
		/// </summary>
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStatus);
			return cb_getStatus;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for native__this without taking ownership
		/// because Java still owns that reference, reads the virtual Status so a subclass override
		/// runs, and returns a new local reference for Java to consume.
		/// </summary>
		static nint n_GetStatus (nint jnienv, nint native__this)
		{
			global::Com.Welremex.Welremexsdklib.Services.SdkStatusService __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Status);
		}

		/// <summary>
		/// One table per class, keyed by JNI class name; it caches method IDs resolved from
		/// "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/welremex/welremexsdklib/services/SdkStatusService", typeof (SdkStatusService));
		public virtual unsafe global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus Status {
			// Ties the getter to Java's getStatus with its exact JNI signature and to the handler
			// that supplies the reverse callback.
			[global::Android.Runtime.Register ("getStatus", "()Lcom/welremex/welremexsdklib/services/SdkStatusService$SdkStatus;", "GetGetStatusHandler")]
			get {
				// The key must be the Java method name, a dot, then its JNI signature exactly; a
				// mismatch fails the lookup only when the getter runs.
				const string __id = "getStatus.()Lcom/welremex/welremexsdklib/services/SdkStatusService$SdkStatus;";
				// For an instance of this exact type the call dispatches virtually in Java; for a
				// managed subclass it calls this class's Java method directly, so an override that
				// calls base does not loop back through n_GetStatus.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the wrapper owner of the returned local reference; an
				// existing managed peer for that Java object is reused rather than duplicated.
				return global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The `$` in the JNI name is how the JVM names a nested class inside SdkStatusService.
		/// </summary>
		[global::Android.Runtime.Register ("com/welremex/welremexsdklib/services/SdkStatusService$SdkStatus", DoNotGenerateAcw=true)]
		public class SdkStatus : global::Java.Lang.Object {
			/// <summary>
			/// Eight cached callback delegates, one per overridable getter, each filled lazily by
			/// its own Get...Handler method.
			/// </summary>
			static Delegate? cb_getCurrentCustomer;
			static Delegate? cb_getCurrentPosition;
			static Delegate? cb_getCurrentSessionId;
			static Delegate? cb_getCurrentUserId;
			static Delegate? cb_isRunning;
			static Delegate? cb_isStarting;
			static Delegate? cb_isStopped;
			static Delegate? cb_getProcessedRequests;

			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The only way to create an instance of this type is through its Java peer, so any constructors would not be used.")]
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
			/// Wrapping constructor, used when a Java reference already exists and needs a managed
			/// peer.
			/// </summary>
			protected SdkStatus (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Binds Java's no-argument constructor, whose JNI signature is ()V.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe SdkStatus () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle means the base call already attached a Java object, as when
				// Java created it first, so creating a second one is skipped.
				if (Handle != IntPtr.Zero)
					return;

				// GetType() rather than the declared type lets a managed subclass get a Java
				// object of its own peer class.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before the constructor finishes, so Java callbacks made
				// during construction can find this managed peer.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same ()V signature; this must follow SetHandle
				// and use the same signature as StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Supplies the delegate for getCurrentCustomer; the cast to _JniMarshal_PP_L fixes the
			/// shape as two native pointers in, one reference out.
			/// </summary>
			static Delegate GetGetCurrentCustomerHandler ()
			{
				if (cb_getCurrentCustomer == null)
					cb_getCurrentCustomer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentCustomer);
				return cb_getCurrentCustomer;
			}

			/// <summary>
			/// Java-to-managed path: the virtual CurrentCustomer is read and copied into a new Java
			/// string whose local reference goes back to the caller.
			/// </summary>
			static nint n_GetCurrentCustomer (nint jnienv, nint native__this)
			{
				global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.NewString (__this.CurrentCustomer);
			}

			/// <summary>
			/// GetString copies the Java string into a managed one, and with TransferLocalRef
			/// releases the local reference afterwards.
			/// </summary>
			public virtual unsafe string? CurrentCustomer {
				[Register ("getCurrentCustomer", "()Ljava/lang/String;", "GetGetCurrentCustomerHandler")]
				get {
					const string __id = "getCurrentCustomer.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same lazy delegate pattern as the customer handler, for getCurrentPosition.
			/// </summary>
			static Delegate GetGetCurrentPositionHandler ()
			{
				if (cb_getCurrentPosition == null)
					cb_getCurrentPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentPosition);
				return cb_getCurrentPosition;
			}

			/// <summary>
			/// Returns the virtual CurrentPosition to Java as a new Java string reference.
			/// </summary>
			static nint n_GetCurrentPosition (nint jnienv, nint native__this)
			{
				global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.NewString (__this.CurrentPosition);
			}

			/// <summary>
			/// Reads Java's getCurrentPosition and converts the returned string, releasing its
			/// local reference.
			/// </summary>
			public virtual unsafe string? CurrentPosition {
				[Register ("getCurrentPosition", "()Ljava/lang/String;", "GetGetCurrentPositionHandler")]
				get {
					const string __id = "getCurrentPosition.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Lazy delegate for getCurrentSessionId callbacks from Java.
			/// </summary>
			static Delegate GetGetCurrentSessionIdHandler ()
			{
				if (cb_getCurrentSessionId == null)
					cb_getCurrentSessionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentSessionId);
				return cb_getCurrentSessionId;
			}

			/// <summary>
			/// Bridges Java's getCurrentSessionId to the managed CurrentSessionId, which a subclass
			/// may override.
			/// </summary>
			static nint n_GetCurrentSessionId (nint jnienv, nint native__this)
			{
				global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.NewString (__this.CurrentSessionId);
			}

			/// <summary>
			/// Calls Java's getCurrentSessionId and copies the result into a managed string.
			/// </summary>
			public virtual unsafe string? CurrentSessionId {
				[Register ("getCurrentSessionId", "()Ljava/lang/String;", "GetGetCurrentSessionIdHandler")]
				get {
					const string __id = "getCurrentSessionId.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Lazy delegate for getCurrentUserId callbacks from Java.
			/// </summary>
			static Delegate GetGetCurrentUserIdHandler ()
			{
				if (cb_getCurrentUserId == null)
					cb_getCurrentUserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentUserId);
				return cb_getCurrentUserId;
			}

			/// <summary>
			/// Bridges Java's getCurrentUserId to the managed CurrentUserId, converting the result
			/// to a Java string.
			/// </summary>
			static nint n_GetCurrentUserId (nint jnienv, nint native__this)
			{
				global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.NewString (__this.CurrentUserId);
			}

			/// <summary>
			/// Calls Java's getCurrentUserId; the local reference is released once the string is
			/// copied.
			/// </summary>
			public virtual unsafe string? CurrentUserId {
				[Register ("getCurrentUserId", "()Ljava/lang/String;", "GetGetCurrentUserIdHandler")]
				get {
					const string __id = "getCurrentUserId.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// _JniMarshal_PP_Z marks a callback returning a JNI boolean, so no reference needs to
			/// be created or freed.
			/// </summary>
			static Delegate GetIsRunningHandler ()
			{
				if (cb_isRunning == null)
					cb_isRunning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRunning);
				return cb_isRunning;
			}

			/// <summary>
			/// Returns the managed IsRunning directly, since a bool crosses JNI as a plain value.
			/// </summary>
			static bool n_IsRunning (nint jnienv, nint native__this)
			{
				global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return __this.IsRunning;
			}

			/// <summary>
			/// InvokeVirtualBooleanMethod yields a plain value, so unlike the string getters there
			/// is nothing to release.
			/// </summary>
			public virtual unsafe bool IsRunning {
				[Register ("isRunning", "()Z", "GetIsRunningHandler")]
				get {
					const string __id = "isRunning.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Lazy delegate for isStarting callbacks, using the same boolean shape as isRunning.
			/// </summary>
			static Delegate GetIsStartingHandler ()
			{
				if (cb_isStarting == null)
					cb_isStarting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStarting);
				return cb_isStarting;
			}

			/// <summary>
			/// Hands the virtual IsStarting back to Java as a plain boolean.
			/// </summary>
			static bool n_IsStarting (nint jnienv, nint native__this)
			{
				global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return __this.IsStarting;
			}

			public virtual unsafe bool IsStarting {
				[Register ("isStarting", "()Z", "GetIsStartingHandler")]
				get {
					const string __id = "isStarting.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Lazy delegate for isStopped callbacks, same boolean shape.
			/// </summary>
			static Delegate GetIsStoppedHandler ()
			{
				if (cb_isStopped == null)
					cb_isStopped = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStopped);
				return cb_isStopped;
			}

			/// <summary>
			/// Hands the virtual IsStopped back to Java as a plain boolean.
			/// </summary>
			static bool n_IsStopped (nint jnienv, nint native__this)
			{
				global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return __this.IsStopped;
			}

			public virtual unsafe bool IsStopped {
				[Register ("isStopped", "()Z", "GetIsStoppedHandler")]
				get {
					const string __id = "isStopped.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// _JniMarshal_PP_I marks a callback returning a JNI int.
			/// </summary>
			static Delegate GetGetProcessedRequestsHandler ()
			{
				if (cb_getProcessedRequests == null)
					cb_getProcessedRequests = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetProcessedRequests);
				return cb_getProcessedRequests;
			}

			/// <summary>
			/// Returns the managed ProcessedRequests to Java unchanged.
			/// </summary>
			static int n_GetProcessedRequests (nint jnienv, nint native__this)
			{
				global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return __this.ProcessedRequests;
			}

			public virtual unsafe int ProcessedRequests {
				[Register ("getProcessedRequests", "()I", "GetGetProcessedRequestsHandler")]
				get {
					const string __id = "getProcessedRequests.()I";
					// A Java int is a signed 32-bit value, the same range as C# int, so the result
					// is returned without conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// The empty handler name means no reverse callback is registered, as a static method
			/// cannot be overridden from managed code.
			/// </summary>
			[Register ("fromPreInit", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)Lcom/welremex/welremexsdklib/services/SdkStatusService$SdkStatus;", "")]
			public static unsafe global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus? FromPreInit (string? p0, string? p1, string? p2, string? p3, bool p4, bool p5, bool p6)
			{
				// Each string becomes a Java local reference before the call; all four are
				// released in the finally block even if the call throws.
				nint native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				nint native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
				nint native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
				nint native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
				try {
					// Seven stack slots filled in the Java parameter order of the signature: four
					// strings, then three booleans.
					JniArgumentValue* __args = stackalloc JniArgumentValue [7];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (native_p2);
					__args [3] = new JniArgumentValue (native_p3);
					// Booleans go in by value, so they need no reference or cleanup.
					__args [4] = new JniArgumentValue (p4);
					__args [5] = new JniArgumentValue (p5);
					__args [6] = new JniArgumentValue (p6);
					// Static dispatch on the Java class, with no instance and no virtual lookup.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("fromPreInit.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)Lcom/welremex/welremexsdklib/services/SdkStatusService$SdkStatus;", __args);
					// There is no null-forgiving operator here, and the return type is nullable,
					// so callers must handle null.
					return global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.Services.SdkStatusService.SdkStatus> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Only the argument references are freed here; the result reference was handed
					// to the wrapper built above.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
			}

			/// <summary>
			/// Separate member table for the nested class, keyed by its own `$` JNI name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/welremex/welremexsdklib/services/SdkStatusService$SdkStatus", typeof (SdkStatus));
		}
	}
}
