/*
 * Wraps a Java PPM image reader for managed code: it builds the Java object from a File or a file
 * name, reads and writes its DC_OFFSET static field, and forwards close, data and per-c query
 * calls through JNI with the same argument packing and reference handling as the other readers.
 * GetCompData and GetInternCompData are sealed and call Java nonvirtually, and their Register
 * attributes name no handler. So Java calls to those two always run the Java code and never reach
 * managed code. Close, GetFixedPoint, GetNomRangeBits and IsOrigSigned do have handlers and static
 * n_ callbacks, so managed overrides of those four run when Java calls them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPPM']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/input/ImgReaderPPM", DoNotGenerateAcw=true)]
	public class ImgReaderPPM : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader {
		/// <summary>
		/// Table for the Java PPM reader class; the static field access and every method call below
		/// look their targets up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/input/ImgReaderPPM", typeof (ImgReaderPPM));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPPM']/field[@name='DC_OFFSET']"
		[Register ("DC_OFFSET")]
		public static int DcOffset {
			// Each read fetches the Java static int through JNI; the value is never cached on the
			// managed side, so it always matches what Java holds.
			get {
				return _members.StaticFields.GetInt32Value ("DC_OFFSET.I");
			}
			// Writes straight into the Java static field, so Java code reading DC_OFFSET sees the
			// new value at once; the field is shared by the class, not tied to one reader.
			set {
				_members.StaticFields.SetValue ("DC_OFFSET.I", value);
			}
		}

		/// <summary>
		/// Hides the inherited class_ref and returns the handle of the PPM reader's own Java class,
		/// which ThresholdClass returns.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base wrapper at this class's table instead of ImgReader's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both Threshold members name this binding level's Java class and managed type for the
		/// base wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the wrapper takes over the
		/// reference or only borrows it.
		/// </summary>
		protected ImgReaderPPM (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Creates a Java PPM reader from a java.io.File; a null file reaches Java as a null
		/// reference.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/io/File;)V", "")]
		public unsafe ImgReaderPPM (global::Java.IO.File file) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper that already has a Java object is left as it is, so no second instance is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (file == null ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;)V", GetType (), __args);
				// SetHandle has to sit between Start and Finish so that the Java object is bound
				// to this wrapper before creation is completed.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;)V", this, __args);
			} finally {
				// The File wrapper must outlive the Java constructor call, because only its raw
				// handle was passed.
				global::System.GC.KeepAlive (file);
			}
		}

		/// <summary>
		/// Same creation path, taking a file name that is turned into a Java string first.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ImgReaderPPM (string fname) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The local reference made here is released in the finally block whether or not
			// construction throws.
			IntPtr native_fname = JNIEnv.NewString (fname);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fname);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fname);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPPM']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{

			// Dispatched virtually, with no arguments to pack.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPPM']/method[@name='getCompData' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		public sealed override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			// Same argument packing and ownership as the other reader's GetCompData.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				// Called nonvirtually, so the Java ImgReaderPPM implementation always runs, even
				// for a Java subclass; as the method is sealed, managed subclasses cannot replace
				// it either.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps blk reachable while Java uses its raw handle.
				global::System.GC.KeepAlive (blk);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPPM']/method[@name='getFixedPoint' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public override unsafe int GetFixedPoint (int c)
		{
			// An int-only call needs no cleanup, so there is no try/finally.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getFixedPoint.(I)I", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPPM']/method[@name='getInternCompData' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		public sealed override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				// Nonvirtual and sealed like GetCompData, with no callback registered for
				// Java-to-managed calls.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (blk);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPPM']/method[@name='getNomRangeBits' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
		public override unsafe int GetNomRangeBits (int c)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getNomRangeBits.(I)I", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPPM']/method[@name='isOrigSigned' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("isOrigSigned", "(I)Z", "GetIsOrigSigned_IHandler")]
		public override unsafe bool IsOrigSigned (int c)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isOrigSigned.(I)Z", this, __args);
		}

		/// <summary>
		/// Delegate for Java-to-managed close calls, created once on request and then reused from
		/// the static field.
		/// </summary>
		static Delegate? cb_close;
		static Delegate GetCloseHandler ()
		{
			// The wrapper created here handles a managed exception at the JNI boundary instead of
			// letting it pass straight into Java.
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Called by Java for close on an object with a managed peer; it finds the wrapper and
		/// calls the C# Close, which a subclass may override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// The reference belongs to the JNI caller, so it is borrowed, not released.
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPPM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
		/// <summary>
		/// Cached delegate for getFixedPoint callbacks, built the same way as cb_close.
		/// </summary>
		static Delegate? cb_getFixedPoint_I;
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I == null)
				cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
			return cb_getFixedPoint_I;
		}

		/// <summary>
		/// Passes c to the possibly overridden GetFixedPoint and returns its int unchanged.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPPM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetFixedPoint (c);
			return __ret;
		}
		/// <summary>
		/// Cached delegate for getNomRangeBits callbacks.
		/// </summary>
		static Delegate? cb_getNomRangeBits_I;
		static Delegate GetGetNomRangeBits_IHandler ()
		{
			if (cb_getNomRangeBits_I == null)
				cb_getNomRangeBits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetNomRangeBits_I);
			return cb_getNomRangeBits_I;
		}

		/// <summary>
		/// Returns the managed GetNomRangeBits result to Java as is.
		/// </summary>
		static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPPM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetNomRangeBits (c);
			return __ret;
		}
		/// <summary>
		/// Cached delegate for isOrigSigned callbacks; no such delegate exists for the two sealed
		/// data methods.
		/// </summary>
		static Delegate? cb_isOrigSigned_I;
		static Delegate GetIsOrigSigned_IHandler ()
		{
			if (cb_isOrigSigned_I == null)
				cb_isOrigSigned_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsOrigSigned_I);
			return cb_isOrigSigned_I;
		}

		/// <summary>
		/// Returns the bool from the possibly overridden IsOrigSigned to Java as its boolean.
		/// </summary>
		static bool n_IsOrigSigned_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPPM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsOrigSigned (c);
			return __ret;
		}
	}
}
