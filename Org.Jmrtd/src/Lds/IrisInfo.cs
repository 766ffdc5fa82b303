/*
 * Exposes the Java class org/jmrtd/lds/IrisInfo to managed code as a peer wrapper, and every call
 * goes through the shared static _members table. The four public constructors each create the Java
 * object through JNI, and each virtual property or method forwards to the Java method named with
 * its signature in its Register attribute. Values cross the boundary by conversion: byte arrays go
 * through JNIEnv array helpers, lists become JavaList handles, managed streams are adapted to
 * java.io streams, and other peers pass as their raw JNI handle. Each forwarded Java method also
 * has a lazily cached delegate and a static n_ callback, which let Java reach a managed subclass
 * override. Local references made for arguments are deleted in finally blocks, and GC.KeepAlive
 * holds managed arguments until the Java call has returned.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds {
	/// <summary>
	/// Binds this managed type to the existing Java class. DoNotGenerateAcw tells the Android build
	/// not to emit a Java callable wrapper for it, because the Java class itself is used. Both
	/// interfaces are satisfied through the Java object this wrapper holds.
	/// </summary>
	[global::Android.Runtime.Register ("org/jmrtd/lds/IrisInfo", DoNotGenerateAcw=true)]
	public class IrisInfo : global::Java.Lang.Object, global::Org.Jmrtd.Cbeff.IBiometricDataBlock, global::Java.IO.ISerializable {
		/// <summary>
		/// Every *_UNDEF constant in this class has the value 0. Because these are const, their
		/// values are copied into calling code at build time, so they must stay equal to the Java
		/// fields named in the Register attributes.
		/// </summary>
		[Register ("CAPTURE_DEVICE_UNDEF")]
		public const int CaptureDeviceUndef = 0;

		/// <summary>
		/// The IMAGEFORMAT values come in mono/RGB pairs, with RGB always two above mono: RAW is
		/// 2/4, JPEG 6/8, JPEG_LS 10/12 and JPEG2000 14/16.
		/// </summary>
		[Register ("IMAGEFORMAT_MONO_JPEG")]
		public const int ImageformatMonoJpeg = 6;

		[Register ("IMAGEFORMAT_MONO_JPEG2000")]
		public const int ImageformatMonoJpeg2000 = 14;

		[Register ("IMAGEFORMAT_MONO_JPEG_LS")]
		public const int ImageformatMonoJpegLs = 10;

		[Register ("IMAGEFORMAT_MONO_RAW")]
		public const int ImageformatMonoRaw = 2;

		[Register ("IMAGEFORMAT_RGB_JPEG")]
		public const int ImageformatRgbJpeg = 8;

		[Register ("IMAGEFORMAT_RGB_JPEG2000")]
		public const int ImageformatRgbJpeg2000 = 16;

		[Register ("IMAGEFORMAT_RGB_JPEG_LS")]
		public const int ImageformatRgbJpegLs = 12;

		[Register ("IMAGEFORMAT_RGB_RAW")]
		public const int ImageformatRgbRaw = 4;

		[Register ("INTENSITY_DEPTH_UNDEF")]
		public const int IntensityDepthUndef = 0;

		/// <summary>
		/// The IRBNDY group has only two values, 1 for processed and 0 for undefined.
		/// </summary>
		[Register ("IRBNDY_PROCESSED")]
		public const int IrbndyProcessed = 1;

		[Register ("IRBNDY_UNDEF")]
		public const int IrbndyUndef = 0;

		[Register ("IROCC_PROCESSED")]
		public const int IroccProcessed = 1;

		[Register ("IROCC_UNDEF")]
		public const int IroccUndef = 0;

		/// <summary>
		/// IroccZerofill has the same value 0 as IroccUndef, so code that reads the value back
		/// cannot tell those two names apart.
		/// </summary>
		[Register ("IROCC_ZEROFILL")]
		public const int IroccZerofill = 0;

		/// <summary>
		/// This name is spelled with a single C, IROC, as registered. It has the value 1, the same
		/// as IroccProcessed.
		/// </summary>
		[Register ("IROC_UNITFILL")]
		public const int IrocUnitfill = 1;

		/// <summary>
		/// The ORIENTATION group uses 0 for undefined, 1 for base and 2 for flipped.
		/// </summary>
		[Register ("ORIENTATION_BASE")]
		public const int OrientationBase = 1;

		[Register ("ORIENTATION_FLIPPED")]
		public const int OrientationFlipped = 2;

		[Register ("ORIENTATION_UNDEF")]
		public const int OrientationUndef = 0;

		/// <summary>
		/// The SCAN_TYPE values run from 0 to 4 with no gaps: undefined, progressive, interlace
		/// frame, interlace field, corrected.
		/// </summary>
		[Register ("SCAN_TYPE_CORRECTED")]
		public const int ScanTypeCorrected = 4;

		[Register ("SCAN_TYPE_INTERLACE_FIELD")]
		public const int ScanTypeInterlaceField = 3;

		[Register ("SCAN_TYPE_INTERLACE_FRAME")]
		public const int ScanTypeInterlaceFrame = 2;

		[Register ("SCAN_TYPE_PROGRESSIVE")]
		public const int ScanTypeProgressive = 1;

		[Register ("SCAN_TYPE_UNDEF")]
		public const int ScanTypeUndef = 0;

		/// <summary>
		/// The TRANS group has two values, 1 for the standard case and 0 for undefined.
		/// </summary>
		[Register ("TRANS_STD")]
		public const int TransStd = 1;

		[Register ("TRANS_UNDEF")]
		public const int TransUndef = 0;

		/// <summary>
		/// This is the one shared member table for the class. It is keyed by the Java class name,
		/// and it looks up and caches constructor and method IDs from the id strings used below.
		/// Every call in this type goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/IrisInfo", typeof (IrisInfo));

		/// <summary>
		/// Returns the JNI class handle for org/jmrtd/lds/IrisInfo from the member table. The new
		/// modifier hides the base class_ref, so code in this type refers to this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the inherited Java.Lang.Object machinery this class's member table, so inherited
		/// calls resolve against org/jmrtd/lds/IrisInfo.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are what the base class compares the runtime instance
		/// against. That check tells this exact binding apart from a managed subclass of it when
		/// dispatching virtual calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object reference that already exists instead of creating one. The transfer
		/// value says whether this wrapper takes over that reference. The runtime uses this path
		/// when a Java IrisInfo first reaches managed code.
		/// </summary>
		protected IrisInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a Java IrisInfo from thirteen ints, a byte array and a list of subtype infos,
		/// matched by position to the JNI signature (thirteen I, then [B, then java/util/List). p0
		/// to p12 map to the ints in order.
		/// </summary>
		[Register (".ctor", "(IIIIIIIIIIIII[BLjava/util/List;)V", "")]
		public unsafe IrisInfo (int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, byte[]? p13, global::System.Collections.Generic.IList<global::Org.Jmrtd.Lds.IrisBiometricSubtypeInfo>? p14) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The member table finds the Java constructor by this exact signature string, so the
			// string must match the parameter list character for character.
			const string __id = "(IIIIIIIIIIIII[BLjava/util/List;)V";

			// The base constructor leaves Handle at zero. A nonzero handle here means the runtime
			// has already attached a Java object to this instance, for example while Java is
			// constructing a managed subclass. In that case the method returns early, so no second
			// Java object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Copies the managed byte array into a new Java byte[] local reference. The finally
			// block copies back and frees it only when p13 is not null.
			IntPtr native_p13 = JNIEnv.NewArray (p13);
			// Converts the managed list to a java.util.List local reference, which Java receives
			// in place of p14.
			IntPtr native_p14 = global::Android.Runtime.JavaList<global::Org.Jmrtd.Lds.IrisBiometricSubtypeInfo>.ToLocalJniHandle (p14);
			try {
				// Fifteen argument slots are reserved on the stack, one per JNI parameter in
				// signature order. stackalloc keeps the block off the GC heap, so the pointer
				// stays valid for the whole call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [15];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (p9);
				__args [10] = new JniArgumentValue (p10);
				__args [11] = new JniArgumentValue (p11);
				__args [12] = new JniArgumentValue (p12);
				// The two reference parameters go in as the JNI handles made above, not as managed
				// objects.
				__args [13] = new JniArgumentValue (native_p13);
				__args [14] = new JniArgumentValue (native_p14);
				// Allocates the Java object for the runtime type of this instance. A managed
				// subclass therefore gets its own Java peer class instead of plain IrisInfo.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Attaches the new Java object to this wrapper and takes ownership of the local
				// reference. This happens before FinishCreateInstance runs the Java constructor
				// body on that object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor, using the packed arguments, on the object allocated
				// above.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Java may have written into its copy of the array during construction, so the
				// contents are copied back into the caller's p13 before the Java copy is freed.
				// Both steps are skipped when p13 is null.
				if (p13 != null) {
					JNIEnv.CopyArray (native_p13, p13);
					JNIEnv.DeleteLocalRef (native_p13);
				}
				// Frees the list's local reference. Local references are limited per JNI frame, so
				// each one created above is released here even if construction threw.
				JNIEnv.DeleteLocalRef (native_p14);
				// Keeps the managed array and list reachable up to this point, so the GC cannot
				// collect them while Java still works through handles made from them.
				GC.KeepAlive (p13);
				GC.KeepAlive (p14);
			}
		}

		/// <summary>
		/// Creates a Java IrisInfo by reading it from a stream. Whatever the Java constructor reads
		/// comes from p0.
		/// </summary>
		[Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe IrisInfo (global::System.IO.Stream? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/io/InputStream;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// InputStreamAdapter exposes the managed stream to Java as a java.io.InputStream local
			// reference. That reference is deleted in finally whether or not construction throws.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// p0 stays reachable until Java has finished reading through the adapter.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Works like the thirteen-int constructor, with a StandardBiometricHeader added first.
		/// Every other argument moves up by one: the ints are p1 to p13, the array is p14 and the
		/// list is p15.
		/// </summary>
		[Register (".ctor", "(Lorg/jmrtd/cbeff/StandardBiometricHeader;IIIIIIIIIIIII[BLjava/util/List;)V", "")]
		public unsafe IrisInfo (global::Org.Jmrtd.Cbeff.StandardBiometricHeader? p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, int p13, byte[]? p14, global::System.Collections.Generic.IList<global::Org.Jmrtd.Lds.IrisBiometricSubtypeInfo>? p15) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/jmrtd/cbeff/StandardBiometricHeader;IIIIIIIIIIIII[BLjava/util/List;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_p14 = JNIEnv.NewArray (p14);
			IntPtr native_p15 = global::Android.Runtime.JavaList<global::Org.Jmrtd.Lds.IrisBiometricSubtypeInfo>.ToLocalJniHandle (p15);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [16];
				// A null header is passed as a zero handle, which Java sees as null. Otherwise the
				// header peer's existing handle is used directly, so no local reference is made or
				// deleted for it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (p9);
				__args [10] = new JniArgumentValue (p10);
				__args [11] = new JniArgumentValue (p11);
				__args [12] = new JniArgumentValue (p12);
				__args [13] = new JniArgumentValue (p13);
				__args [14] = new JniArgumentValue (native_p14);
				__args [15] = new JniArgumentValue (native_p15);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Copies back whatever Java wrote into the array, then frees the Java copy. This
				// is skipped for a null p14.
				if (p14 != null) {
					JNIEnv.CopyArray (native_p14, p14);
					JNIEnv.DeleteLocalRef (native_p14);
				}
				JNIEnv.DeleteLocalRef (native_p15);
				// The header must also be kept alive, because only its raw handle went into the
				// argument block.
				GC.KeepAlive (p0);
				GC.KeepAlive (p14);
				GC.KeepAlive (p15);
			}
		}

		/// <summary>
		/// Reads a Java IrisInfo from a stream, with a header passed in beforehand; it combines the
		/// header handling and the stream handling of the constructors above.
		/// </summary>
		[Register (".ctor", "(Lorg/jmrtd/cbeff/StandardBiometricHeader;Ljava/io/InputStream;)V", "")]
		public unsafe IrisInfo (global::Org.Jmrtd.Cbeff.StandardBiometricHeader? p0, global::System.IO.Stream? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/jmrtd/cbeff/StandardBiometricHeader;Ljava/io/InputStream;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Passes a null header as a zero handle, which Java sees as null; otherwise the
				// peer's own handle is used.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only the stream adapter's local reference was created here. The header handle
				// belongs to its own peer and is not deleted.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate Java uses to call into a managed override of BoundaryExtraction. It
		/// stays null until the runtime first requests the handler named in the getter's Register
		/// attribute.
		/// </summary>
		static Delegate? cb_getBoundaryExtraction;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on first use and reuses it afterwards.
		/// JNINativeWrapper.CreateDelegate wraps n_GetBoundaryExtraction so that managed exceptions
		/// are handled at the JNI boundary.
		/// </summary>
		static Delegate GetGetBoundaryExtractionHandler ()
		{
			if (cb_getBoundaryExtraction == null)
				cb_getBoundaryExtraction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBoundaryExtraction);
			return cb_getBoundaryExtraction;
		}

		/// <summary>
		/// Java calls this when getBoundaryExtraction runs on an object whose managed type
		/// overrides the property. It finds the existing wrapper without taking ownership of the
		/// borrowed reference, then returns the managed value.
		/// </summary>
		static int n_GetBoundaryExtraction (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BoundaryExtraction;
		}
#pragma warning restore 0169

		/// <summary>
		/// This virtual property reads the value from the Java object. A subclass may override it,
		/// and the callback above is what makes Java see that override.
		/// </summary>
		public virtual unsafe int BoundaryExtraction {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getBoundaryExtraction' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBoundaryExtraction", "()I", "GetGetBoundaryExtractionHandler")]
			get {
				const string __id = "getBoundaryExtraction.()I";
		
				// Finds getBoundaryExtraction by its name-plus-signature id, calls it with no
				// arguments, and returns the Java int unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getCaptureDeviceId, built on first request exactly as for
		/// BoundaryExtraction.
		/// </summary>
		static Delegate? cb_getCaptureDeviceId;
#pragma warning disable 0169
		static Delegate GetGetCaptureDeviceIdHandler ()
		{
			if (cb_getCaptureDeviceId == null)
				cb_getCaptureDeviceId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCaptureDeviceId);
			return cb_getCaptureDeviceId;
		}

		/// <summary>
		/// Entry point from Java for a managed override of CaptureDeviceId. It borrows the this
		/// reference without taking ownership.
		/// </summary>
		static int n_GetCaptureDeviceId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CaptureDeviceId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the result of getCaptureDeviceId as a plain int, with no range check on the
		/// managed side.
		/// </summary>
		public virtual unsafe int CaptureDeviceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getCaptureDeviceId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCaptureDeviceId", "()I", "GetGetCaptureDeviceIdHandler")]
			get {
				const string __id = "getCaptureDeviceId.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getHorizontalOrientation.
		/// </summary>
		static Delegate? cb_getHorizontalOrientation;
#pragma warning disable 0169
		static Delegate GetGetHorizontalOrientationHandler ()
		{
			if (cb_getHorizontalOrientation == null)
				cb_getHorizontalOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHorizontalOrientation);
			return cb_getHorizontalOrientation;
		}

		/// <summary>
		/// Entry point from Java for an overridden HorizontalOrientation. It returns the managed
		/// int to the Java caller.
		/// </summary>
		static int n_GetHorizontalOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HorizontalOrientation;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java int is returned as is and is not mapped to the ORIENTATION constants, so values
		/// outside 0 to 2 pass through unchanged.
		/// </summary>
		public virtual unsafe int HorizontalOrientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getHorizontalOrientation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHorizontalOrientation", "()I", "GetGetHorizontalOrientationHandler")]
			get {
				const string __id = "getHorizontalOrientation.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getImageFormat, using the same int-returning marshal shape
		/// as the other int getters.
		/// </summary>
		static Delegate? cb_getImageFormat;
#pragma warning disable 0169
		static Delegate GetGetImageFormatHandler ()
		{
			if (cb_getImageFormat == null)
				cb_getImageFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImageFormat);
			return cb_getImageFormat;
		}

		/// <summary>
		/// Entry point from Java for an overridden ImageFormat.
		/// </summary>
		static int n_GetImageFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImageFormat;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the raw Java int. It is not converted to an IMAGEFORMAT name, so values outside
		/// that set reach the caller unchanged.
		/// </summary>
		public virtual unsafe int ImageFormat {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getImageFormat' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getImageFormat", "()I", "GetGetImageFormatHandler")]
			get {
				const string __id = "getImageFormat.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getImageTransformation.
		/// </summary>
		static Delegate? cb_getImageTransformation;
#pragma warning disable 0169
		static Delegate GetGetImageTransformationHandler ()
		{
			if (cb_getImageTransformation == null)
				cb_getImageTransformation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImageTransformation);
			return cb_getImageTransformation;
		}

		/// <summary>
		/// Entry point from Java for an overridden ImageTransformation.
		/// </summary>
		static int n_GetImageTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImageTransformation;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java int unchanged, so callers compare it against the TRANS constants
		/// themselves.
		/// </summary>
		public virtual unsafe int ImageTransformation {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getImageTransformation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getImageTransformation", "()I", "GetGetImageTransformationHandler")]
			get {
				const string __id = "getImageTransformation.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getIntensityDepth.
		/// </summary>
		static Delegate? cb_getIntensityDepth;
#pragma warning disable 0169
		static Delegate GetGetIntensityDepthHandler ()
		{
			if (cb_getIntensityDepth == null)
				cb_getIntensityDepth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIntensityDepth);
			return cb_getIntensityDepth;
		}

		/// <summary>
		/// Entry point from Java for an overridden IntensityDepth.
		/// </summary>
		static int n_GetIntensityDepth (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IntensityDepth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Makes one JNI call on each read. No value is cached on the managed side.
		/// </summary>
		public virtual unsafe int IntensityDepth {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getIntensityDepth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIntensityDepth", "()I", "GetGetIntensityDepthHandler")]
			get {
				const string __id = "getIntensityDepth.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// This callback uses the _JniMarshal_PP_L shape because the Java method returns an object
		/// reference rather than an int.
		/// </summary>
		static Delegate? cb_getIrisBiometricSubtypeInfos;
#pragma warning disable 0169
		static Delegate GetGetIrisBiometricSubtypeInfosHandler ()
		{
			if (cb_getIrisBiometricSubtypeInfos == null)
				cb_getIrisBiometricSubtypeInfos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIrisBiometricSubtypeInfos);
			return cb_getIrisBiometricSubtypeInfos;
		}

		/// <summary>
		/// Turns the managed list from an override back into a java.util.List local reference,
		/// which the Java caller receives as the method's result.
		/// </summary>
		static IntPtr n_GetIrisBiometricSubtypeInfos (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Org.Jmrtd.Lds.IrisBiometricSubtypeInfo>.ToLocalJniHandle (__this.IrisBiometricSubtypeInfos);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read makes one JNI call and wraps the list that Java returns. Nothing is cached
		/// here, so the Java object stays the source of the data.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Jmrtd.Lds.IrisBiometricSubtypeInfo>? IrisBiometricSubtypeInfos {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getIrisBiometricSubtypeInfos' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIrisBiometricSubtypeInfos", "()Ljava/util/List;", "GetGetIrisBiometricSubtypeInfosHandler")]
			get {
				const string __id = "getIrisBiometricSubtypeInfos.()Ljava/util/List;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the JavaList wrapper, so
				// it is not deleted separately here.
				return global::Android.Runtime.JavaList<global::Org.Jmrtd.Lds.IrisBiometricSubtypeInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getIrisDiameter.
		/// </summary>
		static Delegate? cb_getIrisDiameter;
#pragma warning disable 0169
		static Delegate GetGetIrisDiameterHandler ()
		{
			if (cb_getIrisDiameter == null)
				cb_getIrisDiameter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIrisDiameter);
			return cb_getIrisDiameter;
		}

		/// <summary>
		/// Entry point from Java for an overridden IrisDiameter.
		/// </summary>
		static int n_GetIrisDiameter (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IrisDiameter;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java int unchanged, with no unit conversion or range check.
		/// </summary>
		public virtual unsafe int IrisDiameter {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getIrisDiameter' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIrisDiameter", "()I", "GetGetIrisDiameterHandler")]
			get {
				const string __id = "getIrisDiameter.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getIrisOcclusion.
		/// </summary>
		static Delegate? cb_getIrisOcclusion;
#pragma warning disable 0169
		static Delegate GetGetIrisOcclusionHandler ()
		{
			if (cb_getIrisOcclusion == null)
				cb_getIrisOcclusion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIrisOcclusion);
			return cb_getIrisOcclusion;
		}

		/// <summary>
		/// Entry point from Java for an overridden IrisOcclusion.
		/// </summary>
		static int n_GetIrisOcclusion (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IrisOcclusion;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the raw int. Compare it with the IROCC constants directly, keeping in mind that
		/// some of those share a value.
		/// </summary>
		public virtual unsafe int IrisOcclusion {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getIrisOcclusion' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIrisOcclusion", "()I", "GetGetIrisOcclusionHandler")]
			get {
				const string __id = "getIrisOcclusion.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getOcclusionFilling.
		/// </summary>
		static Delegate? cb_getOcclusionFilling;
#pragma warning disable 0169
		static Delegate GetGetOcclusionFillingHandler ()
		{
			if (cb_getOcclusionFilling == null)
				cb_getOcclusionFilling = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOcclusionFilling);
			return cb_getOcclusionFilling;
		}

		/// <summary>
		/// Entry point from Java for an overridden OcclusionFilling.
		/// </summary>
		static int n_GetOcclusionFilling (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OcclusionFilling;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java int unchanged. Because IroccUndef and IroccZerofill are both 0, a 0
		/// here matches either name.
		/// </summary>
		public virtual unsafe int OcclusionFilling {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getOcclusionFilling' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOcclusionFilling", "()I", "GetGetOcclusionFillingHandler")]
			get {
				const string __id = "getOcclusionFilling.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getRawImageHeight.
		/// </summary>
		static Delegate? cb_getRawImageHeight;
#pragma warning disable 0169
		static Delegate GetGetRawImageHeightHandler ()
		{
			if (cb_getRawImageHeight == null)
				cb_getRawImageHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRawImageHeight);
			return cb_getRawImageHeight;
		}

		/// <summary>
		/// Entry point from Java for an overridden RawImageHeight.
		/// </summary>
		static int n_GetRawImageHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RawImageHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Height and width come from separate JNI calls, so reading both makes two round trips to
		/// Java.
		/// </summary>
		public virtual unsafe int RawImageHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getRawImageHeight' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRawImageHeight", "()I", "GetGetRawImageHeightHandler")]
			get {
				const string __id = "getRawImageHeight.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getRawImageWidth.
		/// </summary>
		static Delegate? cb_getRawImageWidth;
#pragma warning disable 0169
		static Delegate GetGetRawImageWidthHandler ()
		{
			if (cb_getRawImageWidth == null)
				cb_getRawImageWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRawImageWidth);
			return cb_getRawImageWidth;
		}

		/// <summary>
		/// Entry point from Java for an overridden RawImageWidth.
		/// </summary>
		static int n_GetRawImageWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RawImageWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java int unchanged on every read.
		/// </summary>
		public virtual unsafe int RawImageWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getRawImageWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRawImageWidth", "()I", "GetGetRawImageWidthHandler")]
			get {
				const string __id = "getRawImageWidth.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getScanType.
		/// </summary>
		static Delegate? cb_getScanType;
#pragma warning disable 0169
		static Delegate GetGetScanTypeHandler ()
		{
			if (cb_getScanType == null)
				cb_getScanType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScanType);
			return cb_getScanType;
		}

		/// <summary>
		/// Entry point from Java for an overridden ScanType.
		/// </summary>
		static int n_GetScanType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScanType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the raw int, which can be compared against the SCAN_TYPE constants 0 to 4.
		/// </summary>
		public virtual unsafe int ScanType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getScanType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getScanType", "()I", "GetGetScanTypeHandler")]
			get {
				const string __id = "getScanType.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for getStandardBiometricHeader. It uses the object-returning
		/// marshal shape.
		/// </summary>
		static Delegate? cb_getStandardBiometricHeader;
#pragma warning disable 0169
		static Delegate GetGetStandardBiometricHeaderHandler ()
		{
			if (cb_getStandardBiometricHeader == null)
				cb_getStandardBiometricHeader = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStandardBiometricHeader);
			return cb_getStandardBiometricHeader;
		}

		/// <summary>
		/// Returns a new local reference to the Java peer of the header from the managed override.
		/// </summary>
		static IntPtr n_GetStandardBiometricHeader (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.StandardBiometricHeader);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read makes one JNI call. GetObject reuses a wrapper already registered for that
		/// Java header or creates one, and TransferLocalRef releases the local reference returned
		/// by the call.
		/// </summary>
		public virtual unsafe global::Org.Jmrtd.Cbeff.StandardBiometricHeader? StandardBiometricHeader {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getStandardBiometricHeader' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStandardBiometricHeader", "()Lorg/jmrtd/cbeff/StandardBiometricHeader;", "GetGetStandardBiometricHeaderHandler")]
			get {
				const string __id = "getStandardBiometricHeader.()Lorg/jmrtd/cbeff/StandardBiometricHeader;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Cbeff.StandardBiometricHeader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getVerticalOrientation.
		/// </summary>
		static Delegate? cb_getVerticalOrientation;
#pragma warning disable 0169
		static Delegate GetGetVerticalOrientationHandler ()
		{
			if (cb_getVerticalOrientation == null)
				cb_getVerticalOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVerticalOrientation);
			return cb_getVerticalOrientation;
		}

		/// <summary>
		/// Entry point from Java for an overridden VerticalOrientation.
		/// </summary>
		static int n_GetVerticalOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.VerticalOrientation;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like HorizontalOrientation, this returns the Java int without mapping it to an
		/// ORIENTATION constant.
		/// </summary>
		public virtual unsafe int VerticalOrientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getVerticalOrientation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getVerticalOrientation", "()I", "GetGetVerticalOrientationHandler")]
			get {
				const string __id = "getVerticalOrientation.()I";
		
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The _JniMarshal_PPL_V shape means the environment, this and one object argument, with no
		/// result.
		/// </summary>
		static Delegate? cb_addIrisBiometricSubtypeInfo_Lorg_jmrtd_lds_IrisBiometricSubtypeInfo_;
#pragma warning disable 0169
		static Delegate GetAddIrisBiometricSubtypeInfo_Lorg_jmrtd_lds_IrisBiometricSubtypeInfo_Handler ()
		{
			if (cb_addIrisBiometricSubtypeInfo_Lorg_jmrtd_lds_IrisBiometricSubtypeInfo_ == null)
				cb_addIrisBiometricSubtypeInfo_Lorg_jmrtd_lds_IrisBiometricSubtypeInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddIrisBiometricSubtypeInfo_Lorg_jmrtd_lds_IrisBiometricSubtypeInfo_);
			return cb_addIrisBiometricSubtypeInfo_Lorg_jmrtd_lds_IrisBiometricSubtypeInfo_;
		}

		/// <summary>
		/// Wraps the incoming Java argument without taking ownership, because Java still holds that
		/// reference. It then calls the managed method, so a subclass override runs.
		/// </summary>
		static void n_AddIrisBiometricSubtypeInfo_Lorg_jmrtd_lds_IrisBiometricSubtypeInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Jmrtd.Lds.IrisBiometricSubtypeInfo? p0 = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisBiometricSubtypeInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddIrisBiometricSubtypeInfo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='addIrisBiometricSubtypeInfo' and count(parameter)=1 and parameter[1][@type='org.jmrtd.lds.IrisBiometricSubtypeInfo']]"
		[global::Android.Runtime.Register ("addIrisBiometricSubtypeInfo", "(Lorg/jmrtd/lds/IrisBiometricSubtypeInfo;)V", "GetAddIrisBiometricSubtypeInfo_Lorg_jmrtd_lds_IrisBiometricSubtypeInfo_Handler")]
		public virtual unsafe void AddIrisBiometricSubtypeInfo (global::Org.Jmrtd.Lds.IrisBiometricSubtypeInfo? p0)
		{
			// The id pairs the Java method name with its signature. The member table caches the
			// method ID it finds.
			const string __id = "addIrisBiometricSubtypeInfo.(Lorg/jmrtd/lds/IrisBiometricSubtypeInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java method virtually, so the Java object's own list receives the
				// element. Nothing is stored on the managed side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// p0 stays reachable until Java returns, because only its raw handle was passed.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate that lets Java's equals reach a managed override.
		/// </summary>
		static Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java's equals can receive any Java object, so the argument is wrapped as plain
		/// Java.Lang.Object before the managed override is called.
		/// </summary>
		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Equals (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("equals", "(Ljava/lang/Object;)Z", "GetEquals_Ljava_lang_Object_Handler")]
		public override unsafe bool Equals (global::Java.Lang.Object? p0)
		{
			// Equality is decided entirely by the Java equals method on the two underlying Java
			// objects, not by managed reference identity.
			const string __id = "equals.(Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for getDeviceUniqueId. It uses the object-returning shape
		/// because the result is a Java byte[].
		/// </summary>
		static Delegate? cb_getDeviceUniqueId;
#pragma warning disable 0169
		static Delegate GetGetDeviceUniqueIdHandler ()
		{
			if (cb_getDeviceUniqueId == null)
				cb_getDeviceUniqueId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceUniqueId);
			return cb_getDeviceUniqueId;
		}

		/// <summary>
		/// Copies the managed byte[] from an override into a new Java array and returns it to the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetDeviceUniqueId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetDeviceUniqueId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getDeviceUniqueId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getDeviceUniqueId", "()[B", "GetGetDeviceUniqueIdHandler")]
		public virtual unsafe byte[]? GetDeviceUniqueId ()
		{
			const string __id = "getDeviceUniqueId.()[B";
		
			// Each call asks Java again for the identifier. Nothing is cached here.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the Java byte[] into a managed byte[]. TransferLocalRef lets GetArray
			// release the local reference.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Cached callback delegate for getEncoded.
		/// </summary>
		static Delegate? cb_getEncoded;
#pragma warning disable 0169
		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded == null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
			return cb_getEncoded;
		}

		/// <summary>
		/// Copies the managed encoding from an override into a new Java byte[] for the Java caller.
		/// </summary>
		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetEncoded ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='getEncoded' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[]? GetEncoded ()
		{
			const string __id = "getEncoded.()[B";
		
			// The encoded bytes are produced by the Java object on each call, so changes made
			// through AddIrisBiometricSubtypeInfo or RemoveIrisBiometricSubtypeInfo show up in
			// later calls.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the returned Java byte[] to a managed array and releases the local
			// reference.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Cached callback delegate that lets Java's hashCode reach a managed override.
		/// </summary>
		static Delegate? cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
			return cb_hashCode;
		}

		/// <summary>
		/// Entry point from Java for an overridden GetHashCode.
		/// </summary>
		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetHashCode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='hashCode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hashCode", "()I", "GetGetHashCodeHandler")]
		public override unsafe int GetHashCode ()
		{
			const string __id = "hashCode.()I";
		
			// The hash comes from Java hashCode, so it agrees with the Java-based Equals above.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached callback delegate for readObject. It uses the one-object-argument, no-result
		/// shape.
		/// </summary>
		static Delegate? cb_readObject_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetReadObject_Ljava_io_InputStream_Handler ()
		{
			if (cb_readObject_Ljava_io_InputStream_ == null)
				cb_readObject_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadObject_Ljava_io_InputStream_);
			return cb_readObject_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Wraps the Java InputStream as a managed Stream without taking ownership, then calls the
		/// managed override.
		/// </summary>
		static void n_ReadObject_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReadObject (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='readObject' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register ("readObject", "(Ljava/io/InputStream;)V", "GetReadObject_Ljava_io_InputStream_Handler")]
		public virtual unsafe void ReadObject (global::System.IO.Stream? p0)
		{
			const string __id = "readObject.(Ljava/io/InputStream;)V";
			// Adapts the managed stream to a java.io.InputStream local reference, so the Java
			// readObject pulls its bytes from p0.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The adapter reference is deleted whether or not the read throws, and p0 stays
				// reachable until then.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for removeIrisBiometricSubtypeInfo. It uses the
		/// one-int-argument, no-result shape.
		/// </summary>
		static Delegate? cb_removeIrisBiometricSubtypeInfo_I;
#pragma warning disable 0169
		static Delegate GetRemoveIrisBiometricSubtypeInfo_IHandler ()
		{
			if (cb_removeIrisBiometricSubtypeInfo_I == null)
				cb_removeIrisBiometricSubtypeInfo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RemoveIrisBiometricSubtypeInfo_I);
			return cb_removeIrisBiometricSubtypeInfo_I;
		}

		/// <summary>
		/// Entry point from Java that passes the int straight to a managed override.
		/// </summary>
		static void n_RemoveIrisBiometricSubtypeInfo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveIrisBiometricSubtypeInfo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='removeIrisBiometricSubtypeInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("removeIrisBiometricSubtypeInfo", "(I)V", "GetRemoveIrisBiometricSubtypeInfo_IHandler")]
		public virtual unsafe void RemoveIrisBiometricSubtypeInfo (int p0)
		{
			const string __id = "removeIrisBiometricSubtypeInfo.(I)V";
			// Only an int crosses JNI here, so no handles are created, and the finally block has
			// nothing to release or keep alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for writeObject.
		/// </summary>
		static Delegate? cb_writeObject_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteObject_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeObject_Ljava_io_OutputStream_ == null)
				cb_writeObject_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteObject_Ljava_io_OutputStream_);
			return cb_writeObject_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Wraps the Java OutputStream as a managed Stream without taking ownership, then calls the
		/// managed override.
		/// </summary>
		static void n_WriteObject_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.IrisInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteObject (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisInfo']/method[@name='writeObject' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[global::Android.Runtime.Register ("writeObject", "(Ljava/io/OutputStream;)V", "GetWriteObject_Ljava_io_OutputStream_Handler")]
		public virtual unsafe void WriteObject (global::System.IO.Stream? p0)
		{
			const string __id = "writeObject.(Ljava/io/OutputStream;)V";
			// Adapts the managed stream to a java.io.OutputStream local reference, so the Java
			// writeObject writes its bytes into p0.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the adapter's local reference even if writing throws. The managed stream
				// itself is left to the caller.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}
	}
}
