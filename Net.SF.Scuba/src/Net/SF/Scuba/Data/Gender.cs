/*
 * Makes the Java enum net/sf/scuba/data/Gender usable from C#. Its four constants are read from
 * Java static fields each time a property is used, and GetInstance, ValueOf and Values call Java
 * static methods, wrapping the returned references. Java calls into a C# override of ToInt go
 * through GetToIntHandler and n_ToInt. GenderInvoker is the concrete type that wraps Java enum
 * values and forwards ToInt back to Java. There is no public constructor, so Gender values come
 * only from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Net.SF.Scuba.Data
{
	/// <summary>
	/// DoNotGenerateAcw=true records that the Java enum already exists, so no Java wrapper class is
	/// produced for it.
	/// </summary>
	[global::Android.Runtime.Register("net/sf/scuba/data/Gender", DoNotGenerateAcw=true)]
	public abstract class Gender : global::Java.Lang.Enum
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Gender']/method[@name='toInt' and count(parameter)=0]"
		[Register ("toInt", "()I", "GetToIntHandler")]
		public abstract int ToInt ();

		/// <summary>
		/// Each read fetches the Java static field FEMALE again through JNI, with no caching on the
		/// C# side.
		/// </summary>
		[Register ("FEMALE")]
		public static global::Net.SF.Scuba.Data.Gender Female {
			get {
				// The id is the Java field name followed by its JNI type signature, which the
				// table uses to find the static field.
				const string __id = "FEMALE.Lnet/sf/scuba/data/Gender;";
		
				// GetObjectValue returns a local reference to the enum constant held in the static
				// field.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands that local reference to the wrapper, which releases it.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Gender> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// This reads the Java static field MALE on each access, as Female does.
		/// </summary>
		[Register ("MALE")]
		public static global::Net.SF.Scuba.Data.Gender Male {
			get {
				const string __id = "MALE.Lnet/sf/scuba/data/Gender;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Gender> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// This reads the Java static field UNKNOWN on each access.
		/// </summary>
		[Register ("UNKNOWN")]
		public static global::Net.SF.Scuba.Data.Gender Unknown {
			get {
				const string __id = "UNKNOWN.Lnet/sf/scuba/data/Gender;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Gender> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// This reads the Java static field UNSPECIFIED on each access.
		/// </summary>
		[Register ("UNSPECIFIED")]
		public static global::Net.SF.Scuba.Data.Gender Unspecified {
			get {
				const string __id = "UNSPECIFIED.Lnet/sf/scuba/data/Gender;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Gender> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// This is the JNI class handle for Gender. It hides the base enum's class_ref, so that
		/// Gender.class_ref refers to this enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class invocation helpers use this table, so every call on a Gender resolves against
		/// net/sf/scuba/data/Gender.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the Java class that marks the Gender binding layer for the runtime's dispatch
		/// checks.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Dispatch helpers compare an object's runtime type with this type to pick between virtual
		/// and non-virtual Java calls.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wraps an existing Java enum value. GenderInvoker uses it, because Java enum
		/// constants are never created from C#.
		/// </summary>
		protected Gender (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This calls Java getInstance(int) to map a numeric code to a Gender value.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Gender']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getInstance", "(I)Lnet/sf/scuba/data/Gender;", "")]
		public static unsafe global::Net.SF.Scuba.Data.Gender GetInstance (int code)
		{
			const string __id = "getInstance.(I)Lnet/sf/scuba/data/Gender;";
			// A one-slot argument block on the stack carries the int code to the static call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (code);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The returned local reference is handed to the wrapper with TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Gender> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// This delegate is cached for the toInt connector and stays null until Java first asks for
		/// it.
		/// </summary>
		static Delegate? cb_toInt;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on first use without a lock. A race may build two delegates, but
		/// both wrap n_ToInt.
		/// </summary>
		static Delegate GetToIntHandler ()
		{
			if (cb_toInt == null)
				cb_toInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ToInt);
			return cb_toInt;
		}

		/// <summary>
		/// Java enters here to run a C# ToInt. The receiver is resolved with DoNotTransfer because
		/// the JNI caller owns that reference.
		/// </summary>
		static int n_ToInt (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Data.Gender __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Data.Gender> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ToInt ();
		}
#pragma warning restore 0169

		/// <summary>
		/// This calls the Java enum's static valueOf(String) to look up a constant by its name.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Gender']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lnet/sf/scuba/data/Gender;", "")]
		public static unsafe global::Net.SF.Scuba.Data.Gender ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lnet/sf/scuba/data/Gender;";
			// The C# name is turned into a Java string whose local reference must be freed in the
			// finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Gender> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The string reference is deleted even when valueOf throws, so a failed lookup
				// does not leave a local reference behind.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// This calls Java values() and returns the constants as a Gender[].
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Gender']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lnet/sf/scuba/data/Gender;", "")]
		public static unsafe global::Net.SF.Scuba.Data.Gender[] Values ()
		{
			const string __id = "values.()[Lnet/sf/scuba/data/Gender;";
		
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray takes ownership of the returned array reference and wraps each element as a
			// Gender.
			return (global::Net.SF.Scuba.Data.Gender[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.SF.Scuba.Data.Gender));
		}

		/// <summary>
		/// This table is shared by all Gender members. It caches the Java field and method lookups
		/// under their id strings.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2064:Reflection usage is incompatible with trimming for generic parameters of arguments passed into the called method. If the generic argument is annotated with 'DynamicallyAccessedMembersAttribute', the M:Java.Interop.JniPeerMembers.XAPeerMembers.ManagedPeerType property is not compatible. When ManagedPeerType's PublicParameterlessConstructor param is set to Constructible, it cannot guarantee that the ctor isn't linker trimmed. Provide the correct constraint to XAPeerMembers constructor's ManagedPeerType param.", Justification = "DTFP passes in a definite type to which is Constructible")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/data/Gender", typeof (global::Net.SF.Scuba.Data.Gender));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Gender']"
	[global::Android.Runtime.Register ("net/sf/scuba/data/Gender", DoNotGenerateAcw=true)]
	internal class GenderInvoker : global::Net.SF.Scuba.Data.Gender {
		/// <summary>
		/// GenderInvoker has its own table for the same Java class, bound to typeof(GenderInvoker).
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// With ThresholdType equal to GenderInvoker, calls made through the invoker use ordinary
		/// virtual Java dispatch.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// This is the public constructor the runtime uses to wrap Java Gender handles, since
		/// Gender itself is abstract.
		/// </summary>
		public GenderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// This forwards ToInt to Java toInt() on the wrapped enum value.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Gender']/method[@name='toInt' and count(parameter)=0]"
		[Register ("toInt", "()I", "GetToIntHandler")]
		public override unsafe int ToInt ()
		{
			const string __id = "toInt.()I";
		
			// Because the Java method is abstract, the call dispatches virtually on the Java
			// object, and the int result is returned unchanged.
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// This is the invoker's member table, kept separate from the one in Gender.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2064:Reflection usage is incompatible with trimming for generic parameters of arguments passed into the called method. If the generic argument is annotated with 'DynamicallyAccessedMembersAttribute', the M:Java.Interop.JniPeerMembers.XAPeerMembers.ManagedPeerType property is not compatible. When ManagedPeerType's PublicParameterlessConstructor param is set to Constructible, it cannot guarantee that the ctor isn't linker trimmed. Provide the correct constraint to XAPeerMembers constructor's ManagedPeerType param.", Justification = "DTFP passes in a definite type to which is Constructible")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/data/Gender", typeof (GenderInvoker));

	}
}
