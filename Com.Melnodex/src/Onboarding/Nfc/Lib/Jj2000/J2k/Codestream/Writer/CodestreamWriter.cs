/*
 * Declares the managed side of the Java CodestreamWriter abstract class: read-only length and
 * capacity properties, plus calls that write packet heads and bodies, commit a HeaderEncoder's
 * header and close. Every member is abstract, so a concrete subclass supplies the behaviour. Only
 * Java method names and JNI signatures are recorded here.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter", DoNotGenerateAcw=true)]
	public abstract partial class CodestreamWriter : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter", typeof (CodestreamWriter));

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

		protected CodestreamWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The Register attribute sits on the getter because the Java side exposes a getLength
		/// method, not a field.
		/// </summary>
		public abstract int Length {
			[Register ("getLength", "()I", "")] get;
		}

		public abstract int MaxAvailableBytes {
			[Register ("getMaxAvailableBytes", "()I", "")] get;
		}

		public abstract int OffLastROIPkt {
			[Register ("getOffLastROIPkt", "()I", "")] get;
		}

		[Register ("close", "()V", "")]
		public abstract void Close ();

		/// <summary>
		/// Takes a HeaderEncoder, the peer wrapper declared in this namespace, and returns nothing,
		/// per its (…)V signature.
		/// </summary>
		[Register ("commitBitstreamHeader", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/HeaderEncoder;)V", "")]
		public abstract void CommitBitstreamHeader (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.HeaderEncoder he);

		[Register ("writePacketBody", "([BIZZI)I", "")]
		public abstract int WritePacketBody (byte[] body, int blen, bool sim, bool roiInPkt, int roiLen);

		/// <summary>
		/// Same shape as WritePacketBody, except that the last three parameters are booleans (sim,
		/// sop, eph) and there is no trailing int, per ([BIZZZ)I.
		/// </summary>
		[Register ("writePacketHead", "([BIZZZ)I", "")]
		public abstract int WritePacketHead (byte[] head, int hlen, bool sim, bool sop, bool eph);
	}
}
