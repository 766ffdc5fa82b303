/*
 * Defines five progression order codes as compile-time ints, and lets a Java object of the
 * matching Java type be wrapped as IProgressionType. The invoker checks the handle's Java type
 * before the base wrapper binds it. It keeps a global reference to the object's class for the
 * wrapper's lifetime and releases it on Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/interface[@name='ProgressionType']"
	[Obsolete ("Use the 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IProgressionType' type. This class will be removed in a future release.", false)]
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/ProgressionType" +
		"", DoNotGenerateAcw=true)]
	public abstract class ProgressionType : global::Java.Lang.Object {
		/// <summary>
		/// The five codes run from 0 to 4 with no gaps or repeats, so any int outside 0..4 matches
		/// none of them. They are compared with equality, not used as bit flags, since 0 has no bit
		/// to test. As consts, their values are copied into callers at compile time.
		/// </summary>
		[Register ("COMP_POS_RES_LY_PROG")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IProgressionType.CompPosResLyProg'. This class will be removed in a future release.")]
		public const int CompPosResLyProg = 4;
		[Register ("LY_RES_COMP_POS_PROG")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IProgressionType.LyResCompPosProg'. This class will be removed in a future release.")]
		public const int LyResCompPosProg = 0;
		[Register ("POS_COMP_RES_LY_PROG")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IProgressionType.PosCompResLyProg'. This class will be removed in a future release.")]
		public const int PosCompResLyProg = 3;
		[Register ("RES_LY_COMP_POS_PROG")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IProgressionType.ResLyCompPosProg'. This class will be removed in a future release.")]
		public const int ResLyCompPosProg = 1;
		[Register ("RES_POS_COMP_LY_PROG")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IProgressionType.ResPosCompLyProg'. This class will be removed in a future release.")]
		public const int ResPosCompLyProg = 2;

		/// <summary>
		/// An internal constructor on an abstract class means no instance can exist and no type
		/// outside this assembly can derive from it.
		/// </summary>
		internal ProgressionType ()
		{
		}
	}
	
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/ProgressionType", DoNotGenerateAcw=true)]
	internal class IProgressionTypeInvoker : global::Java.Lang.Object, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IProgressionType {
		/// <summary>
		/// Per-instance global reference to the wrapped object's class. It is set in the
		/// constructor and freed and zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IProgressionType? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IProgressionType> (handle, transfer);
		}
		
		/// <summary>
		/// Validate is called in the base constructor's argument list. A handle whose Java object
		/// is not of this type therefore throws InvalidCastException before the wrapper binds it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.ProgressionType"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a repeated Dispose skips the delete instead of
			// freeing the reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IProgressionTypeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one, which outlives the current
			// JNI frame, and then deleted right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Shared by the static class handle and the peer-type property, and initialised before any
		/// static member runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/ProgressionType", typeof (IProgressionTypeInvoker));
	}
}
