/*
 * Wraps a Java ICCCurveType object as a C# ICCTag subclass. Each property reads or writes a Java
 * int field through JNI on every access, and nothing is cached on the managed side. The static
 * conversion methods and Entry forward their argument to the Java method of the same name and
 * return its result. The protected constructor builds the Java object from a signature, a byte
 * array, an offset and a length.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags
{
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType", DoNotGenerateAcw=true)]
	public class ICCCurveType : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTag
	{
		/// <summary>
		/// Both accessors look the field up through _members by its Java name and the JNI type code
		/// I, so a change made by Java code shows at the next read.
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
		/// Declared here as well, this hides ICCTag.Type. Its lookup runs through this class's
		/// _members, so JNI resolves the type field starting from ICCCurveType.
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
		/// Caches the JNI class and member IDs for this Java class; every field access and method
		/// call below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCCurveType));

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
		/// Binds this wrapper to an existing Java object; transfer decides whether the wrapper
		/// takes over the given reference.
		/// </summary>
		protected ICCCurveType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(I[BII)V", "")]
		protected unsafe ICCCurveType (int signature, byte[] data, int offset, int length) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this peer, so construction
			// stops instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java array, which becomes the second constructor
			// argument.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				const string __id = "(I[BII)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (signature);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (length);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// a callback from that constructor can reach this managed instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				if (data != null) {
					// Copies any bytes the Java constructor changed back into the caller's array,
					// then frees the temporary local reference; a null array skips both steps.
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
		/// Passes the double to Java and returns the short it produces unchanged.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("DoubleToCurve", "(D)S", "")]
		public static unsafe short DoubleToCurve (double entry)
		{
			const global::System.String __id = "DoubleToCurve.(D)S";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (entry);
			var __rm = _members.StaticMethods.InvokeInt16Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Calls entry non-virtually, so the ICCCurveType implementation runs even if a Java
		/// subclass overrides it; i goes across unchanged.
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
