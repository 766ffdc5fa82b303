/*
 * Gives managed code access to a Java class whose shown operation is a static method that takes a
 * Throwable. The call is found through the class's member table by its name-and-signature string.
 * The class can also be constructed with no arguments, but HandleException needs no instance.
 */
using System;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util;
using Java.Lang;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type: the registered
	/// Java class already exists, and this type only mirrors it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/JJ2KExceptionHandler", DoNotGenerateAcw=true)]
	public class JJ2KExceptionHandler : global::Java.Lang.Object
	{
		/// <summary>
		/// This is the JNI class handle from the peer type that _members holds. The new modifier
		/// hides the handle that the base Java.Lang.Object exposes.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base uses this table for lookups, so it must be this class's own table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This and ThresholdType identify this binding's Java class and managed type to the base
		/// machinery.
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

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='JJ2KExceptionHandler']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/JJ2KExceptionHandler", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.JJ2KExceptionHandler));



		/// <summary>
		/// Wraps an existing Java reference without running a Java constructor. The transfer value
		/// decides who owns the handle.
		/// </summary>
		protected JJ2KExceptionHandler (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='JJ2KExceptionHandler']/constructor[@name='JJ2KExceptionHandler' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JJ2KExceptionHandler () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, construction stops here so that a second Java
			// object is not created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;


			// The "()V" constructor takes no arguments, so null is passed in place of an argument
			// buffer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle is attached before the Java constructor runs, so calls into managed code
			// during construction can find this peer.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='JJ2KExceptionHandler']/method[@name='handleException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("handleException", "(Ljava/lang/Throwable;)V", "")]
		public static unsafe void HandleException (global::Java.Lang.Throwable e)
		{
			// The method is static, so it needs neither an instance nor a handle. The call goes
			// through StaticMethods on the class itself.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null e is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((e == null) ? IntPtr.Zero : e.Handle);
				// The empty connector in the Register attribute means no managed callback is
				// registered, so Java always runs its own implementation.
				_members.StaticMethods.InvokeVoidMethod ("handleException.(Ljava/lang/Throwable;)V", __args);
			} finally {
				// KeepAlive keeps e's wrapper reachable until the call returns, so its handle
				// stays valid while Java uses it.
				global::System.GC.KeepAlive (e);
			}
		}

	}
}
