/*
 * Binds the Java class org/spongycastle/cert/jcajce/JcaX509AttributeCertificateHolder as a
 * subclass of the managed X509AttributeCertificateHolder. It declares no constructor that creates
 * a Java object. Instances come only through the protected handle constructor, when an existing
 * Java object is wrapped. All JNI lookups use the static _members table.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509AttributeCertificateHolder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509AttributeCertificateHolder", DoNotGenerateAcw=true)]
	public partial class JcaX509AttributeCertificateHolder : global::Org.Spongycastle.Cert.X509AttributeCertificateHolder {
		
		/// <summary>
		/// Hides the inherited class_ref, so this type reports its own Java class instead of the
		/// parent's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Overridden so that calls made by the base class resolve against this class's member
		/// table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Created once and shared by all instances; it pairs the JNI class name with this managed
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509AttributeCertificateHolder", typeof (JcaX509AttributeCertificateHolder));

		/// <summary>
		/// transfer decides whether this wrapper takes over javaReference or leaves ownership with
		/// the caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		protected JcaX509AttributeCertificateHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
