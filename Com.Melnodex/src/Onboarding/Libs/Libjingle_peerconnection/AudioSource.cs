/*
 * Binds a Java audio source class so managed code can create it from a native source value passed
 * as a 64-bit integer. All lookups for the Java class and its constructor go through one static
 * peer-members table. The public constructor builds the Java object through JNI and ties it to
 * this managed instance. The protected constructor only wraps an existing reference.
 */
using System;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection
{
	/// <summary>
	/// Java wrapper for a C++ AudioSourceInterface.
	/// </summary>
	[global::Android.Runtime.Register("com/melnodex/onboarding/libs/libjingle_peerconnection/AudioSource", DoNotGenerateAcw = true)]
	public class AudioSource : MediaSource
	{
		#region A T T R I B U T E S

		/// <summary>
		/// Static peer-members table keyed by the Java class name. The class handle, the threshold
		/// values and constructor invocation all resolve through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/melnodex/onboarding/libs/libjingle_peerconnection/AudioSource", typeof(AudioSource));

		internal static global::System.IntPtr class_ref
		{
			// Returns the JNI handle of the Java class itself, not of any instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass
		{
			// The threshold class and type both come from the same peer-members table, so they
			// point at this class's own Java and managed types.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		#endregion

		#region C O N S T R U C T O R S

		/// <summary>
		/// It is responsible for starting the Java handle infrastructure. The methods inherited from the object are made available to the class
		/// </summary>
		/// <param name="javaReference">Refers to a reference already created in the constructors (ctor) of Java</param>
		/// <param name="transfer">Reference handle transfer parameter</param>
		protected AudioSource(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <param name="nativeSource">native source</param>
		[global::Android.Runtime.Register(".ctor", "(J)V", "")]
		public unsafe AudioSource(long nativeSource) : base(
			global::System.IntPtr.Zero, 
			global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns without creating a second Java object when a handle is already attached.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// One stack slot, matching the single long parameter in the "(J)V" descriptor.
			Java.Interop.JniArgumentValue* __j__ = stackalloc Java.Interop.JniArgumentValue[1];
			__j__[0] = new Java.Interop.JniArgumentValue(nativeSource);
			// The descriptor string must match the Java constructor exactly or the lookup fails.
			// The handle is set between the start and finish calls, so the managed object is bound
			// to the new Java object before construction completes.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(J)V", GetType(), __j__);
			SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("(J)V", this, __j__);
		}
		#endregion
	}
}
