/*
 * Wraps a Java object as a .NET peer with three properties: an integer SourceID and two strings,
 * SourceName and SpanID. Each property is read or written by calling the matching Java getter or
 * setter through JNI. Every Java call goes through the single static _members table, which
 * resolves the Java class and finds methods by name and signature. Calls also run the other way.
 * For each accessor, a lazily built delegate lets Java call an n_ method, which finds the managed
 * peer and uses the same property, so a managed subclass can override the Java accessors. Each
 * constructor creates a new Java instance, one of them from a BAMComponentDB, unless a handle is
 * already attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Bam2.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponent']"
	[global::Android.Runtime.Register("com/melnodex/onboarding/bam2/entity/BAMComponent", DoNotGenerateAcw = true)]
	public class BAMComponent : global::Java.Lang.Object
	{

		/// <summary>
		/// Raw JNI class reference for this type, read from _members so internal code can pass it
		/// to JNI calls without looking the class up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this type's own member table, so inherited helpers
		/// resolve methods against this Java class and not a parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that this binding stands for; it comes from the same _members table as
		/// every method lookup, so the two cannot disagree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with that Java class in _members, which is typeof(BAMComponent) as
		/// passed at its creation.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating an object. The transfer
		/// argument says whether this wrapper takes over that reference or leaves it with the
		/// caller.
		/// </summary>
		protected BAMComponent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared per-class lookup table holding the Java class name and the managed type.
		/// Accessors and constructors find methods in it by "name.signature" keys such as
		/// "getSourceID.()I".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/entity/BAMComponent", typeof (BAMComponent));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponent']/constructor[@name='BAMComponent' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BAMComponent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object exists first and this constructor runs
			// only to build its managed peer; returning here avoids making a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() rather than typeof(BAMComponent) lets a managed subclass get an
				// instance of its own Java class. SetHandle attaches the object before
				// FinishCreateInstance completes the "()V" constructor, so the object is bound to
				// this wrapper by then. TransferLocalRef makes the wrapper the owner of the local
				// reference.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponent']/constructor[@name='BAMComponent' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.bam2.entity.BAMComponentDB']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/bam2/entity/BAMComponentDB;)V", "")]
		public unsafe BAMComponent (global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB? componentDB) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One-slot argument array on the stack. A null componentDB is passed as a zero
				// handle, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (componentDB == null ? IntPtr.Zero : componentDB.Handle);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/bam2/entity/BAMComponentDB;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/bam2/entity/BAMComponentDB;)V", this, __args);
			} finally {
				// Keeps the componentDB wrapper reachable until the Java constructor returns, so
				// its handle is not released while the call is still using it.
				global::System.GC.KeepAlive (componentDB);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-.NET calls of getSourceID, held in a static field so it is
		/// built once and then reused.
		/// </summary>
		static Delegate cb_getSourceID;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the SourceID getter. The runtime calls it when
		/// binding Java's getSourceID to managed code, and the delegate is created only on the
		/// first call.
		/// </summary>
		static Delegate GetGetSourceIDHandler ()
		{
			if (cb_getSourceID == null)
				cb_getSourceID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSourceID);
			return cb_getSourceID;
		}

		/// <summary>
		/// Java calls this: it finds the managed peer for native__this with DoNotTransfer, because
		/// Java keeps ownership of that reference. It then returns SourceID, which reaches a
		/// managed override if there is one.
		/// </summary>
		static int n_GetSourceID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SourceID;
		}
#pragma warning restore 0169

		static Delegate cb_setSourceID_I;
#pragma warning disable 0169
		static Delegate GetSetSourceID_IHandler ()
		{
			if (cb_setSourceID_I == null)
				cb_setSourceID_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSourceID_I);
			return cb_setSourceID_I;
		}

		/// <summary>
		/// Reverse path of the setter: the int arrives from Java as is and is assigned to SourceID
		/// on the peer.
		/// </summary>
		static void n_SetSourceID_I (IntPtr jnienv, IntPtr native__this, int sourceID)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SourceID = sourceID;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponent']/method[@name='getSourceID' and count(parameter)=0]"
		public virtual unsafe int SourceID {
			[Register ("getSourceID", "()I", "GetGetSourceIDHandler")]
			get {
				// Virtual invocation means a Java subclass's override of getSourceID is the code
				// that runs.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getSourceID.()I", this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "'set_' prefix? That's not a property setter...")]
			[Register ("setSourceID", "(I)V", "GetSetSourceID_IHandler")]
			set {
				// The value travels in a one-element argument array allocated on the stack, valid
				// only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSourceID.(I)V", this, __args);
			}
		}

		static Delegate cb_getSourceName;
#pragma warning disable 0169
		static Delegate GetGetSourceNameHandler ()
		{
			if (cb_getSourceName == null)
				cb_getSourceName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSourceName);
			return cb_getSourceName;
		}

		[return: global::System.Runtime.InteropServices.MarshalAs (global::System.Runtime.InteropServices.UnmanagedType.SysInt)]
		static IntPtr n_GetSourceName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString turns SourceName into a new Java string, and that local reference is
			// handed back to the Java caller.
			return JNIEnv.NewString (__this.SourceName);
		}
#pragma warning restore 0169

		static Delegate cb_setSourceName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSourceName_Ljava_lang_String_Handler ()
		{
			if (cb_setSourceName_Ljava_lang_String_ == null)
				cb_setSourceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSourceName_Ljava_lang_String_);
			return cb_setSourceName_Ljava_lang_String_;
		}

		static void n_SetSourceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceName)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming string reference belongs to the Java caller, so it is read with
			// DoNotTransfer and not deleted here.
			string sourceName = JNIEnv.GetString (native_sourceName, JniHandleOwnership.DoNotTransfer)!;
			__this.SourceName = sourceName;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponent']/method[@name='getSourceName' and count(parameter)=0]"
		public virtual unsafe string? SourceName {
			[Register ("getSourceName", "()Ljava/lang/String;", "GetGetSourceNameHandler")]
			get {
				// TransferLocalRef lets GetString release the local reference returned by
				// getSourceName once it has been copied to a .NET string. A null Java string comes
				// back as null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSourceName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "'set_' prefix? That's not a property setter...")]
			[Register ("setSourceName", "(Ljava/lang/String;)V", "GetSetSourceName_Ljava_lang_String_Handler")]
			set {
				// NewString creates a local Java reference needed only for this call. The finally
				// block deletes it even if the Java setter throws, so local references do not
				// accumulate.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSourceName.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// SpanID follows the SourceName pattern: NewString when a string goes to Java, and
		/// GetString when one comes back.
		/// </summary>
		static Delegate cb_getSpanID;
#pragma warning disable 0169
		static Delegate GetGetSpanIDHandler ()
		{
			if (cb_getSpanID == null)
				cb_getSpanID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSpanID);
			return cb_getSpanID;
		}

		[return: global::System.Runtime.InteropServices.MarshalAs (global::System.Runtime.InteropServices.UnmanagedType.SysInt)]
		static IntPtr n_GetSpanID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SpanID);
		}
#pragma warning restore 0169

		static Delegate cb_setSpanID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSpanID_Ljava_lang_String_Handler ()
		{
			if (cb_setSpanID_Ljava_lang_String_ == null)
				cb_setSpanID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSpanID_Ljava_lang_String_);
			return cb_setSpanID_Ljava_lang_String_;
		}

		static void n_SetSpanID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_spanID)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Read with DoNotTransfer because the Java caller still owns native_spanID.
			string spanID = JNIEnv.GetString (native_spanID, JniHandleOwnership.DoNotTransfer)!;
			__this.SpanID = spanID;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponent']/method[@name='getSpanID' and count(parameter)=0]"
		public virtual unsafe string? SpanID {
			[Register ("getSpanID", "()Ljava/lang/String;", "GetGetSpanIDHandler")]
			get {
				// The local reference from getSpanID is consumed by GetString, so nothing needs
				// deleting afterwards.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSpanID.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "'set_' prefix? That's not a property setter...")]
			[Register ("setSpanID", "(Ljava/lang/String;)V", "GetSetSpanID_Ljava_lang_String_Handler")]
			set {
				// Deleted in the finally block below once setSpanID has returned or thrown.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSpanID.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
