/*
 * Exposes a Java image reader and its abstract base class to C# over JNI. ImgReaderInvoker wraps
 * Java objects known only by the abstract ImgReader type and forwards each abstract method to the
 * Java object. ImgReaderPGM's constructors create the Java instance and attach its handle. Its
 * overrides call Java methods through name-and-signature keys held in _members. The static n_*
 * callbacks, reached through the Get*Handler methods named in each Register attribute, let Java
 * calls land on managed overrides; each callback looks up the managed wrapper from the incoming
 * handle without taking ownership of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java-side wrapper class is produced for this type. It only
	/// wraps Java objects that already exist, such as an ImgReader handed back from Java whose
	/// concrete class has no managed binding.
	/// </summary>
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/input/ImgReader", DoNotGenerateAcw=true)]
	internal class ImgReaderInvoker : ImgReader {

		/// <summary>
		/// Binds to the abstract Java class, so each InvokeAbstract* call below resolves the method
		/// on that class and dispatches it virtually to the object's real implementation.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/input/ImgReader", typeof (ImgReaderInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the managed peer type registered in _members, as the base class requires.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Takes an existing Java handle. transfer decides whether this wrapper takes over the
		/// caller's reference or leaves it alone.
		/// </summary>
		public ImgReaderInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			// The key "close.()V" is the Java method name joined to its JNI signature: no
			// arguments and a void return. Passing null means no argument buffer.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("close.()V", this, null);
		}

		[Register ("isOrigSigned", "(I)Z", "GetIsOrigSigned_IHandler")]
		public override unsafe bool IsOrigSigned (int c)
		{
			// One int argument is marshalled on the stack. The buffer lives only for this call, so
			// nothing is allocated on the heap.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isOrigSigned.(I)Z", this, __args);
		}

		[Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public override unsafe DataBlk GetCompData (DataBlk blk, int c)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null block is sent to Java as a null reference (IntPtr.Zero) rather than
				// failing here.
				__args [0] = new JniArgumentValue (blk == null ? IntPtr.Zero : ((Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
				// The returned local reference is handed to the wrapper lookup with
				// TransferLocalRef. The wrapper then owns that reference and releases it, so
				// repeated calls do not pile up local references.
				return global::Java.Lang.Object.GetObject<DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps blk reachable until the Java call has finished, so its handle cannot be
				// collected while Java is still using it.
				global::System.GC.KeepAlive (blk);
			}
		}
            [Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public override unsafe int GetFixedPoint (int c)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeAbstractInt32Method ("getFixedPoint.(I)I", this, __args);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReader']/method[@name='getInternCompData' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk'] and parameter[2][@type='int']]"
		[Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public override unsafe DataBlk GetInternCompData (DataBlk blk, int c)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (blk == null ? IntPtr.Zero : ((Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
				return global::Java.Lang.Object.GetObject<DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (blk);
			}
		}

		[Register ("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
		public override unsafe int GetNomRangeBits (int c)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeAbstractInt32Method ("getNomRangeBits.(I)I", this, __args);
		}

	}

    /// <summary>
    /// Wraps the Java ImgReaderPGM class. It can be created directly from C#, or subclassed so that
    /// Java calls to the registered methods reach C# overrides.
    /// </summary>
    [global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/input/ImgReaderPGM", DoNotGenerateAcw=true)]
	public class ImgReaderPGM : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader {
		/// <summary>
		/// Each cb_* field caches the delegate built by its Get*Handler, so the delegate is created
		/// at most once per method.
		/// </summary>
		static Delegate cb_close_mm;
		static Delegate cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I_mm;
		static Delegate cb_getFixedPoint_I_mm;
		static Delegate cb_getNomRangeBits_I_mm;
		static Delegate cb_isOrigSigned_I_mm;



		/// <summary>
		/// Builds a new Java reader from a java.io.File. A null file is passed to Java as a null
		/// reference.
		/// </summary>
		[Register (".ctor", "(Ljava/io/File;)V", "")]
		public unsafe ImgReaderPGM (global::Java.IO.File file)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means this wrapper is being built around an existing Java
			// object. In that case no second Java instance may be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				// Passing this.GetType() lets a managed subclass be instantiated as its own
				// Java-side class rather than as the plain Java ImgReaderPGM.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;)V", this.GetType (), __args);
				// The handle must be attached before FinishCreateInstance runs, so that Java code
				// calling back during construction finds this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments on the object
				// allocated by StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;)V", this, __args);
			} finally {
				// Keeps the managed File wrapper alive until both creation steps have used its
				// handle.
				GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPGM']/constructor[@name='ImgReaderPGM' and count(parameter)=1 and parameter[1][@type='java.io.RandomAccessFile']]"
		[Register (".ctor", "(Ljava/io/RandomAccessFile;)V", "")]
		public unsafe ImgReaderPGM (global::Java.IO.RandomAccessFile @in)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same create-or-attach sequence as the File constructor, here with a RandomAccessFile
			// argument.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/RandomAccessFile;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/RandomAccessFile;)V", this, __args);
			} finally {
				GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Same sequence with a file name. The C# string has to be turned into a Java string first.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ImgReaderPGM (string fname)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates a JNI local reference to a new Java string. This constructor owns that
			// reference.
			IntPtr native_fname = JNIEnv.NewString (fname);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fname);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the string's local reference whether construction succeeded or threw.
				// This keeps local references from building up.
				JNIEnv.DeleteLocalRef (native_fname);
			}
		}


		/// <summary>
		/// Raw JNI class handle for ImgReaderPGM, taken from the peer type that _members resolves.
		/// </summary>
		internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
			}
		}


		/// <summary>
		/// Reads and writes the Java static int field DC_OFFSET on every access, with no managed
		/// copy. A set is therefore seen by all Java readers straight away.
		/// </summary>
		[Register ("DC_OFFSET")]
		public static int DcOffset {
			get {
				return _members.StaticFields.GetInt32Value ("DC_OFFSET.I");
			}
			set {
				_members.StaticFields.SetValue ("DC_OFFSET.I", value);
			}
		}

		/// <summary>
		/// Lazily builds the native-callable delegate for close() and caches it in cb_close_mm.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close_mm == null)
				cb_close_mm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close_mm;
		}

		/// <summary>
		/// Entry point for Java calls to close(). It finds the managed wrapper for the Java object
		/// and calls its Close override. DoNotTransfer leaves the caller's handle untouched.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();
		}
         /// <summary>
         /// Same lazy-caching pattern, for getCompData.
         /// </summary>
         static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I_mm == null)
				cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I_mm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I_mm;
		}

		/// <summary>
		/// Converts both incoming handles to managed objects and calls the GetCompData override.
		/// </summary>
		static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGM __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer);
			// Returns the result as a fresh local reference, which Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.GetCompData (blk, c));
		}


		/// <summary>
		/// Dispatches virtually, so a Java subclass's close() runs if there is one.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}


		[Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk, int c)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (blk);
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for getFixedPoint.
		/// </summary>
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I_mm == null)
				cb_getFixedPoint_I_mm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
			return cb_getFixedPoint_I_mm;
		}

		/// <summary>
		/// Forwards a Java getFixedPoint(c) call to the managed override and returns its int
		/// unchanged.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetFixedPoint (c);
		}

		[Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public override unsafe int GetFixedPoint (int c)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getFixedPoint.(I)I", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPGM']/method[@name='getInternCompData' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk'] and parameter[2][@type='int']]"
		[Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		public sealed override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetInternCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk, int c)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				// Calls the method non-virtually and registers no callback, since the connector is
				// empty. Java overrides are bypassed, and because the method is sealed, C#
				// subclasses cannot replace it either.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (blk);
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for getNomRangeBits.
		/// </summary>
		static Delegate GetGetNomRangeBits_IHandler ()
		{
			if (cb_getNomRangeBits_I_mm == null)
				cb_getNomRangeBits_I_mm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetNomRangeBits_I);
			return cb_getNomRangeBits_I_mm;
		}

		/// <summary>
		/// Forwards a Java getNomRangeBits(c) call to the managed override.
		/// </summary>
		static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetNomRangeBits (c);
		}

		[Register ("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
		public override unsafe int GetNomRangeBits (int c)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getNomRangeBits.(I)I", this, __args);
		}

		/// <summary>
		/// Lazily builds and caches the callback for isOrigSigned.
		/// </summary>
		static Delegate GetIsOrigSigned_IHandler ()
		{
			if (cb_isOrigSigned_I_mm == null)
				cb_isOrigSigned_I_mm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsOrigSigned_I);
			return cb_isOrigSigned_I_mm;
		}

		/// <summary>
		/// Forwards a Java isOrigSigned(c) call to the managed override and returns its bool.
		/// </summary>
		static bool n_IsOrigSigned_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsOrigSigned (c);
		}

		/// <summary>
		/// The "Z" in the signature is JNI's boolean, matching the bool returned here.
		/// </summary>
		[Register ("isOrigSigned", "(I)Z", "GetIsOrigSigned_IHandler")]
		public override unsafe bool IsOrigSigned (int c)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isOrigSigned.(I)Z", this, __args);
		}

		/// <summary>
		/// Shared JNI binding for every member above. The string keys in the Invoke* and
		/// StaticFields calls are resolved against this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/input/ImgReaderPGM", typeof (ImgReaderPGM));


		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Gives the JNI class handle of ImgReaderPGM, the same value as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Used when a Java object already exists and needs a managed wrapper. No Java constructor
		/// runs.
		/// </summary>
		protected ImgReaderPGM (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
