/*
 * Exposes a Java DataConexion object to C# only as an opaque wrapper. The class is sealed and adds
 * no members beyond Java.Lang.Object. Wrappers can be built only inside this assembly, around an
 * existing Java reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library.Entities {

	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/entities/DataConexion", DoNotGenerateAcw=true)]
	public sealed partial class DataConexion : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class from its JNI name once, for all wrappers of this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/entities/DataConexion", typeof (DataConexion));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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

		/// <summary>
		/// Internal, so outside code never creates these. A wrapper is made around an existing Java
		/// object, and transfer says whether the reference is taken over.
		/// </summary>
		internal DataConexion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
