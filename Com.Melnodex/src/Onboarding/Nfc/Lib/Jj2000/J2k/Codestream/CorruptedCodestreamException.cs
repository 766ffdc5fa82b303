/*
 * Wraps a Java IOException subclass from the codestream package, so that when Java code throws
 * this exception it surfaces in C# as this type, and C# can also create one with or without a
 * message. One static member table, keyed by the Java class name, supplies the class handle,
 * managed type and constructor lookup. Each constructor either wraps an existing Java reference or
 * creates and binds a new Java exception object.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/CorruptedCodestreamException", DoNotGenerateAcw=true)]
	public class CorruptedCodestreamException : global::Java.IO.IOException {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006", Justification = "Naming this way for compatibility if inheritors use it.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/CorruptedCodestreamException", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.CorruptedCodestreamException));

		/// <summary>
		/// Wraps an existing Java exception object; transfer says whether this instance takes over
		/// the reference.
		/// </summary>
		protected CorruptedCodestreamException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/class[@name='CorruptedCodestreamException']/constructor[@name='CorruptedCodestreamException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060", Justification = "This is a generated binding.")]
		public unsafe CorruptedCodestreamException ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object that is already bound is kept, so no second exception object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// With no arguments the Java exception is created through its ()V constructor and has
			// no message.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/class[@name='CorruptedCodestreamException']/constructor[@name='CorruptedCodestreamException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060", Justification = "This is a generated binding.")]
		public unsafe CorruptedCodestreamException (string? s)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the parameterless constructor, so no Java string is created
			// when a Java object is already bound.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed message, which may be null, into a JNI local string reference that
			// can be passed to the Java constructor.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_s);
				// The Java constructor receives the string as its message, readable later through
				// the exception's message.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// The local string reference is released even if construction throws, so a failed
				// constructor does not leave it in the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

	}
}
