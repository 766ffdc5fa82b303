/*
 * Wraps a Java ChannelDefinitionBox object so managed code can build one from a RandomAccessIO
 * source and an int start position, then query it over JNI. The constructor creates the Java
 * object and attaches it to this instance. NDefs takes no argument, and GetAsoc, GetCn and GetTyp
 * each pass one int. Each forwards to the Java method of the same name and returns its int
 * unchanged. Every call is resolved through the static _members table by a "name.signature"
 * string, so those strings must match the Java class exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ChannelDefinitionBox']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/ChannelDefinitionBox", DoNotGenerateAcw=true)]
	public sealed class ChannelDefinitionBox : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes.JP2Box {

		/// <summary>
		/// JNI handle of the Java ChannelDefinitionBox class, read from _members; internal so other
		/// wrappers in this assembly can reach the class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table keyed by the Java class name; every method id string in this class is
		/// resolved against it, so a typo in any of them fails only when that member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/ChannelDefinitionBox", typeof (ChannelDefinitionBox));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's table makes calls declared on JP2Box resolve against the Java
			// ChannelDefinitionBox class when made on this instance.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ThresholdType and ThresholdClass name this class as the point the runtime compares
			// an instance's actual type against when choosing how to dispatch a call.
			get { return _members.ManagedPeerType; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this instance takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		internal ChannelDefinitionBox (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ChannelDefinitionBox']/constructor[@name='ChannelDefinitionBox' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io.RandomAccessIO'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", "")]
		public unsafe ChannelDefinitionBox (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO @in, int boxStart) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means a Java peer is attached, so the constructor stops
			// and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two argument slots on the stack, in the same order as the signature string; they
				// are valid only for the create calls below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null @in becomes a Java null; a non-null @in that is not a Java.Lang.Object
				// makes this cast throw InvalidCastException before any Java object exists.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// boxStart is passed as a Java int; this wrapper does no range check of its own.
				__args [1] = new JniArgumentValue (boxStart);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", GetType (), __args);
				// SetHandle takes over the new local reference and must run before
				// FinishCreateInstance, so Java code run by the constructor already finds this
				// managed instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", this, __args);
			} finally {
				// Keeps @in reachable until the JNI calls have used its handle, whether
				// construction succeeds or throws.
				global::System.GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ChannelDefinitionBox']/method[@name='getNDefs' and count(parameter)=0]"
		public unsafe int NDefs {
			[Register ("getNDefs", "()I", "")]
			get {
				// Each read of NDefs is a separate JNI call; no value is cached on the managed
				// side.
				const string __id = "getNDefs.()I";
				// The method takes no arguments, so null is passed; the call dispatches virtually
				// on the Java object.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ChannelDefinitionBox']/method[@name='getAsoc' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getAsoc", "(I)I", "")]
		public unsafe int GetAsoc (int channel)
		{
			const string __id = "getAsoc.(I)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// channel goes to Java unchanged; any rule on its range is enforced by the Java
			// method, not here.
			__args [0] = new JniArgumentValue (channel);
			// Returns the Java int result exactly as received.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ChannelDefinitionBox']/method[@name='getCn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCn", "(I)I", "")]
		public unsafe int GetCn (int asoc)
		{
			// The id must stay "getCn.(I)I": one int in, one int out.
			const string __id = "getCn.(I)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (asoc);
			// asoc is forwarded as is and the Java int comes back unchanged.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ChannelDefinitionBox']/method[@name='getTyp' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTyp", "(I)I", "")]
		public unsafe int GetTyp (int channel)
		{
			// The id must stay "getTyp.(I)I": one int in, one int out.
			const string __id = "getTyp.(I)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (channel);
			// channel is forwarded unchanged; the Java result is returned as is.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
		}

	}
}
