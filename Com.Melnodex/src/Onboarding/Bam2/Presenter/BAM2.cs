/*
 * Gives managed code access to a Java class's addEvent, finish, start and initialize instance
 * methods and its static getInstance, and lets calls made from Java reach managed overrides of
 * them. Going out, each virtual method packs its arguments into a stack-allocated JniArgumentValue
 * array and has _members look up the Java method by its "name.signature" key and invoke it on this
 * object's Java peer. Coming in, each Get…Handler lazily builds and caches a delegate over a
 * static n_ method, which turns raw JNI handles into managed objects and calls the matching
 * virtual method. String arguments become Java local references that are deleted in finally
 * blocks. Object arguments are kept reachable with GC.KeepAlive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Bam2.Presenter
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/bam2/presenter/BAM2", DoNotGenerateAcw=true)]
	public class BAM2 : global::Java.Lang.Object
	{
		/// <summary>
		/// Shared by every member: instance and static calls find Java methods through it by their
		/// "name.signature" strings, so a key that no longer matches the Java class fails only when
		/// that call is made, not at compile time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/presenter/BAM2", typeof (BAM2));

		/// <summary>
		/// Class handle of the Java BAM2 class itself, looked up through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the fixed BAM2 class handle from _members rather than a per-instance class
			// reference, so nothing extra has to be released on Dispose.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer tells the base class whether to take over
		/// that reference (TransferLocalRef, as GetInstance passes) or to leave it with the caller
		/// (DoNotTransfer, as the n_ callbacks pass).
		/// </summary>
		protected BAM2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

#pragma warning disable 0169
		/// <summary>
		/// Cache for the Java-callable delegate. It stays null until the runtime first asks for the
		/// handler named in the Register attribute on the matching AddEvent overload, and the
		/// runtime finds that handler by name, so renaming the Get…Handler method cuts the
		/// Java-to-managed link.
		/// </summary>
		static Delegate? cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_;
#pragma warning restore 0169

		static Delegate GetAddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Handler ()
		{
			// Built once on first request and reused afterwards. The cast fixes the native shape,
			// which must match the n_ method's parameters: here environment, this and one object
			// handle, returning void.
			if (cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_ == null)
				cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_);
			return cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_;
		}

		/// <summary>
		/// Entry point for calls arriving from Java. It finds or creates the managed peer for
		/// native__this and dispatches to the virtual AddEvent, so a managed override runs.
		/// DoNotTransfer leaves the JNI handles owned by the caller, so none are freed here.
		/// </summary>
		static void n_AddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? e = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.AddEvent (e);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='addEvent' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.bam2.entity.enums.ObEvents']]"
		[Register ("addEvent", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;)V", "GetAddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Handler")]
		public virtual unsafe void AddEvent (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? e)
		{
			try {
				// stackalloc keeps the argument array on the stack for the length of this method,
				// so no heap allocation happens per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (e);
				// The key joins the Java method name and JNI signature and must match the Register
				// attribute above; the one-element array supplies the single ObEvents argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addEvent.(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;)V", this, __args);
			} finally {
				// Keeps e's managed wrapper alive until the Java call has returned, so collection
				// cannot release the handle copied into __args while Java is still using it.
				global::System.GC.KeepAlive (e);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Same lazy caching as the one-argument handler, with a marshal type that takes two object
		/// handles after environment and this.
		/// </summary>
		static Delegate GetAddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Handler ()
		{
			if (cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ == null)
				cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_);
			return cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_;
		}

		/// <summary>
		/// Same as the one-argument callback, except description is copied out of the Java string
		/// into a managed string before dispatch.
		/// </summary>
		static void n_AddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e, IntPtr native_description)
		{
			global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? e = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents> (native_e, JniHandleOwnership.DoNotTransfer);
			string? description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			__this.AddEvent (e, description);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='addEvent' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.bam2.entity.enums.ObEvents'] and parameter[2][@type='java.lang.String']]"
		[Register ("addEvent", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;Ljava/lang/String;)V", "GetAddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Handler")]
		public virtual unsafe void AddEvent (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? e, string? description)
		{
			// Created before the try so the finally block always has a reference to delete. JNI
			// local references are limited per native frame, so each call frees its own string
			// instead of leaving it until control returns to Java.
			IntPtr native_description = JNIEnv.NewString (description);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (e);
				// Argument order must follow the signature: ObEvents first, then String.
				__args [1] = new JniArgumentValue (native_description);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addEvent.(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes only the string made here; e's handle belongs to its managed wrapper and
				// is not freed.
				JNIEnv.DeleteLocalRef (native_description);
				global::System.GC.KeepAlive (e);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Z;
#pragma warning restore 0169

		static Delegate GetAddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ZHandler ()
		{
			if (cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Z == null)
				cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_AddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Z);
			return cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Z;
		}

		/// <summary>
		/// blocker arrives as a plain bool, so unlike the object and string parameters it needs no
		/// handle conversion.
		/// </summary>
		static void n_AddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_e, IntPtr native_description, bool blocker)
		{
			global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? e = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents> (native_e, JniHandleOwnership.DoNotTransfer);
			string? description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			__this.AddEvent (e, description, blocker);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='addEvent' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.bam2.entity.enums.ObEvents'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("addEvent", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;Ljava/lang/String;Z)V", "GetAddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ZHandler")]
		public virtual unsafe void AddEvent (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? e, string? description, bool blocker)
		{
			IntPtr native_description = JNIEnv.NewString (description);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (e);
				__args [1] = new JniArgumentValue (native_description);
				// The boolean is passed by value as the JNI Z type, so only the string needs
				// cleanup afterwards.
				__args [2] = new JniArgumentValue (blocker);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addEvent.(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_description);
				global::System.GC.KeepAlive (e);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The three finish overloads share one Java name and differ only in signature. Each has
		/// its own cached delegate and n_ callback, and Java binds each native method to the
		/// handler named for its full signature.
		/// </summary>
		static Delegate? cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_;
#pragma warning restore 0169

		static Delegate GetFinish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_Handler ()
		{
			if (cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ == null)
				cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_);
			return cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_;
		}

		static void n_Finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_component)
		{
			global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// component is converted like the other object parameters, and the caller keeps
			// ownership of native_component.
			global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent? component = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent> (native_component, JniHandleOwnership.DoNotTransfer)!;
			__this.Finish (component);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='finish' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.bam2.entity.enums.ObBamComponent']]"
		[Register ("finish", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObBamComponent;)V", "GetFinish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_Handler")]
		public virtual unsafe void Finish (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent? component)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (component);
				// The ObBamComponent overload is chosen on the Java side by the signature in this
				// key, not by the managed parameter type.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("finish.(Lcom/melnodex/onboarding/bam2/entity/enums/ObBamComponent;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (component);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_;
#pragma warning restore 0169

		static Delegate GetFinish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_Handler ()
		{
			if (cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ == null)
				cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_);
			return cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_;
		}

		static void n_Finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screen)
		{
			global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// screen is resolved the same way; this overload differs from the ObBamComponent one
			// only in its JNI signature.
			global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen? screen = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen> (native_screen, JniHandleOwnership.DoNotTransfer);
			__this.Finish (screen);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='finish' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.bam2.entity.enums.ObScreen']]"
		[Register ("finish", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;)V", "GetFinish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_Handler")]
		public virtual unsafe void Finish (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen? screen)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (screen);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("finish.(Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (screen);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_finish_Ljava_lang_Integer_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetFinish_Ljava_lang_Integer_Ljava_lang_String_Handler ()
		{
			if (cb_finish_Ljava_lang_Integer_Ljava_lang_String_ == null)
				cb_finish_Ljava_lang_Integer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Finish_Ljava_lang_Integer_Ljava_lang_String_);
			return cb_finish_Ljava_lang_Integer_Ljava_lang_String_;
		}

		static void n_Finish_Ljava_lang_Integer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code, IntPtr native_name)
		{
			global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// code is a boxed java.lang.Integer, so it arrives as an object handle and is wrapped
			// like any other reference rather than read as a primitive.
			global::Java.Lang.Integer? code = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_code, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.Finish (code, name);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='finish' and count(parameter)=2 and parameter[1][@type='java.lang.Integer'] and parameter[2][@type='java.lang.String']]"
		[Register ("finish", "(Ljava/lang/Integer;Ljava/lang/String;)V", "GetFinish_Ljava_lang_Integer_Ljava_lang_String_Handler")]
		public virtual unsafe void Finish (global::Java.Lang.Integer? code, string? name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// code is passed as an object reference, so a managed int has to be boxed first,
				// for example new Java.Lang.Integer (3), to call this overload.
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("finish.(Ljava/lang/Integer;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				// KeepAlive covers code because its handle was copied into __args. name needs
				// none, since its Java copy is the native_name local reference deleted just above.
				global::System.GC.KeepAlive (code);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='getInstance' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.melnodex.onboarding.bam2.interactor.BAMDataConexion']]"
		[Register ("getInstance", "(Landroid/content/Context;Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion;)Lcom/melnodex/onboarding/bam2/presenter/BAM2;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2? GetInstance (global::Android.Content.Context? context, global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion? dataConexion)
		{
			// Static, and its Register attribute names no handler, so there is no Java-to-managed
			// callback for it; it only forwards the two arguments to the Java getInstance.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (dataConexion);
				// Invoked on the class through StaticMethods, which hands back the result as a
				// local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion;)Lcom/melnodex/onboarding/bam2/presenter/BAM2;", __args);
				// TransferLocalRef gives that local reference to GetObject, which takes over
				// releasing it, so it must not be deleted here. The result is a BAM2 wrapper for
				// whatever Java object getInstance returned.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
				// The handles of both arguments were copied into __args, so both wrappers stay
				// reachable until the static call returns.
				global::System.GC.KeepAlive (dataConexion);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_initialize_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetInitialize_Ljava_lang_String_Handler ()
		{
			if (cb_initialize_Ljava_lang_String_ == null)
				cb_initialize_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Ljava_lang_String_);
			return cb_initialize_Ljava_lang_String_;
		}

		static void n_Initialize_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_processID)
		{
			global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// processID is copied into a managed string before dispatch to the virtual Initialize.
			string? processID = JNIEnv.GetString (native_processID, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (processID);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("initialize", "(Ljava/lang/String;)V", "GetInitialize_Ljava_lang_String_Handler")]
		public virtual unsafe void Initialize (string? processID)
		{
			// The only argument is a string, so the finally block just deletes its local
			// reference; there is no object argument to keep alive.
			IntPtr native_processID = JNIEnv.NewString (processID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_processID);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initialize.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_processID);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The start overloads repeat the finish pattern with the same three parameter shapes:
		/// ObBamComponent, ObScreen, and Integer plus String.
		/// </summary>
		static Delegate? cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_;
#pragma warning restore 0169

		static Delegate GetStart_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_Handler ()
		{
			if (cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ == null)
				cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_);
			return cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_;
		}

		static void n_Start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_component)
		{
			global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent? component = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent> (native_component, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual Start so that a managed override of this overload runs.
			__this.Start (component);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.bam2.entity.enums.ObBamComponent']]"
		[Register ("start", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObBamComponent;)V", "GetStart_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_Handler")]
		public virtual unsafe void Start (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent? component)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (component);
				// Invoked on this object's Java peer with the single ObBamComponent handle; the
				// KeepAlive below holds component until it returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(Lcom/melnodex/onboarding/bam2/entity/enums/ObBamComponent;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (component);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_;
#pragma warning restore 0169

		static Delegate GetStart_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_Handler ()
		{
			if (cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ == null)
				cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_);
			return cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_;
		}

		static void n_Start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screen)
		{
			global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen? screen = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen> (native_screen, JniHandleOwnership.DoNotTransfer);
			// Resolves screen and calls the ObScreen overload of Start; on the managed side the
			// overload is picked by the static type of screen.
			__this.Start (screen);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.bam2.entity.enums.ObScreen']]"
		[Register ("start", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;)V", "GetStart_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_Handler")]
		public virtual unsafe void Start (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen? screen)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (screen);
				// The signature in this key is what selects the ObScreen overload on the Java
				// side.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (screen);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_start_Ljava_lang_Integer_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetStart_Ljava_lang_Integer_Ljava_lang_String_Handler ()
		{
			if (cb_start_Ljava_lang_Integer_Ljava_lang_String_ == null)
				cb_start_Ljava_lang_Integer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Start_Ljava_lang_Integer_Ljava_lang_String_);
			return cb_start_Ljava_lang_Integer_Ljava_lang_String_;
		}

		/// <summary>
		/// As in the finish callback of the same shape, code comes in as a java.lang.Integer object
		/// and name as a Java string handle.
		/// </summary>
		static void n_Start_Ljava_lang_Integer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code, IntPtr native_name)
		{
			global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? code = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_code, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.Start (code, name);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.presenter']/class[@name='BAM2']/method[@name='start' and count(parameter)=2 and parameter[1][@type='java.lang.Integer'] and parameter[2][@type='java.lang.String']]"
		[Register ("start", "(Ljava/lang/Integer;Ljava/lang/String;)V", "GetStart_Ljava_lang_Integer_Ljava_lang_String_Handler")]
		public virtual unsafe void Start (global::Java.Lang.Integer? code, string? name)
		{
			// Same cleanup rule as the other string-taking methods: the local reference made here
			// is freed in finally, whether or not start throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (native_name);
				// Arguments are in signature order: Integer, then String.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(Ljava/lang/Integer;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				// Only code needs KeepAlive; the string's Java copy is held by native_name and is
				// released just above.
				global::System.GC.KeepAlive (code);
			}
		}
	}
}
