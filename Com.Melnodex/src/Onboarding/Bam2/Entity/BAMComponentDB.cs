/*
 * Wraps a Java object as a .NET peer with five properties. Three of them match BAMComponent's
 * accessors: SourceID, SourceName and SpanID. The other two are an integer DatabaseID and a
 * nullable boxed Java Long, CreationDate. Each property forwards to the Java getter or setter
 * through the static _members table. For every accessor, a lazily created delegate and an n_
 * callback carry calls from Java back to the managed property, so managed subclasses can override
 * them. Only a parameterless constructor creates new instances. BAMComponent has a constructor
 * that takes one of these objects as its argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Bam2.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponentDB']"
	[global::Android.Runtime.Register("com/melnodex/onboarding/bam2/entity/BAMComponentDB", DoNotGenerateAcw = true)]
	public class BAMComponentDB : global::Java.Lang.Object
	{

		/// <summary>
		/// JNI class handle for this type, read through _members like every other lookup in the
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's member table, so members inherited from Java.Lang.Object look
		/// methods up on this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class this binding maps to, taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with _members, here typeof(BAMComponentDB).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Builds a wrapper around a Java reference that already exists; transfer decides whether
		/// the wrapper takes ownership of it.
		/// </summary>
		protected BAMComponentDB (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-class table resolving the Java class by name. It caches the method IDs used below
		/// under "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/entity/BAMComponentDB", typeof (BAMComponentDB));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponentDB']/constructor[@name='BAMComponentDB' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BAMComponentDB () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when the Java object was created first and only its managed
			// peer is being built; no new Java object is created then.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() makes a managed subclass get its own Java class. The handle is
				// attached before FinishCreateInstance so the new object is bound to this wrapper
				// when construction completes.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Static cache for the getCreationDate callback delegate, filled on first use by the
		/// handler below.
		/// </summary>
		static Delegate cb_getCreationDate;
#pragma warning disable 0169
		/// <summary>
		/// Listed in the Register attribute on the CreationDate getter, so the runtime can route
		/// Java calls of getCreationDate to n_GetCreationDate.
		/// </summary>
		static Delegate GetGetCreationDateHandler ()
		{
			if (cb_getCreationDate == null)
				cb_getCreationDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreationDate);
			return cb_getCreationDate;
		}

		[return: global::System.Runtime.InteropServices.MarshalAs (global::System.Runtime.InteropServices.UnmanagedType.SysInt)]
		static IntPtr n_GetCreationDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a fresh local reference to the managed Long's Java object
			// for the Java caller to receive.
			return JNIEnv.ToLocalJniHandle (__this.CreationDate);
		}
#pragma warning restore 0169

		static Delegate cb_setCreationDate_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetCreationDate_Ljava_lang_Long_Handler ()
		{
			if (cb_setCreationDate_Ljava_lang_Long_ == null)
				cb_setCreationDate_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCreationDate_Ljava_lang_Long_);
			return cb_setCreationDate_Ljava_lang_Long_;
		}

		/// <summary>
		/// Java hands in a java.lang.Long reference that it still owns, so it is wrapped with
		/// DoNotTransfer.
		/// </summary>
		static void n_SetCreationDate_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_creationDate)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject may return null here, which is why creationDate is nullable; CreationDate
			// then receives null.
			global::Java.Lang.Long? creationDate = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_creationDate, JniHandleOwnership.DoNotTransfer);
			__this.CreationDate = creationDate;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponentDB']/method[@name='getCreationDate' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Long? CreationDate {
			// CreationDate is a boxed Java Long rather than a .NET long, so "no value" can be
			// represented as null.
			[Register ("getCreationDate", "()Ljava/lang/Long;", "GetGetCreationDateHandler")]
			get {
				// TransferLocalRef gives the returned local reference to the new wrapper, which
				// takes ownership of it. A null result from Java yields a null CreationDate.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCreationDate.()Ljava/lang/Long;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "'set_' prefix? That's not a property setter...")]
			[Register ("setCreationDate", "(Ljava/lang/Long;)V", "GetSetCreationDate_Ljava_lang_Long_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a zero handle so Java receives null. Otherwise the
					// Long is cast to Java.Lang.Object to reach its JNI handle.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCreationDate.(Ljava/lang/Long;)V", this, __args);
				} finally {
					// Keeps the Long wrapper alive until setCreationDate returns, so its handle
					// stays valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java-side calls of getDatabaseID, created once and reused.
		/// </summary>
		static Delegate cb_getDatabaseID;
#pragma warning disable 0169
		static Delegate GetGetDatabaseIDHandler ()
		{
			if (cb_getDatabaseID == null)
				cb_getDatabaseID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDatabaseID);
			return cb_getDatabaseID;
		}

		/// <summary>
		/// Finds the managed peer without taking over Java's reference and returns its DatabaseID,
		/// including any managed override.
		/// </summary>
		static int n_GetDatabaseID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DatabaseID;
		}
#pragma warning restore 0169

		static Delegate cb_setDatabaseID_I;
#pragma warning disable 0169
		static Delegate GetSetDatabaseID_IHandler ()
		{
			if (cb_setDatabaseID_I == null)
				cb_setDatabaseID_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDatabaseID_I);
			return cb_setDatabaseID_I;
		}

		/// <summary>
		/// Assigns the int from Java to DatabaseID on the peer; a managed override of the setter
		/// runs if present.
		/// </summary>
		static void n_SetDatabaseID_I (IntPtr jnienv, IntPtr native__this, int databaseID)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DatabaseID = databaseID;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponentDB']/method[@name='getDatabaseID' and count(parameter)=0]"
		public virtual unsafe int DatabaseID {
			[Register ("getDatabaseID", "()I", "GetGetDatabaseIDHandler")]
			get {
				// Virtual JNI call, so a Java subclass's getDatabaseID is honoured. The int result
				// needs no conversion.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getDatabaseID.()I", this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "'set_' prefix? That's not a property setter...")]
			[Register ("setDatabaseID", "(I)V", "GetSetDatabaseID_IHandler")]
			set {
				// Single int argument placed in a stack-allocated slot that lasts only for this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDatabaseID.(I)V", this, __args);
			}
		}

		/// <summary>
		/// SourceID here follows the same callback path as DatabaseID: a cached delegate, then
		/// n_GetSourceID, then the property.
		/// </summary>
		static Delegate cb_getSourceID;
#pragma warning disable 0169
		static Delegate GetGetSourceIDHandler ()
		{
			if (cb_getSourceID == null)
				cb_getSourceID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSourceID);
			return cb_getSourceID;
		}

		static int n_GetSourceID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the peer's SourceID to Java; virtual dispatch on the property reaches
			// managed overrides.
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

		static void n_SetSourceID_I (IntPtr jnienv, IntPtr native__this, int sourceID)
		{
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Stores the Java-supplied value through the property, not a field, so overrides see
			// it.
			__this.SourceID = sourceID;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponentDB']/method[@name='getSourceID' and count(parameter)=0]"
		public virtual unsafe int SourceID {
			[Register ("getSourceID", "()I", "GetGetSourceIDHandler")]
			get {
				// Calls Java's getSourceID on this object by name and signature through _members.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getSourceID.()I", this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "'set_' prefix? That's not a property setter...")]
			[Register ("setSourceID", "(I)V", "GetSetSourceID_IHandler")]
			set {
				// The int is copied into a one-slot stack array as the sole JNI argument.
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
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java caller receives the new local string reference created from SourceName.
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
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference stays owned by Java, hence DoNotTransfer; the text is copied
			// into a .NET string.
			string sourceName = JNIEnv.GetString (native_sourceName, JniHandleOwnership.DoNotTransfer)!;
			__this.SourceName = sourceName;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponentDB']/method[@name='getSourceName' and count(parameter)=0]"
		public virtual unsafe string? SourceName {
			[Register ("getSourceName", "()Ljava/lang/String;", "GetGetSourceNameHandler")]
			get {
				// The local reference from getSourceName is released by GetString after copying; a
				// null Java string gives null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSourceName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "'set_' prefix? That's not a property setter...")]
			[Register ("setSourceName", "(Ljava/lang/String;)V", "GetSetSourceName_Ljava_lang_String_Handler")]
			set {
				// Local string reference for the call argument, freed in the finally block whether
				// or not the Java call throws.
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
		/// SpanID uses the same string marshalling as SourceName in both directions.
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
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts SpanID to a new Java string reference returned to the caller.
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
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponentDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java keeps ownership of native_spanID, so it is read without transfer.
			string spanID = JNIEnv.GetString (native_spanID, JniHandleOwnership.DoNotTransfer)!;
			__this.SpanID = spanID;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity']/class[@name='BAMComponentDB']/method[@name='getSpanID' and count(parameter)=0]"
		public virtual unsafe string? SpanID {
			[Register ("getSpanID", "()Ljava/lang/String;", "GetGetSpanIDHandler")]
			get {
				// GetString takes over and frees the returned local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSpanID.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "'set_' prefix? That's not a property setter...")]
			[Register ("setSpanID", "(Ljava/lang/String;)V", "GetSetSpanID_Ljava_lang_String_Handler")]
			set {
				// The local reference made here is only needed until setSpanID returns, after
				// which the finally block deletes it.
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
