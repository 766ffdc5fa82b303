/*
 * Wraps a Java ICCCurveTypeReverse object as a C# ICCTag subclass with the same shape as the
 * forward curve wrapper. Its int properties map one-to-one onto Java instance fields and are read
 * or written live through JNI. The static conversions and Entry each marshal their argument into a
 * one-slot stack buffer, call the Java method and return the result. Construction passes a
 * signature, a byte array, an offset and a length to the Java constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags
{
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveTypeReverse", DoNotGenerateAcw=true)]
	public class ICCCurveTypeReverse : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTag
	{
		/// <summary>
		/// Every get or set is a JNI round trip on the Java field nEntries; the managed object
		/// stores no copy.
		/// </summary>
		[Register ("nEntries")]
		public int NEntries
		{
			get
			{
				const global::System.String __id = "nEntries.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set
			{
				const global::System.String __id = "nEntries.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[Register ("reserved")]
		public int Reserved
		{
			get
			{
				const global::System.String __id = "reserved.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set
			{
				const global::System.String __id = "reserved.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Hides the inherited ICCTag.Type. The field is resolved from ICCCurveTypeReverse's Java
		/// class, so JNI may find a different field than the base property does.
		/// </summary>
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
		/// Holds the JNI peer data for this Java class and is shared by all members of this
		/// wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveTypeReverse", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveTypeReverse));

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
		/// Used when a Java reference already exists; no Java constructor runs.
		/// </summary>
		protected ICCCurveTypeReverse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(I[BII)V", "")]
		protected unsafe ICCCurveTypeReverse (int signature, byte[] data, int offset, int length) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, which avoids building a second
			// one.
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor receives a fresh Java copy of data, not the managed array
			// itself.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				const string __id = "(I[BII)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (signature);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (length);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Attaching the handle before the Java constructor finishes lets any callback made
				// during construction find this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				if (data != null) {
					// Writes the Java array back into data so changes made by Java are visible to
					// the caller, then deletes the local reference; none of this happens for a
					// null array.
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("CurveGammaToDouble", "(I)D", "")]
		public static unsafe double CurveGammaToDouble (int entry)
		{
			const global::System.String __id = "CurveGammaToDouble.(I)D";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (entry);
			var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
			return __rm;
		}

		[global::Android.Runtime.RegisterAttribute ("CurveToDouble", "(I)D", "")]
		public static unsafe double CurveToDouble (int entry)
		{
			const global::System.String __id = "CurveToDouble.(I)D";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (entry);
			var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Takes an int, matching the Java signature (I)S, and returns the Java short result as is.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("DoubleToCurve", "(I)S", "")]
		public static unsafe short DoubleToCurve (int entry)
		{
			const global::System.String __id = "DoubleToCurve.(I)S";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (entry);
			var __rm = _members.StaticMethods.InvokeInt16Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// The non-virtual call always runs ICCCurveTypeReverse's own entry method.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("entry", "(I)I", "")]
		public unsafe int Entry (int i)
		{
			const global::System.String __id = "entry.(I)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (i);
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
			return __rm;
		}
	}
}
