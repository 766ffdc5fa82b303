/*
 * Makes a Java array utility class usable from .NET through JNI: two integer constants, a
 * constructor that creates the Java instance, and two static methods that pass a managed array and
 * a value to Java. Each array call copies the managed array into a new Java array, runs the Java
 * static method, then copies that Java array back, so any writes the Java side makes show up in
 * the caller's array. The shared _members table resolves the Java class and its method IDs from
 * JNI names and signatures, so those strings must match the Java class exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ArrayUtil", DoNotGenerateAcw=true)]
	public class ArrayUtil : global::Java.Lang.Object {
		/// <summary>
		/// These constants are compiled into each caller's code, so changing a value here has no
		/// effect on the Java class that the attribute names.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("INIT_EL_COPYING")]
		public const int InitElCopying = (int) 4;

		[global::Android.Runtime.RegisterAttribute ("MAX_EL_COPYING")]
		public const int MaxElCopying = (int) 8;

		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ArrayUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds this type to its Java class by JNI name; the constructor and both static calls
		/// look up their Java methods through this table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ArrayUtil", typeof (ArrayUtil));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ArrayUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this peer already wraps a Java object, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor, so
			// callbacks made during that constructor can find this object.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The JNI signature ([BB)V takes a Java byte, which is signed, so the value is passed as
		/// sbyte while the array stays byte[].
		/// </summary>
		[global::Android.Runtime.Register ("byteArraySet", "([BB)V", "")]
		public static unsafe void ByteArraySet (byte[] arr, sbyte val)
		{
			IntPtr native_arr = JNIEnv.NewArray (arr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_arr);
				__args [1] = new JniArgumentValue (val);
				_members.StaticMethods.InvokeVoidMethod ("byteArraySet.([BB)V", __args);
			} finally {
				// When arr is null, the copy-back and the reference delete are both skipped.
				if (arr != null) {
					JNIEnv.CopyArray (native_arr, arr);
					JNIEnv.DeleteLocalRef (native_arr);
				}
				// Keeps arr reachable until the Java call and the copy-back have finished.
				GC.KeepAlive (arr);
			}
		}

		[global::Android.Runtime.Register ("intArraySet", "([II)V", "")]
		public static unsafe void IntArraySet (int[] arr, int val)
		{
			IntPtr native_arr = JNIEnv.NewArray (arr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_arr);
				__args [1] = new JniArgumentValue (val);
				_members.StaticMethods.InvokeVoidMethod ("intArraySet.([II)V", __args);
			} finally {
				if (arr != null) {
					JNIEnv.CopyArray (native_arr, arr);
					JNIEnv.DeleteLocalRef (native_arr);
				}
				GC.KeepAlive (arr);
			}
		}

	}
}
