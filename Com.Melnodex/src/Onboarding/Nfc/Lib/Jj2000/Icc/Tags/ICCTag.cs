/*
 * Wraps the abstract Java ICCTag class, the base of the curve and text description tag wrappers.
 * Five Java instance fields are exposed as live properties: count, data, offset, signature and
 * type. The static CreateInstance asks Java to build a tag from a signature, a byte array, an
 * offset and a count, and returns it wrapped as ICCTag. SignatureString and TypeString turn an int
 * code into a Java string. ICCTagInvoker gives the runtime a concrete class to instantiate over
 * Java tag objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags
{
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTag", DoNotGenerateAcw=true)]
	public abstract class ICCTag : global::Java.Lang.Object
	{
		/// <summary>
		/// Reads and writes the Java field count directly on each access.
		/// </summary>
		[Register ("count")]
		public int Count
		{
			get
			{
				const global::System.String __id = "count.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set
			{
				const global::System.String __id = "count.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[Register ("data")]
		public IList<byte> Data {
			// Fetches the Java byte array in the data field and wraps it as a list; the wrapper
			// takes ownership of the local reference returned by the field read.
			get {
				const string __id = "data.[B";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "data.[B";
				// Converts value into a new local Java array and stores it in the field. The local
				// reference is then deleted, and the field's own reference keeps the array alive.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("offset")]
		public int Offset
		{
			get
			{
				const global::System.String __id = "offset.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set
			{
				const global::System.String __id = "offset.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[Register ("signature")]
		public int Signature
		{
			get
			{
				const global::System.String __id = "signature.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set
			{
				const global::System.String __id = "signature.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[Register ("type")]
		public int Type
		{
			get
			{
				const global::System.String __id = "type.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set
			{
				const global::System.String __id = "type.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Shared JNI lookup data for ICCTag; subclasses keep their own instance for their own Java
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTag", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTag));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets subclasses and the runtime bind to an existing Java tag without calling a Java
		/// constructor.
		/// </summary>
		protected ICCTag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Only reachable from subclasses, since the class is abstract. The arguments go to the
		/// Java constructor in the order signature, data, offset, count.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(I[BII)V", "")]
		protected unsafe ICCTag (int signature, byte[] data, int offset, int count) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already present, the Java object exists and nothing more is built.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				const string __id = "(I[BII)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (signature);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (count);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle must be set before FinishCreateInstance, because the Java constructor
				// may call back into this instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Calls the static Java factory createInstance. data is copied into a Java array for the
		/// call and copied back afterwards.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("createInstance", "(I[BII)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTag;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTag CreateInstance (int signature, byte[] data, int offset, int count)
		{
			const global::System.String __id = "createInstance.(I[BII)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTag;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (signature);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (count);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned reference as ICCTag; the runtime chooses the managed wrapper
				// type for the Java object and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTag> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					// Changes Java made to the array are copied back to the caller's bytes before
					// the local reference is released; with null data nothing is copied or
					// released.
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Forwards signature to Java and converts the returned Java string to a C# string,
		/// releasing the local reference.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("signatureString", "(I)Ljava/lang/String;", "")]
		public static unsafe string SignatureString (int signature)
		{
			const global::System.String __id = "signatureString.(I)Ljava/lang/String;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (signature);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Works like SignatureString, but calls the Java typeString method with a type code.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("typeString", "(I)Ljava/lang/String;", "")]
		public static unsafe string TypeString (int type)
		{
			const global::System.String __id = "typeString.(I)Ljava/lang/String;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (type);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// ICCTag is abstract and cannot be created directly, so this concrete subclass is what gets
	/// instantiated over an existing Java ICCTag handle when a wrapper is needed.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTag", DoNotGenerateAcw=true)]
	internal class ICCTagInvoker : ICCTag {

		/// <summary>
		/// The only constructor binds to an existing handle, so no Java object is ever created
		/// through this class.
		/// </summary>
		public ICCTagInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Registered against the same Java class as ICCTag but with ICCTagInvoker as the managed
		/// peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTag", typeof (ICCTagInvoker));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
