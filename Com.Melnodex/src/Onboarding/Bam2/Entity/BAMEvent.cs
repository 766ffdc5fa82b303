/*
 * Wraps a Java object so managed code can read and write its values through JNI getter and setter
 * calls, create it with no arguments or from a wrapped BAMEventDB, and call its
 * propertiesFromJSON, propertiesToJSON and toJSON Java methods. Every constructor, property and
 * method looks up its Java member in the shared static _members table by a name-plus-signature key
 * and invokes it on this object's Java handle. Values crossing the boundary are converted as
 * strings, boxed java.lang.Long and java.lang.Integer values, or wrapped objects. Each member also
 * has a cached delegate and a static n_ callback that Java invokes when a managed subclass
 * overrides that member; the callback finds the managed instance and routes the call to the
 * virtual property or method. Local references created for arguments are deleted in finally
 * blocks, and wrapped arguments are kept alive until the call returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Bam2.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMEvent']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/bam2/entity/BAMEvent", DoNotGenerateAcw=true)]
	public class BAMEvent : global::Java.Lang.Object {
		/// <summary>
		/// Shared per-class table that ties the Java class path to this managed type and caches JNI
		/// class and method IDs on first use. Every member below looks up its Java counterpart here
		/// by a "name.signature" key, so each key must match the Java member exactly or the lookup
		/// fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/entity/BAMEvent", typeof (BAMEvent));

		/// <summary>
		/// Hides the inherited class_ref with the handle of this Java class, so code in the
		/// assembly asking for BAMEvent's class gets this class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the same shared member table, so base-class logic that resolves
		/// members for this peer works against BAMEvent's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// stands for. The runtime compares them with an object's actual type to choose between
		/// virtual and non-virtual JNI calls.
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
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// decides whether this wrapper takes over javaReference or leaves it with the caller;
		/// TransferLocalRef, for example, replaces the local reference with one the wrapper owns.
		/// </summary>
		protected BAMEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor and binds it to this
		/// wrapper. The base call starts with no handle, so the body decides whether creation is
		/// needed.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BAMEvent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means Java created the object first and the runtime is
			// building this wrapper around it, so no second Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// GetType() is passed instead of typeof(BAMEvent) so that a managed subclass creates
			// an instance of its own Java counterpart, and Java calls on that object can reach its
			// overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// SetHandle takes ownership of the new local reference and registers this wrapper as
			// its peer. FinishCreateInstance is called after it, with the same signature and
			// arguments, to complete construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Creates the Java object from another wrapped object. A null bamEventDB reaches Java as a
		/// null reference, so the Java constructor decides whether null is accepted.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/bam2/entity/BAMEventDB;)V", "")]
		public unsafe BAMEvent (global::Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB? bamEventDB) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/melnodex/onboarding/bam2/entity/BAMEventDB;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One-slot argument buffer on the stack. It is valid only while this method runs,
				// which covers both creation calls.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (bamEventDB == null ? IntPtr.Zero : ((global::Java.Lang.Object) bamEventDB).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps bamEventDB reachable until the JNI calls have used its handle. Without
				// this, the wrapper could be collected mid-call and its finalizer could release
				// the Java reference being passed.
				global::System.GC.KeepAlive (bamEventDB);
			}
		}

		/// <summary>
		/// Delegate for Java's getConfigProperties callback. It stays null until the handler below
		/// first builds it and is reused after that.
		/// </summary>
		static Delegate? cb_getConfigProperties;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime asks for it when a managed
		/// subclass that overrides ConfigProperties registers its native methods.
		/// JNINativeWrapper.CreateDelegate wraps the callback so a managed exception is passed back
		/// to Java instead of unwinding through native frames.
		/// </summary>
		static Delegate GetGetConfigPropertiesHandler ()
		{
			if (cb_getConfigProperties == null)
				cb_getConfigProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConfigProperties);
			return cb_getConfigProperties;
		}

		/// <summary>
		/// Called by Java on a subclass instance. DoNotTransfer is used because the reference to
		/// this belongs to the JNI caller, and reading the virtual property lets an override
		/// answer. ToLocalJniHandle gives Java a fresh local reference, or zero for null.
		/// </summary>
		static IntPtr n_GetConfigProperties (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ConfigProperties);
		}
#pragma warning restore 0169

		static Delegate? cb_setConfigProperties_Lcom_melnodex_onboarding_bam2_entity_ObConfigurationProperties_;
#pragma warning disable 0169
		static Delegate GetSetConfigProperties_Lcom_melnodex_onboarding_bam2_entity_ObConfigurationProperties_Handler ()
		{
			if (cb_setConfigProperties_Lcom_melnodex_onboarding_bam2_entity_ObConfigurationProperties_ == null)
				cb_setConfigProperties_Lcom_melnodex_onboarding_bam2_entity_ObConfigurationProperties_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConfigProperties_Lcom_melnodex_onboarding_bam2_entity_ObConfigurationProperties_);
			return cb_setConfigProperties_Lcom_melnodex_onboarding_bam2_entity_ObConfigurationProperties_;
		}

		/// <summary>
		/// Converts the caller's reference into its managed wrapper without taking ownership of it,
		/// then assigns through the virtual setter so an override sees the value.
		/// </summary>
		static void n_SetConfigProperties_Lcom_melnodex_onboarding_bam2_entity_ObConfigurationProperties_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configProperties)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Bam2.Entity.ObConfigurationProperties? configProperties = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.ObConfigurationProperties> (native_configProperties, JniHandleOwnership.DoNotTransfer)!;
			__this.ConfigProperties = configProperties;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each get and set is a JNI round trip rather than access to a managed field, so nothing
		/// is cached on the managed side between reads.
		/// </summary>
		public virtual unsafe global::Com.Melnodex.Onboarding.Bam2.Entity.ObConfigurationProperties? ConfigProperties {
			[global::Android.Runtime.Register ("getConfigProperties", "()Lcom/melnodex/onboarding/bam2/entity/ObConfigurationProperties;", "GetGetConfigPropertiesHandler")]
			get {
				const string __id = "getConfigProperties.()Lcom/melnodex/onboarding/bam2/entity/ObConfigurationProperties;";
				// InvokeVirtualObjectMethod uses a virtual JNI call when this is exactly a
				// BAMEvent. For a managed subclass it makes a non-virtual call to this class's
				// method, so a subclass override that calls base does not loop back into itself
				// through Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef means the local reference returned by Java is consumed here. A
				// zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.ObConfigurationProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setConfigProperties", "(Lcom/melnodex/onboarding/bam2/entity/ObConfigurationProperties;)V", "GetSetConfigProperties_Lcom_melnodex_onboarding_bam2_entity_ObConfigurationProperties_Handler")] set {
				const string __id = "setConfigProperties.(Lcom/melnodex/onboarding/bam2/entity/ObConfigurationProperties;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a null Java reference. Otherwise the wrapper's
					// handle is passed, and KeepAlive in finally keeps that wrapper alive until
					// the call returns.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for Java's getDeviceProperties callback, cached on first request
		/// in the same way as the ConfigProperties one.
		/// </summary>
		static Delegate? cb_getDeviceProperties;
#pragma warning disable 0169
		static Delegate GetGetDevicePropertiesHandler ()
		{
			if (cb_getDeviceProperties == null)
				cb_getDeviceProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceProperties);
			return cb_getDeviceProperties;
		}

		/// <summary>
		/// Reads through the virtual DeviceProperties so that a subclass override supplies the
		/// value Java receives.
		/// </summary>
		static IntPtr n_GetDeviceProperties (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DeviceProperties);
		}
#pragma warning restore 0169

		static Delegate? cb_setDeviceProperties_Lcom_melnodex_onboarding_bam2_entity_ObDeviceProperties_;
#pragma warning disable 0169
		static Delegate GetSetDeviceProperties_Lcom_melnodex_onboarding_bam2_entity_ObDeviceProperties_Handler ()
		{
			if (cb_setDeviceProperties_Lcom_melnodex_onboarding_bam2_entity_ObDeviceProperties_ == null)
				cb_setDeviceProperties_Lcom_melnodex_onboarding_bam2_entity_ObDeviceProperties_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDeviceProperties_Lcom_melnodex_onboarding_bam2_entity_ObDeviceProperties_);
			return cb_setDeviceProperties_Lcom_melnodex_onboarding_bam2_entity_ObDeviceProperties_;
		}

		/// <summary>
		/// Wraps the incoming reference without owning it and stores the wrapper through the
		/// virtual setter.
		/// </summary>
		static void n_SetDeviceProperties_Lcom_melnodex_onboarding_bam2_entity_ObDeviceProperties_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceProperties)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Bam2.Entity.ObDeviceProperties? deviceProperties = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.ObDeviceProperties> (native_deviceProperties, JniHandleOwnership.DoNotTransfer)!;
			__this.DeviceProperties = deviceProperties;
		}
#pragma warning restore 0169

		/// <summary>
		/// Another object-valued pair of Java calls: the getter consumes Java's returned reference,
		/// and the setter passes null as a null reference.
		/// </summary>
		public virtual unsafe global::Com.Melnodex.Onboarding.Bam2.Entity.ObDeviceProperties? DeviceProperties {
			[global::Android.Runtime.Register ("getDeviceProperties", "()Lcom/melnodex/onboarding/bam2/entity/ObDeviceProperties;", "GetGetDevicePropertiesHandler")]
			get {
				const string __id = "getDeviceProperties.()Lcom/melnodex/onboarding/bam2/entity/ObDeviceProperties;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.ObDeviceProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setDeviceProperties", "(Lcom/melnodex/onboarding/bam2/entity/ObDeviceProperties;)V", "GetSetDeviceProperties_Lcom_melnodex_onboarding_bam2_entity_ObDeviceProperties_Handler")] set {
				const string __id = "setDeviceProperties.(Lcom/melnodex/onboarding/bam2/entity/ObDeviceProperties;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Without KeepAlive, the value wrapper could be finalized while Java is still
					// using the handle taken from it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getDobID callback delegate. String properties use the same lazy handler
		/// shape as the object-valued ones.
		/// </summary>
		static Delegate? cb_getDobID;
#pragma warning disable 0169
		static Delegate GetGetDobIDHandler ()
		{
			if (cb_getDobID == null)
				cb_getDobID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDobID);
			return cb_getDobID;
		}

		/// <summary>
		/// NewString copies the managed string into a new Java string, and Java receives that local
		/// reference as the result. A null string becomes a null reference.
		/// </summary>
		static IntPtr n_GetDobID (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DobID);
		}
#pragma warning restore 0169

		static Delegate? cb_setDobID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDobID_Ljava_lang_String_Handler ()
		{
			if (cb_setDobID_Ljava_lang_String_ == null)
				cb_setDobID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDobID_Ljava_lang_String_);
			return cb_setDobID_Ljava_lang_String_;
		}

		static void n_SetDobID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dobID)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed one and leaves the caller's
			// reference alone. A null reference gives null.
			string? dobID = JNIEnv.GetString (native_dobID, JniHandleOwnership.DoNotTransfer)!;
			__this.DobID = dobID;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property: each read copies a Java string into a new managed string, and each
		/// write copies the value the other way.
		/// </summary>
		public virtual unsafe string? DobID {
			[global::Android.Runtime.Register ("getDobID", "()Ljava/lang/String;", "GetGetDobIDHandler")]
			get {
				const string __id = "getDobID.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString delete Java's returned local reference after
				// copying, so repeated reads do not pile up local references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setDobID", "(Ljava/lang/String;)V", "GetSetDobID_Ljava_lang_String_Handler")] set {
				const string __id = "setDobID.(Ljava/lang/String;)V";
				// The Java copy of value is made before try so that finally can always free it. A
				// null value becomes handle zero, which DeleteLocalRef ignores.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// This reference was created here, so it is deleted explicitly here. Wrapped
					// objects are kept alive instead, because their wrappers own their references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getFinishDate callback delegate.
		/// </summary>
		static Delegate? cb_getFinishDate;
#pragma warning disable 0169
		static Delegate GetGetFinishDateHandler ()
		{
			if (cb_getFinishDate == null)
				cb_getFinishDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFinishDate);
			return cb_getFinishDate;
		}

		static IntPtr n_GetFinishDate (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// FinishDate is a java.lang.Long wrapper, so it is handed back as an object reference,
			// not a primitive; a null value yields zero.
			return JNIEnv.ToLocalJniHandle (__this.FinishDate);
		}
#pragma warning restore 0169

		static Delegate? cb_setFinishDate_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetFinishDate_Ljava_lang_Long_Handler ()
		{
			if (cb_setFinishDate_Ljava_lang_Long_ == null)
				cb_setFinishDate_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFinishDate_Ljava_lang_Long_);
			return cb_setFinishDate_Ljava_lang_Long_;
		}

		static void n_SetFinishDate_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_finishDate)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the boxed Long from Java without taking its reference; null stays null.
			global::Java.Lang.Long? finishDate = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_finishDate, JniHandleOwnership.DoNotTransfer)!;
			__this.FinishDate = finishDate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable boxed java.lang.Long rather than a C# long. Check for null, then read the
		/// number from the wrapper, for example with LongValue().
		/// </summary>
		public virtual unsafe global::Java.Lang.Long? FinishDate {
			[global::Android.Runtime.Register ("getFinishDate", "()Ljava/lang/Long;", "GetGetFinishDateHandler")]
			get {
				const string __id = "getFinishDate.()Ljava/lang/Long;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setFinishDate", "(Ljava/lang/Long;)V", "GetSetFinishDate_Ljava_lang_Long_Handler")] set {
				const string __id = "setFinishDate.(Ljava/lang/Long;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Setting new Java.Lang.Long(5) passes that wrapper's Java reference, and
					// setting null passes zero.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getLevel callback delegate.
		/// </summary>
		static Delegate? cb_getLevel;
#pragma warning disable 0169
		static Delegate GetGetLevelHandler ()
		{
			if (cb_getLevel == null)
				cb_getLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLevel);
			return cb_getLevel;
		}

		static IntPtr n_GetLevel (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from Level. Once returned, that local reference
			// belongs to the Java caller.
			return JNIEnv.NewString (__this.Level);
		}
#pragma warning restore 0169

		static Delegate? cb_setLevel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLevel_Ljava_lang_String_Handler ()
		{
			if (cb_setLevel_Ljava_lang_String_ == null)
				cb_setLevel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLevel_Ljava_lang_String_);
			return cb_setLevel_Ljava_lang_String_;
		}

		static void n_SetLevel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_level)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies Java's level string without deleting the caller's reference.
			string? level = JNIEnv.GetString (native_level, JniHandleOwnership.DoNotTransfer)!;
			__this.Level = level;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property with the same copy-in, copy-out rules as DobID, through getLevel and
		/// setLevel.
		/// </summary>
		public virtual unsafe string? Level {
			[global::Android.Runtime.Register ("getLevel", "()Ljava/lang/String;", "GetGetLevelHandler")]
			get {
				const string __id = "getLevel.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setLevel", "(Ljava/lang/String;)V", "GetSetLevel_Ljava_lang_String_Handler")] set {
				const string __id = "setLevel.(Ljava/lang/String;)V";
				// Created before try so the finally below can delete it even if the Java setter
				// throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getParentSpan callback delegate.
		/// </summary>
		static Delegate? cb_getParentSpan;
#pragma warning disable 0169
		static Delegate GetGetParentSpanHandler ()
		{
			if (cb_getParentSpan == null)
				cb_getParentSpan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParentSpan);
			return cb_getParentSpan;
		}

		static IntPtr n_GetParentSpan (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java gets a new string reference built from the managed value, or zero for null.
			return JNIEnv.NewString (__this.ParentSpan);
		}
#pragma warning restore 0169

		static Delegate? cb_setParentSpan_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetParentSpan_Ljava_lang_String_Handler ()
		{
			if (cb_setParentSpan_Ljava_lang_String_ == null)
				cb_setParentSpan_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetParentSpan_Ljava_lang_String_);
			return cb_setParentSpan_Ljava_lang_String_;
		}

		static void n_SetParentSpan_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parentSpan)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string is copied, not owned; the JNI caller frees its own reference.
			string? parentSpan = JNIEnv.GetString (native_parentSpan, JniHandleOwnership.DoNotTransfer)!;
			__this.ParentSpan = parentSpan;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same string round trip as DobID, through getParentSpan and setParentSpan.
		/// </summary>
		public virtual unsafe string? ParentSpan {
			[global::Android.Runtime.Register ("getParentSpan", "()Ljava/lang/String;", "GetGetParentSpanHandler")]
			get {
				const string __id = "getParentSpan.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setParentSpan", "(Ljava/lang/String;)V", "GetSetParentSpan_Ljava_lang_String_Handler")] set {
				const string __id = "setParentSpan.(Ljava/lang/String;)V";
				// Each set allocates one Java string and frees it in finally, whether or not the
				// call succeeds.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getProcessID callback delegate.
		/// </summary>
		static Delegate? cb_getProcessID;
#pragma warning disable 0169
		static Delegate GetGetProcessIDHandler ()
		{
			if (cb_getProcessID == null)
				cb_getProcessID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProcessID);
			return cb_getProcessID;
		}

		static IntPtr n_GetProcessID (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed ProcessID into a Java string reference for the caller; null
			// maps to zero.
			return JNIEnv.NewString (__this.ProcessID);
		}
#pragma warning restore 0169

		static Delegate? cb_setProcessID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProcessID_Ljava_lang_String_Handler ()
		{
			if (cb_setProcessID_Ljava_lang_String_ == null)
				cb_setProcessID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProcessID_Ljava_lang_String_);
			return cb_setProcessID_Ljava_lang_String_;
		}

		static void n_SetProcessID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_processID)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming Java string and stores it through the virtual setter so an
			// override can react.
			string? processID = JNIEnv.GetString (native_processID, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessID = processID;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property through getProcessID and setProcessID. A null value is sent as a null
		/// Java reference, so the Java setter decides how null is handled.
		/// </summary>
		public virtual unsafe string? ProcessID {
			[global::Android.Runtime.Register ("getProcessID", "()Ljava/lang/String;", "GetGetProcessIDHandler")]
			get {
				const string __id = "getProcessID.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setProcessID", "(Ljava/lang/String;)V", "GetSetProcessID_Ljava_lang_String_Handler")] set {
				const string __id = "setProcessID.(Ljava/lang/String;)V";
				// The one local reference allocated per write is released in the finally block
				// below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getScreenID callback delegate. Integer properties follow the object-valued
		/// pattern, not the string one.
		/// </summary>
		static Delegate? cb_getScreenID;
#pragma warning disable 0169
		static Delegate GetGetScreenIDHandler ()
		{
			if (cb_getScreenID == null)
				cb_getScreenID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetScreenID);
			return cb_getScreenID;
		}

		static IntPtr n_GetScreenID (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A java.lang.Integer wrapper travels as an object reference; null yields zero.
			return JNIEnv.ToLocalJniHandle (__this.ScreenID);
		}
#pragma warning restore 0169

		static Delegate? cb_setScreenID_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetSetScreenID_Ljava_lang_Integer_Handler ()
		{
			if (cb_setScreenID_Ljava_lang_Integer_ == null)
				cb_setScreenID_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetScreenID_Ljava_lang_Integer_);
			return cb_setScreenID_Ljava_lang_Integer_;
		}

		static void n_SetScreenID_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screenID)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the boxed Integer without taking the caller's reference.
			global::Java.Lang.Integer? screenID = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_screenID, JniHandleOwnership.DoNotTransfer)!;
			__this.ScreenID = screenID;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable boxed java.lang.Integer. Check for null, then read the number from the wrapper,
		/// for example with IntValue().
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? ScreenID {
			[global::Android.Runtime.Register ("getScreenID", "()Ljava/lang/Integer;", "GetGetScreenIDHandler")]
			get {
				const string __id = "getScreenID.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setScreenID", "(Ljava/lang/Integer;)V", "GetSetScreenID_Ljava_lang_Integer_Handler")] set {
				const string __id = "setScreenID.(Ljava/lang/Integer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Setting new Java.Lang.Integer(3) passes that wrapper's Java reference, and
					// setting null passes zero.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getScreenName callback delegate.
		/// </summary>
		static Delegate? cb_getScreenName;
#pragma warning disable 0169
		static Delegate GetGetScreenNameHandler ()
		{
			if (cb_getScreenName == null)
				cb_getScreenName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetScreenName);
			return cb_getScreenName;
		}

		static IntPtr n_GetScreenName (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new string reference built from ScreenName, or zero for null.
			return JNIEnv.NewString (__this.ScreenName);
		}
#pragma warning restore 0169

		static Delegate? cb_setScreenName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetScreenName_Ljava_lang_String_Handler ()
		{
			if (cb_setScreenName_Ljava_lang_String_ == null)
				cb_setScreenName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetScreenName_Ljava_lang_String_);
			return cb_setScreenName_Ljava_lang_String_;
		}

		static void n_SetScreenName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screenName)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the string without taking ownership of the caller's reference.
			string? screenName = JNIEnv.GetString (native_screenName, JniHandleOwnership.DoNotTransfer)!;
			__this.ScreenName = screenName;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property over getScreenName and setScreenName, with the same conversion and
		/// cleanup as DobID.
		/// </summary>
		public virtual unsafe string? ScreenName {
			[global::Android.Runtime.Register ("getScreenName", "()Ljava/lang/String;", "GetGetScreenNameHandler")]
			get {
				const string __id = "getScreenName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setScreenName", "(Ljava/lang/String;)V", "GetSetScreenName_Ljava_lang_String_Handler")] set {
				const string __id = "setScreenName.(Ljava/lang/String;)V";
				// Allocated before try so the finally below can always delete it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getSourceID callback delegate.
		/// </summary>
		static Delegate? cb_getSourceID;
#pragma warning disable 0169
		static Delegate GetGetSourceIDHandler ()
		{
			if (cb_getSourceID == null)
				cb_getSourceID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSourceID);
			return cb_getSourceID;
		}

		static IntPtr n_GetSourceID (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the boxed Integer as a fresh local reference, or zero when SourceID is null.
			return JNIEnv.ToLocalJniHandle (__this.SourceID);
		}
#pragma warning restore 0169

		static Delegate? cb_setSourceID_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetSetSourceID_Ljava_lang_Integer_Handler ()
		{
			if (cb_setSourceID_Ljava_lang_Integer_ == null)
				cb_setSourceID_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSourceID_Ljava_lang_Integer_);
			return cb_setSourceID_Ljava_lang_Integer_;
		}

		static void n_SetSourceID_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceID)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the boxed Integer without owning the caller's reference, then assigns it
			// through the virtual setter.
			global::Java.Lang.Integer? sourceID = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_sourceID, JniHandleOwnership.DoNotTransfer)!;
			__this.SourceID = sourceID;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boxed Integer property with the same null rules as ScreenID.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? SourceID {
			[global::Android.Runtime.Register ("getSourceID", "()Ljava/lang/Integer;", "GetGetSourceIDHandler")]
			get {
				const string __id = "getSourceID.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSourceID", "(Ljava/lang/Integer;)V", "GetSetSourceID_Ljava_lang_Integer_Handler")] set {
				const string __id = "setSourceID.(Ljava/lang/Integer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes a null Java reference; otherwise the wrapper's handle
					// is passed and kept alive by the finally block.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getSourceName callback delegate.
		/// </summary>
		static Delegate? cb_getSourceName;
#pragma warning disable 0169
		static Delegate GetGetSourceNameHandler ()
		{
			if (cb_getSourceName == null)
				cb_getSourceName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSourceName);
			return cb_getSourceName;
		}

		static IntPtr n_GetSourceName (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts SourceName into a Java string reference that the caller receives as the
			// return value.
			return JNIEnv.NewString (__this.SourceName);
		}
#pragma warning restore 0169

		static Delegate? cb_setSourceName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSourceName_Ljava_lang_String_Handler ()
		{
			if (cb_setSourceName_Ljava_lang_String_ == null)
				cb_setSourceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSourceName_Ljava_lang_String_);
			return cb_setSourceName_Ljava_lang_String_;
		}

		static void n_SetSourceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceName)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string; the caller keeps ownership of its reference.
			string? sourceName = JNIEnv.GetString (native_sourceName, JniHandleOwnership.DoNotTransfer)!;
			__this.SourceName = sourceName;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property over getSourceName and setSourceName, converted the same way as the
		/// other string properties.
		/// </summary>
		public virtual unsafe string? SourceName {
			[global::Android.Runtime.Register ("getSourceName", "()Ljava/lang/String;", "GetGetSourceNameHandler")]
			get {
				const string __id = "getSourceName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSourceName", "(Ljava/lang/String;)V", "GetSetSourceName_Ljava_lang_String_Handler")] set {
				const string __id = "setSourceName.(Ljava/lang/String;)V";
				// One local reference per write, released in finally even when the Java setter
				// throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getSpanID callback delegate.
		/// </summary>
		static Delegate? cb_getSpanID;
#pragma warning disable 0169
		static Delegate GetGetSpanIDHandler ()
		{
			if (cb_getSpanID == null)
				cb_getSpanID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSpanID);
			return cb_getSpanID;
		}

		static IntPtr n_GetSpanID (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from SpanID, or zero for null.
			return JNIEnv.NewString (__this.SpanID);
		}
#pragma warning restore 0169

		static Delegate? cb_setSpanID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSpanID_Ljava_lang_String_Handler ()
		{
			if (cb_setSpanID_Ljava_lang_String_ == null)
				cb_setSpanID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSpanID_Ljava_lang_String_);
			return cb_setSpanID_Ljava_lang_String_;
		}

		static void n_SetSpanID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_spanID)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming string without deleting the caller's reference.
			string? spanID = JNIEnv.GetString (native_spanID, JniHandleOwnership.DoNotTransfer)!;
			__this.SpanID = spanID;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property over getSpanID and setSpanID. Each read produces a new managed string
		/// copy.
		/// </summary>
		public virtual unsafe string? SpanID {
			[global::Android.Runtime.Register ("getSpanID", "()Ljava/lang/String;", "GetGetSpanIDHandler")]
			get {
				const string __id = "getSpanID.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSpanID", "(Ljava/lang/String;)V", "GetSetSpanID_Ljava_lang_String_Handler")] set {
				const string __id = "setSpanID.(Ljava/lang/String;)V";
				// Made before try so the finally below frees it on every path.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getStartDate callback delegate.
		/// </summary>
		static Delegate? cb_getStartDate;
#pragma warning disable 0169
		static Delegate GetGetStartDateHandler ()
		{
			if (cb_getStartDate == null)
				cb_getStartDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStartDate);
			return cb_getStartDate;
		}

		static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the boxed Long as a new local reference, or zero when StartDate is null.
			return JNIEnv.ToLocalJniHandle (__this.StartDate);
		}
#pragma warning restore 0169

		static Delegate? cb_setStartDate_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetStartDate_Ljava_lang_Long_Handler ()
		{
			if (cb_setStartDate_Ljava_lang_Long_ == null)
				cb_setStartDate_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStartDate_Ljava_lang_Long_);
			return cb_setStartDate_Ljava_lang_Long_;
		}

		static void n_SetStartDate_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_startDate)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming boxed Long without taking ownership, then assigns it through the
			// virtual setter.
			global::Java.Lang.Long? startDate = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_startDate, JniHandleOwnership.DoNotTransfer)!;
			__this.StartDate = startDate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable boxed java.lang.Long, handled exactly like FinishDate.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long? StartDate {
			[global::Android.Runtime.Register ("getStartDate", "()Ljava/lang/Long;", "GetGetStartDateHandler")]
			get {
				const string __id = "getStartDate.()Ljava/lang/Long;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setStartDate", "(Ljava/lang/Long;)V", "GetSetStartDate_Ljava_lang_Long_Handler")] set {
				const string __id = "setStartDate.(Ljava/lang/Long;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as zero; a wrapper passes its own Java reference and
					// is kept alive by finally.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getTraceProperties callback delegate.
		/// </summary>
		static Delegate? cb_getTraceProperties;
#pragma warning disable 0169
		static Delegate GetGetTracePropertiesHandler ()
		{
			if (cb_getTraceProperties == null)
				cb_getTraceProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTraceProperties);
			return cb_getTraceProperties;
		}

		static IntPtr n_GetTraceProperties (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a fresh local reference to the ObEventProperties value, or zero for null.
			return JNIEnv.ToLocalJniHandle (__this.TraceProperties);
		}
#pragma warning restore 0169

		static Delegate? cb_setTraceProperties_Lcom_melnodex_onboarding_bam2_entity_ObEventProperties_;
#pragma warning disable 0169
		static Delegate GetSetTraceProperties_Lcom_melnodex_onboarding_bam2_entity_ObEventProperties_Handler ()
		{
			if (cb_setTraceProperties_Lcom_melnodex_onboarding_bam2_entity_ObEventProperties_ == null)
				cb_setTraceProperties_Lcom_melnodex_onboarding_bam2_entity_ObEventProperties_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTraceProperties_Lcom_melnodex_onboarding_bam2_entity_ObEventProperties_);
			return cb_setTraceProperties_Lcom_melnodex_onboarding_bam2_entity_ObEventProperties_;
		}

		static void n_SetTraceProperties_Lcom_melnodex_onboarding_bam2_entity_ObEventProperties_ (IntPtr jnienv, IntPtr native__this, IntPtr native_traceProperties)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the caller's reference without owning it and stores the wrapper through the
			// virtual setter.
			global::Com.Melnodex.Onboarding.Bam2.Entity.ObEventProperties? traceProperties = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.ObEventProperties> (native_traceProperties, JniHandleOwnership.DoNotTransfer)!;
			__this.TraceProperties = traceProperties;
		}
#pragma warning restore 0169

		/// <summary>
		/// Object-valued property over getTraceProperties and setTraceProperties, with the same
		/// reference rules as ConfigProperties.
		/// </summary>
		public virtual unsafe global::Com.Melnodex.Onboarding.Bam2.Entity.ObEventProperties? TraceProperties {
			[global::Android.Runtime.Register ("getTraceProperties", "()Lcom/melnodex/onboarding/bam2/entity/ObEventProperties;", "GetGetTracePropertiesHandler")]
			get {
				const string __id = "getTraceProperties.()Lcom/melnodex/onboarding/bam2/entity/ObEventProperties;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.ObEventProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTraceProperties", "(Lcom/melnodex/onboarding/bam2/entity/ObEventProperties;)V", "GetSetTraceProperties_Lcom_melnodex_onboarding_bam2_entity_ObEventProperties_Handler")] set {
				const string __id = "setTraceProperties.(Lcom/melnodex/onboarding/bam2/entity/ObEventProperties;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a null Java reference; otherwise the value's handle is passed
					// and the value is kept reachable until the call ends.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the propertiesFromJSON callback. Its delegate type takes the JNI environment,
		/// this, and three object references.
		/// </summary>
		static Delegate? cb_propertiesFromJSON_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in PropertiesFromJSON's Register attribute and built once on first request, like
		/// the property handlers.
		/// </summary>
		static Delegate GetPropertiesFromJSON_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_propertiesFromJSON_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_propertiesFromJSON_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_PropertiesFromJSON_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_propertiesFromJSON_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Called by Java on a subclass instance. Each of the three references is copied into a
		/// managed string without taking ownership, in the order properties, sourceName, level, and
		/// passed to the virtual method so an override runs.
		/// </summary>
		static void n_PropertiesFromJSON_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_properties, IntPtr native_sourceName, IntPtr native_level)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? properties = JNIEnv.GetString (native_properties, JniHandleOwnership.DoNotTransfer)!;
			string? sourceName = JNIEnv.GetString (native_sourceName, JniHandleOwnership.DoNotTransfer)!;
			string? level = JNIEnv.GetString (native_level, JniHandleOwnership.DoNotTransfer)!;
			__this.PropertiesFromJSON (properties, sourceName, level);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMEvent']/method[@name='propertiesFromJSON' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("propertiesFromJSON", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetPropertiesFromJSON_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void PropertiesFromJSON (string? properties, string? sourceName, string? level)
		{
			const string __id = "propertiesFromJSON.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			// All three Java strings are made before try so that finally can delete every one. Any
			// null argument becomes a null Java reference.
			IntPtr native_properties = JNIEnv.NewString (properties);
			IntPtr native_sourceName = JNIEnv.NewString (sourceName);
			IntPtr native_level = JNIEnv.NewString (level);
			try {
				// Slots must follow the Java signature order: properties, sourceName, level.
				// Because all three are strings, swapping two would pass the wrong values without
				// any error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_properties);
				__args [1] = new JniArgumentValue (native_sourceName);
				__args [2] = new JniArgumentValue (native_level);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each reference is freed even if the Java method throws, so a failing call leaks
				// none of the three.
				JNIEnv.DeleteLocalRef (native_properties);
				JNIEnv.DeleteLocalRef (native_sourceName);
				JNIEnv.DeleteLocalRef (native_level);
			}
		}

		/// <summary>
		/// Cache for the propertiesToJSON callback delegate.
		/// </summary>
		static Delegate? cb_propertiesToJSON;
#pragma warning disable 0169
		static Delegate GetPropertiesToJSONHandler ()
		{
			if (cb_propertiesToJSON == null)
				cb_propertiesToJSON = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PropertiesToJSON);
			return cb_propertiesToJSON;
		}

		/// <summary>
		/// Java receives a new local reference to the JSONObject returned by the virtual method, or
		/// zero when it returns null.
		/// </summary>
		static IntPtr n_PropertiesToJSON (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PropertiesToJSON ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMEvent']/method[@name='propertiesToJSON' and count(parameter)=0]"
		[global::Android.Runtime.Register ("propertiesToJSON", "()Lorg/json/JSONObject;", "GetPropertiesToJSONHandler")]
		public virtual unsafe global::Org.Json.JSONObject? PropertiesToJSON ()
		{
			const string __id = "propertiesToJSON.()Lorg/json/JSONObject;";
			// Virtual or non-virtual dispatch is chosen the same way as for the property getters,
			// and the result comes back as a JNI local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned reference as an org.json JSONObject and consumes the local
			// reference; a null result from Java gives null.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cache for the toJSON callback delegate.
		/// </summary>
		static Delegate? cb_toJSON;
#pragma warning disable 0169
		static Delegate GetToJSONHandler ()
		{
			if (cb_toJSON == null)
				cb_toJSON = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJSON);
			return cb_toJSON;
		}

		/// <summary>
		/// Returns a new local reference to the JSONObject produced by the virtual ToJSON, so a
		/// subclass override decides what Java receives.
		/// </summary>
		static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
		{
			BAMEvent __this = global::Java.Lang.Object.GetObject<BAMEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ToJSON ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMEvent']/method[@name='toJSON' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler")]
		public virtual unsafe global::Org.Json.JSONObject? ToJSON ()
		{
			const string __id = "toJSON.()Lorg/json/JSONObject;";
			// Takes no arguments, so there is no buffer and nothing to free or keep alive around
			// this call.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The result is a Java object reached through JNI, so each later call on it, such as
			// ToString(), crosses into Java again.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
