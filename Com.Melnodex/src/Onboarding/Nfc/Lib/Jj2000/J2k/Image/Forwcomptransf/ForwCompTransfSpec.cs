/*
 * Wraps a Java class that extends CompTransfSpec and implements IFilterTypes. Apart from the
 * runtime plumbing, only its five-argument constructor is exposed here. Once an instance exists,
 * all other behaviour comes from the CompTransfSpec base. InterfaceConsts repeats the IFilterTypes
 * constants so C# code can reach them through this class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Forwcomptransf {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.forwcomptransf']/class[@name='ForwCompTransfSpec']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/forwcomptransf/ForwCompTransfSpec", DoNotGenerateAcw=true)]
	public class ForwCompTransfSpec : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.CompTransfSpec, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IFilterTypes {

		/// <summary>
		/// W9x7 is 0, W5x3 is 1 and Custom is -1, all distinct. As const fields, they are copied
		/// into callers when those callers are compiled.
		/// </summary>
		public static class InterfaceConsts {
			[Register ("W5X3")]
			public const int W5x3 = (int) 1;
			[Register ("W9X7")]
			public const int W9x7 = (int) 0;
			[Register ("CUSTOM")]
			public const int Custom = (int) -1;
		}

		/// <summary>
		/// JNI class handle resolved by _members, for use elsewhere in the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base invocation helpers at this class's own member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand " + nameof (JniPeerMembers) + ".")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand " + nameof (JniPeerMembers) + ".")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand " + nameof (ThresholdType) + ".")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument decides whether this wrapper takes
		/// over the passed JNI reference.
		/// </summary>
		protected ForwCompTransfSpec (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.forwcomptransf']/class[@name='ForwCompTransfSpec']/constructor[@name='ForwCompTransfSpec' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte'] and parameter[4][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis.AnWTFilterSpec'] and parameter[5][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ParameterList']]"
		[global::Android.Runtime.Register (".ctor", "(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", "")]
		public unsafe ForwCompTransfSpec (int nt, int nc, sbyte type, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterSpec wfs, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList pl) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already attached a Java peer, for example when
			// Java constructed the object.
			if (Handle != IntPtr.Zero)
				return;


			try {
				// Five slots, in the Java parameter order. The sbyte type is sent as a Java byte.
				// A null wfs or pl becomes Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (nt);
				__args [1] = new JniArgumentValue (nc);
				__args [2] = new JniArgumentValue (type);
				__args [3] = new JniArgumentValue ((wfs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) wfs).Handle);
				__args [4] = new JniArgumentValue (pl == null ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);

				// Sets the handle before the Java constructor runs, so callbacks during
				// construction find this instance. GetType() selects a managed subclass's Java
				// class when there is one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", this, __args);
			} finally {
				// Only the two object arguments need keeping alive. The ints and the sbyte were
				// copied by value into __args.
				global::System.GC.KeepAlive (wfs);
				global::System.GC.KeepAlive (pl);
			}
		}

		/// <summary>
		/// Per-class table keyed by the Java class name. It resolves and caches the constructor ID
		/// used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/forwcomptransf/ForwCompTransfSpec", typeof (ForwCompTransfSpec));
	}
}
