/*
 * Wraps a Java ICCTextDescriptionType as an ICCTag subclass. It exposes the Java fields ascii,
 * reserved, size and type as properties that read and write the Java object on each access. The
 * ascii bytes come back as a list wrapping the Java array. The protected constructor passes a
 * signature, a byte array, an offset and a length to the Java constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags
{
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTextDescriptionType", DoNotGenerateAcw=true)]
	public class ICCTextDescriptionType : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTag
	{
		/// <summary>
		/// Reads the Java byte array in the field ascii and wraps it. The wrapper takes ownership
		/// of the local reference from the field read.
		/// </summary>
		[Register ("ascii")]
		public IList<byte> Ascii {
			get {
				const string __id = "ascii.[B";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ascii.[B";
				// The new bytes are copied into a fresh Java array, which is stored in the field.
				// The temporary local reference is then freed, and the field keeps the array
				// alive.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("reserved")]
		public int Reserved
		{
			get {
				const global::System.String __id = "reserved.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const global::System.String __id = "reserved.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Reads and writes the Java field size live.
		/// </summary>
		[Register ("size")]
		public int Size
		{
			get {
				const global::System.String __id = "size.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const global::System.String __id = "size.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Hides ICCTag.Type. The lookup uses this class's Java type, so reading through an ICCTag
		/// variable and through this type may resolve different fields.
		/// </summary>
		[Register ("type")]
		public int Type
		{
			get {
				const global::System.String __id = "type.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const global::System.String __id = "type.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTextDescriptionType", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTextDescriptionType));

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
		/// Binds to an existing Java object without running a Java constructor.
		/// </summary>
		protected ICCTextDescriptionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(I[BII)V", "")]
		protected unsafe ICCTextDescriptionType (int signature, byte[] data, int offset, int length) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound, so only one is ever created per
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				const string __id = "(I[BII)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (signature);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (length);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is set between the start and finish of creation, so the Java
				// constructor can call back into this instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				if (data != null) {
					// Copies the Java array back into data and deletes the local reference; a null
					// data array skips both steps.
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}
	}
}
