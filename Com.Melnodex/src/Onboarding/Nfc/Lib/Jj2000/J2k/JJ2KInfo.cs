using System;
using System.Linq;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type: the registered
	/// Java class already exists, and this type only mirrors it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/JJ2KInfo", DoNotGenerateAcw=true)]
	public class JJ2KInfo : global::Java.Lang.Object
	{
		/// <summary>
		/// The attribute maps this constant to the Java field named bugaddr. Because it is a C#
		/// const, its value is copied into each caller at build time. Changing it here does not
		/// change the Java field, and callers keep the old value until they are rebuilt.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("bugaddr")]
		public const string Bugaddr = "com.melnodex.onboarding.nfc.lib.jj2000.issues@support.example";

		/// <summary>
		/// This single string holds the full notice, with its last paragraph set apart by "\n\n".
		/// The same const copy rule applies, so edits reach callers only when they are rebuilt.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("copyright")]
		public const string Copyright = "This software module was originally developed by Alex Martin and Sam Rivera (Swiss Federal Institute of Technology-EPFL); Jordan Lee (Ericsson Radio Systems AB); and Chris Moreau, Pat Laurent, Robin Dubois, Dana Petit and Morgan Blanc (Canon Research Centre France S.A) in the course of development of the JPEG 2000 standard as specified by ISO/IEC 15444 (JPEG 2000 Standard). This software module is an implementation of a part of the JPEG 2000 Standard. Swiss Federal Institute of Technology-EPFL, Ericsson Radio Systems AB and Canon Research Centre France S.A (collectively JJ2000 Partners) agree not to assert against ISO/IEC and users of the JPEG 2000 Standard (Users) any of their rights under the copyright, not including other intellectual property rights, for this software module with respect to the usage by ISO/IEC and Users of this software module or modifications thereof for use in hardware or software products claiming conformance to the JPEG 2000 Standard. Those intending to use this software module in hardware or software products are advised that their use may infringe existing patents. The original developers of this software module, JJ2000 Partners and ISO/IEC assume no liability for use of this software module or modifications thereof. No license or right to this software module is granted for non JPEG 2000 Standard conforming products. JJ2000 Partners have full right to use this software module for his/her own purpose, assign or donate this software module to any third party and to inhibit third parties from using this software module for non JPEG 2000 Standard conforming products. This copyright notice must be included in all copies or derivative works of this software module.\n\nCopyright (c) 1999/2000 JJ2000 Partners.";

		/// <summary>
		/// The version is kept as text, so it should be compared as a string. For example, an
		/// ordinal comparison puts "5.10" before "5.9".
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("version")]
		public const string Version = "5.1";
		/// <summary>
		/// This is the JNI class handle taken from _members. The new modifier hides the base
		/// class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base resolves members through this table, so it must return this class's own table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This and ThresholdType tell the base machinery which Java class and managed type this
		/// binding stands for.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='JJ2KInfo']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/JJ2KInfo", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.JJ2KInfo));



		/// <summary>
		/// Wraps an existing Java reference without running a Java constructor. The ownership of
		/// the handle follows transfer.
		/// </summary>
		protected JJ2KInfo (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='JJ2KInfo']/constructor[@name='JJ2KInfo' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JJ2KInfo () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, construction stops here so that no second Java
			// object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;


			// The Java class is allocated for this.GetType(), and null is passed because "()V"
			// takes no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle is attached before the Java constructor runs, so calls into managed code
			// during construction can find this peer.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// This runs the Java no-argument constructor on the object that was just allocated.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
