/*
 * Wraps the Java class org.jmrtd.lds.FingerInfo so managed code can use it over JNI. Each property
 * and method forwards to the Java method with the same name and JNI signature through the shared
 * _members table, converting streams, lists and byte arrays between managed and Java forms. Each
 * virtual member also has a lazily built static delegate and an n_ callback, named in its Register
 * attribute, so Java can call back into a managed override. Each constructor creates the Java
 * instance with the steps StartCreateInstance, SetHandle and FinishCreateInstance, in that order,
 * unless a handle is already attached. The constants copy Java static fields for compression and
 * scale-unit codes.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']"
	[global::Android.Runtime.Register ("org/jmrtd/lds/FingerInfo", DoNotGenerateAcw=true)]
	public class FingerInfo : global::Java.Lang.Object, global::Org.Jmrtd.Cbeff.IBiometricDataBlock {

		/// <summary>
		/// Compression codes 0 through 5, tied by the Register name to the Java static field of the
		/// same name. As C# consts they are compiled into calling code and never read from Java at
		/// run time.
		/// </summary>
		[Register ("COMPRESSION_JPEG")]
		public const int CompressionJpeg = 3;

		/// <summary>
		/// JPEG 2000 is code 4, between JPEG (3) and PNG (5).
		/// </summary>
		[Register ("COMPRESSION_JPEG2000")]
		public const int CompressionJpeg2000 = 4;

		[Register ("COMPRESSION_PNG")]
		public const int CompressionPng = 5;

		[Register ("COMPRESSION_UNCOMPRESSED_BIT_PACKED")]
		public const int CompressionUncompressedBitPacked = 1;

		/// <summary>
		/// Code 0 is uncompressed without bit packing, and code 1 is the bit-packed variant.
		/// </summary>
		[Register ("COMPRESSION_UNCOMPRESSED_NO_BIT_PACKING")]
		public const int CompressionUncompressedNoBitPacking = 0;

		[Register ("COMPRESSION_WSQ")]
		public const int CompressionWsq = 2;

		/// <summary>
		/// Scale-unit codes: 1 for pixels per inch and 2 for pixels per centimetre, following the
		/// Java field names.
		/// </summary>
		[Register ("SCALE_UNITS_PPCM")]
		public const int ScaleUnitsPpcm = 2;

		[Register ("SCALE_UNITS_PPI")]
		public const int ScaleUnitsPpi = 1;

		/// <summary>
		/// One member table per class, keyed by the Java class name and this managed type. Every
		/// property, method and constructor below resolves its Java method through it using the
		/// "name.signature" strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/FingerInfo", typeof (FingerInfo));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the member table's peer type.
		/// ThresholdClass returns it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected FingerInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate, null until GetGetAcquisitionLevelHandler first runs.
		/// </summary>
		static Delegate? cb_getAcquisitionLevel;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the cached one after that. There is no
		/// lock, so two threads may each build one. Both wrap the same n_ method, and the last
		/// write stays.
		/// </summary>
		static Delegate GetGetAcquisitionLevelHandler ()
		{
			if (cb_getAcquisitionLevel == null)
				cb_getAcquisitionLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAcquisitionLevel);
			return cb_getAcquisitionLevel;
		}

		/// <summary>
		/// Called from Java when getAcquisitionLevel runs on an object backed by a managed
		/// instance. It finds that instance from the handle without taking ownership, then reads
		/// the managed property, so a subclass override is used.
		/// </summary>
		static int n_GetAcquisitionLevel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AcquisitionLevel;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "()I" means no arguments and an int result, so the argument pointer is
		/// null.
		/// </summary>
		public virtual unsafe int AcquisitionLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getAcquisitionLevel' and count(parameter)=0]"
			[Register ("getAcquisitionLevel", "()I", "GetGetAcquisitionLevelHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getAcquisitionLevel.()I", this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getCaptureDeviceId, built lazily by the handler below.
		/// </summary>
		static Delegate? cb_getCaptureDeviceId;
#pragma warning disable 0169
		static Delegate GetGetCaptureDeviceIdHandler ()
		{
			if (cb_getCaptureDeviceId == null)
				cb_getCaptureDeviceId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCaptureDeviceId);
			return cb_getCaptureDeviceId;
		}

		/// <summary>
		/// Java-to-managed path: resolves the managed peer of native__this and returns its
		/// CaptureDeviceId, which a subclass may override.
		/// </summary>
		static int n_GetCaptureDeviceId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CaptureDeviceId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the int straight from the Java object each time. Nothing is stored on the managed
		/// side.
		/// </summary>
		public virtual unsafe int CaptureDeviceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getCaptureDeviceId' and count(parameter)=0]"
			[Register ("getCaptureDeviceId", "()I", "GetGetCaptureDeviceIdHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCaptureDeviceId.()I", this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getCompressionAlgorithm.
		/// </summary>
		static Delegate? cb_getCompressionAlgorithm;
#pragma warning disable 0169
		static Delegate GetGetCompressionAlgorithmHandler ()
		{
			if (cb_getCompressionAlgorithm == null)
				cb_getCompressionAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCompressionAlgorithm);
			return cb_getCompressionAlgorithm;
		}

		/// <summary>
		/// Returns the managed peer's CompressionAlgorithm to the Java caller as a plain int.
		/// </summary>
		static int n_GetCompressionAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CompressionAlgorithm;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java object's int code for the compression algorithm. The Compression
		/// constants above carry names for codes 0 through 5, but any value passes through
		/// unchecked.
		/// </summary>
		public virtual unsafe int CompressionAlgorithm {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getCompressionAlgorithm' and count(parameter)=0]"
			[Register ("getCompressionAlgorithm", "()I", "GetGetCompressionAlgorithmHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompressionAlgorithm.()I", this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getDepth.
		/// </summary>
		static Delegate? cb_getDepth;
#pragma warning disable 0169
		static Delegate GetGetDepthHandler ()
		{
			if (cb_getDepth == null)
				cb_getDepth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDepth);
			return cb_getDepth;
		}

		/// <summary>
		/// Forwards the Java getDepth call to the managed Depth property of the resolved peer.
		/// </summary>
		static int n_GetDepth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Depth;
		}
#pragma warning restore 0169

		/// <summary>
		/// No arguments and an int result, fetched through the virtual int-call path.
		/// </summary>
		public virtual unsafe int Depth {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getDepth' and count(parameter)=0]"
			[Register ("getDepth", "()I", "GetGetDepthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getDepth.()I", this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getFingerImageInfos. It returns a handle, so its type is
		/// Func&lt;IntPtr, IntPtr, IntPtr&gt; rather than an int-returning Func.
		/// </summary>
		static Delegate? cb_getFingerImageInfos;
#pragma warning disable 0169
		static Delegate GetGetFingerImageInfosHandler ()
		{
			if (cb_getFingerImageInfos == null)
				cb_getFingerImageInfos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFingerImageInfos);
			return cb_getFingerImageInfos;
		}

		/// <summary>
		/// Java expects a java.util.List, so the managed IList is turned into a Java list local
		/// reference and returned to the caller. A null list gives a zero handle.
		/// </summary>
		static IntPtr n_GetFingerImageInfos (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Org.Jmrtd.Lds.FingerImageInfo>.ToLocalJniHandle (__this.FingerImageInfos);
		}
#pragma warning restore 0169

		/// <summary>
		/// The result comes from Java each time it is read. Keep it in a variable instead of
		/// reading the property repeatedly in a loop.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Jmrtd.Lds.FingerImageInfo> FingerImageInfos {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getFingerImageInfos' and count(parameter)=0]"
			[Register ("getFingerImageInfos", "()Ljava/util/List;", "GetGetFingerImageInfosHandler")]
			get {
				// __rm holds a JNI local reference to the returned Java list.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFingerImageInfos.()Ljava/util/List;", this, null);
				// TransferLocalRef hands the local reference to the JavaList wrapper, so it is not
				// deleted here. The element type is given by the generic argument, not checked
				// against the Java list.
				return JavaList<global::Org.Jmrtd.Lds.FingerImageInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached callback delegate for getHorizontalImageResolution.
		/// </summary>
		static Delegate? cb_getHorizontalImageResolution;
#pragma warning disable 0169
		static Delegate GetGetHorizontalImageResolutionHandler ()
		{
			if (cb_getHorizontalImageResolution == null)
				cb_getHorizontalImageResolution = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHorizontalImageResolution);
			return cb_getHorizontalImageResolution;
		}

		/// <summary>
		/// Reads the managed HorizontalImageResolution of the resolved peer for the Java caller.
		/// </summary>
		static int n_GetHorizontalImageResolution (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HorizontalImageResolution;
		}
#pragma warning restore 0169

		/// <summary>
		/// Image resolution is a separate Java getter from scanning resolution below. The two can
		/// hold different values.
		/// </summary>
		public virtual unsafe int HorizontalImageResolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getHorizontalImageResolution' and count(parameter)=0]"
			[Register ("getHorizontalImageResolution", "()I", "GetGetHorizontalImageResolutionHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getHorizontalImageResolution.()I", this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getHorizontalScanningResolution.
		/// </summary>
		static Delegate? cb_getHorizontalScanningResolution;
#pragma warning disable 0169
		static Delegate GetGetHorizontalScanningResolutionHandler ()
		{
			if (cb_getHorizontalScanningResolution == null)
				cb_getHorizontalScanningResolution = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHorizontalScanningResolution);
			return cb_getHorizontalScanningResolution;
		}

		/// <summary>
		/// Managed side of getHorizontalScanningResolution, reached from Java through the handler
		/// named in the Register attribute.
		/// </summary>
		static int n_GetHorizontalScanningResolution (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HorizontalScanningResolution;
		}
#pragma warning restore 0169

		/// <summary>
		/// Plain int from Java. Its unit follows ScaleUnits.
		/// </summary>
		public virtual unsafe int HorizontalScanningResolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getHorizontalScanningResolution' and count(parameter)=0]"
			[Register ("getHorizontalScanningResolution", "()I", "GetGetHorizontalScanningResolutionHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getHorizontalScanningResolution.()I", this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getScaleUnits.
		/// </summary>
		static Delegate? cb_getScaleUnits;
#pragma warning disable 0169
		static Delegate GetGetScaleUnitsHandler ()
		{
			if (cb_getScaleUnits == null)
				cb_getScaleUnits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScaleUnits);
			return cb_getScaleUnits;
		}

		/// <summary>
		/// Forwards Java's getScaleUnits call to the managed ScaleUnits property.
		/// </summary>
		static int n_GetScaleUnits (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScaleUnits;
		}
#pragma warning restore 0169

		/// <summary>
		/// Expected to match ScaleUnitsPpi (1) or ScaleUnitsPpcm (2), but the wrapper passes the
		/// Java int through unchanged.
		/// </summary>
		public virtual unsafe int ScaleUnits {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getScaleUnits' and count(parameter)=0]"
			[Register ("getScaleUnits", "()I", "GetGetScaleUnitsHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getScaleUnits.()I", this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getStandardBiometricHeader, returning an object handle.
		/// </summary>
		static Delegate? cb_getStandardBiometricHeader;
#pragma warning disable 0169
		static Delegate GetGetStandardBiometricHeaderHandler ()
		{
			if (cb_getStandardBiometricHeader == null)
				cb_getStandardBiometricHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStandardBiometricHeader);
			return cb_getStandardBiometricHeader;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a new local reference to the header's Java object, or zero
		/// when the managed property is null.
		/// </summary>
		static IntPtr n_GetStandardBiometricHeader (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.StandardBiometricHeader);
		}
#pragma warning restore 0169

		/// <summary>
		/// Part of IBiometricDataBlock, which this class implements. The header object is resolved
		/// from the Java return value.
		/// </summary>
		public virtual unsafe global::Org.Jmrtd.Cbeff.StandardBiometricHeader StandardBiometricHeader {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getStandardBiometricHeader' and count(parameter)=0]"
			[Register ("getStandardBiometricHeader", "()Lorg/jmrtd/cbeff/StandardBiometricHeader;", "GetGetStandardBiometricHeaderHandler")]
			get {
				// The full return type is spelled out in the signature string, so the JNI lookup
				// matches only this overload.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getStandardBiometricHeader.()Lorg/jmrtd/cbeff/StandardBiometricHeader;", this, null);
				// GetObject takes over the local reference and yields the managed wrapper for it.
				return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Cbeff.StandardBiometricHeader> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached callback delegate for getVerticalImageResolution.
		/// </summary>
		static Delegate? cb_getVerticalImageResolution;
#pragma warning disable 0169
		static Delegate GetGetVerticalImageResolutionHandler ()
		{
			if (cb_getVerticalImageResolution == null)
				cb_getVerticalImageResolution = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVerticalImageResolution);
			return cb_getVerticalImageResolution;
		}

		/// <summary>
		/// Managed side of getVerticalImageResolution for Java callers.
		/// </summary>
		static int n_GetVerticalImageResolution (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.VerticalImageResolution;
		}
#pragma warning restore 0169

		/// <summary>
		/// Vertical counterpart of HorizontalImageResolution, in the same units.
		/// </summary>
		public virtual unsafe int VerticalImageResolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getVerticalImageResolution' and count(parameter)=0]"
			[Register ("getVerticalImageResolution", "()I", "GetGetVerticalImageResolutionHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getVerticalImageResolution.()I", this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getVerticalScanningResolution, the last of the int getters.
		/// </summary>
		static Delegate? cb_getVerticalScanningResolution;
#pragma warning disable 0169
		static Delegate GetGetVerticalScanningResolutionHandler ()
		{
			if (cb_getVerticalScanningResolution == null)
				cb_getVerticalScanningResolution = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVerticalScanningResolution);
			return cb_getVerticalScanningResolution;
		}

		/// <summary>
		/// Resolves the peer and returns its VerticalScanningResolution.
		/// </summary>
		static int n_GetVerticalScanningResolution (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.VerticalScanningResolution;
		}
#pragma warning restore 0169

		/// <summary>
		/// Vertical counterpart of HorizontalScanningResolution.
		/// </summary>
		public virtual unsafe int VerticalScanningResolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getVerticalScanningResolution' and count(parameter)=0]"
			[Register ("getVerticalScanningResolution", "()I", "GetGetVerticalScanningResolutionHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getVerticalScanningResolution.()I", this, null);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/constructor[@name='FingerInfo' and count(parameter)=10 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='java.util.List&lt;org.jmrtd.lds.FingerImageInfo&gt;']]"
		[Register (".ctor", "(IIIIIIIIILjava/util/List;)V", "")]
		public unsafe FingerInfo (int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, global::System.Collections.Generic.IList<global::Org.Jmrtd.Lds.FingerImageInfo> p9) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the Java object was created first and this managed
			// peer is being built for it. Creating a second Java instance is then skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The managed list becomes a Java list local reference before the try, so the finally
			// block can always delete it.
			IntPtr native_p9 = JavaList<global::Org.Jmrtd.Lds.FingerImageInfo>.ToLocalJniHandle (p9);
			try {
				// Ten argument slots on the stack, in Java parameter order: nine ints, then the
				// list handle at index 9.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (native_p9);
				// StartCreateInstance allocates the Java object for GetType(), so a managed
				// subclass gets its own Java type rather than plain FingerInfo.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIIIIIIIILjava/util/List;)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor.
				// Any callback the constructor makes then finds this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments used to allocate
				// the instance.
				_members.InstanceMethods.FinishCreateInstance ("(IIIIIIIIILjava/util/List;)V", this, __args);
			} finally {
				// Deletes the temporary list reference even if construction throws. KeepAlive
				// stops p9 from being collected before the Java call has finished with it.
				JNIEnv.DeleteLocalRef (native_p9);
				GC.KeepAlive (p9);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/constructor[@name='FingerInfo' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe FingerInfo (global::System.IO.Stream p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the other constructors when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// InputStreamAdapter exposes the managed Stream to Java as a java.io.InputStream. The
			// Java constructor reads the record from it.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				// One slot holds the stream handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", GetType (), __args);
				// SetHandle again comes between allocating and constructing, so the peer is
				// registered before the Java constructor reads the stream.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				// Frees the adapter's local reference and keeps the managed stream reachable until
				// the Java constructor returns.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/constructor[@name='FingerInfo' and count(parameter)=11 and parameter[1][@type='org.jmrtd.cbeff.StandardBiometricHeader'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int'] and parameter[11][@type='java.util.List&lt;org.jmrtd.lds.FingerImageInfo&gt;']]"
		[Register (".ctor", "(Lorg/jmrtd/cbeff/StandardBiometricHeader;IIIIIIIIILjava/util/List;)V", "")]
		public unsafe FingerInfo (global::Org.Jmrtd.Cbeff.StandardBiometricHeader p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, global::System.Collections.Generic.IList<global::Org.Jmrtd.Lds.FingerImageInfo> p10) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this peer wraps a Java object created first.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the list argument, the eleventh parameter, before building the arguments.
			IntPtr native_p10 = JavaList<global::Org.Jmrtd.Lds.FingerImageInfo>.ToLocalJniHandle (p10);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				// A null header is passed as a zero handle, which Java receives as null. Otherwise
				// the header's own Java handle is passed, with no new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				// p1 through p9 fill slots 1 to 9 as ints, and the list takes the last slot.
				__args [9] = new JniArgumentValue (p9);
				__args [10] = new JniArgumentValue (native_p10);
				// Same creation order as above, with the header-first signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/jmrtd/cbeff/StandardBiometricHeader;IIIIIIIIILjava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/jmrtd/cbeff/StandardBiometricHeader;IIIIIIIIILjava/util/List;)V", this, __args);
			} finally {
				// Only the list reference was created here, so only it is deleted. The header's
				// handle belongs to its wrapper, which KeepAlive holds until the call ends.
				JNIEnv.DeleteLocalRef (native_p10);
				GC.KeepAlive (p0);
				GC.KeepAlive (p10);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/constructor[@name='FingerInfo' and count(parameter)=2 and parameter[1][@type='org.jmrtd.cbeff.StandardBiometricHeader'] and parameter[2][@type='java.io.InputStream']]"
		[Register (".ctor", "(Lorg/jmrtd/cbeff/StandardBiometricHeader;Ljava/io/InputStream;)V", "")]
		public unsafe FingerInfo (global::Org.Jmrtd.Cbeff.StandardBiometricHeader p0, global::System.IO.Stream p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// Wraps the managed stream so the Java constructor can read from it.
			IntPtr native_p1 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null header becomes Java null. Otherwise it is the header wrapper's existing
				// handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// Allocates the Java instance for this runtime type, attaches it, then runs the
				// two-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/jmrtd/cbeff/StandardBiometricHeader;Ljava/io/InputStream;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/jmrtd/cbeff/StandardBiometricHeader;Ljava/io/InputStream;)V", this, __args);
			} finally {
				// Deletes the stream adapter's local reference and keeps both managed arguments
				// alive until the Java constructor returns.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached callback delegate for addFingerImageInfo. It is an Action because the Java method
		/// returns void.
		/// </summary>
		static Delegate? cb_addFingerImageInfo_Lorg_jmrtd_lds_FingerImageInfo_;
#pragma warning disable 0169
		static Delegate GetAddFingerImageInfo_Lorg_jmrtd_lds_FingerImageInfo_Handler ()
		{
			if (cb_addFingerImageInfo_Lorg_jmrtd_lds_FingerImageInfo_ == null)
				cb_addFingerImageInfo_Lorg_jmrtd_lds_FingerImageInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddFingerImageInfo_Lorg_jmrtd_lds_FingerImageInfo_);
			return cb_addFingerImageInfo_Lorg_jmrtd_lds_FingerImageInfo_;
		}

		/// <summary>
		/// Java-to-managed path. Both this and the argument are resolved without taking ownership
		/// of their handles, then the managed AddFingerImageInfo runs, which a subclass may
		/// override.
		/// </summary>
		static void n_AddFingerImageInfo_Lorg_jmrtd_lds_FingerImageInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving mark hides a possible null. A null argument from Java reaches the
			// managed method as null.
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddFingerImageInfo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='addFingerImageInfo' and count(parameter)=1 and parameter[1][@type='org.jmrtd.lds.FingerImageInfo']]"
		[Register ("addFingerImageInfo", "(Lorg/jmrtd/lds/FingerImageInfo;)V", "GetAddFingerImageInfo_Lorg_jmrtd_lds_FingerImageInfo_Handler")]
		public virtual unsafe void AddFingerImageInfo (global::Org.Jmrtd.Lds.FingerImageInfo? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is passed as Java null. What Java does with it is up to the Java
				// method.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addFingerImageInfo.(Lorg/jmrtd/lds/FingerImageInfo;)V", this, __args);
			} finally {
				// Keeps p0 reachable while Java uses its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for equals. It returns bool to match the Java signature
		/// "(Ljava/lang/Object;)Z".
		/// </summary>
		static Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		/// <summary>
		/// Lets Java's equals reach a managed override. Unlike the other callbacks, p0 is allowed
		/// to be null here.
		/// </summary>
		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.Equals (p0);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("equals", "(Ljava/lang/Object;)Z", "GetEquals_Ljava_lang_Object_Handler")]
		public override unsafe bool Equals (global::Java.Lang.Object? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null compares as Java null. Otherwise the other object's handle is passed to the
				// Java equals.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("equals.(Ljava/lang/Object;)Z", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for getEncoded, returning an array handle.
		/// </summary>
		static Delegate? cb_getEncoded;
#pragma warning disable 0169
		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded == null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncoded);
			return cb_getEncoded;
		}

		/// <summary>
		/// Builds a Java byte[] from the managed GetEncoded result, so Java callers get a Java
		/// array.
		/// </summary>
		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetEncoded ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='getEncoded' and count(parameter)=0]"
		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[] GetEncoded ()
		{
			// GetArray takes over the local reference to the Java byte[] and produces a managed
			// byte[]. The cast relies on the element type being byte.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEncoded.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Cached callback delegate for hashCode, which the managed side exposes as GetHashCode.
		/// </summary>
		static Delegate? cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHashCode);
			return cb_hashCode;
		}

		/// <summary>
		/// Reached when Java calls hashCode on an object backed by a managed instance. It forwards
		/// to the managed GetHashCode.
		/// </summary>
		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetHashCode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='hashCode' and count(parameter)=0]"
		[Register ("hashCode", "()I", "GetGetHashCodeHandler")]
		public override unsafe int GetHashCode ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("hashCode.()I", this, null);
		}

		/// <summary>
		/// Cached callback delegate for readObject.
		/// </summary>
		static Delegate? cb_readObject_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetReadObject_Ljava_io_InputStream_Handler ()
		{
			if (cb_readObject_Ljava_io_InputStream_ == null)
				cb_readObject_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadObject_Ljava_io_InputStream_);
			return cb_readObject_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Java passes an InputStream. InputStreamInvoker presents it to the managed override as a
		/// Stream without taking ownership of the handle.
		/// </summary>
		static void n_ReadObject_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadObject (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='readObject' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readObject", "(Ljava/io/InputStream;)V", "GetReadObject_Ljava_io_InputStream_Handler")]
		public virtual unsafe void ReadObject (global::System.IO.Stream? p0)
		{
			// The adapter reference is created before the try, so the finally block always frees
			// it.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("readObject.(Ljava/io/InputStream;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed stream reachable until Java has finished reading through its
				// adapter.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for removeFingerImageInfo, which takes one int.
		/// </summary>
		static Delegate? cb_removeFingerImageInfo_I;
#pragma warning disable 0169
		static Delegate GetRemoveFingerImageInfo_IHandler ()
		{
			if (cb_removeFingerImageInfo_I == null)
				cb_removeFingerImageInfo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemoveFingerImageInfo_I);
			return cb_removeFingerImageInfo_I;
		}

		/// <summary>
		/// The int index arrives as a plain value, so only this needs resolving before the managed
		/// method is called.
		/// </summary>
		static void n_RemoveFingerImageInfo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveFingerImageInfo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='removeFingerImageInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removeFingerImageInfo", "(I)V", "GetRemoveFingerImageInfo_IHandler")]
		public virtual unsafe void RemoveFingerImageInfo (int p0)
		{
			// No object arguments, so there is no try/finally and no KeepAlive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeFingerImageInfo.(I)V", this, __args);
		}

		/// <summary>
		/// Cached callback delegate for writeObject.
		/// </summary>
		static Delegate? cb_writeObject_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteObject_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeObject_Ljava_io_OutputStream_ == null)
				cb_writeObject_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteObject_Ljava_io_OutputStream_);
			return cb_writeObject_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// OutputStreamInvoker presents Java's OutputStream to the managed override as a Stream,
		/// without taking ownership of the handle.
		/// </summary>
		static void n_WriteObject_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteObject (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerInfo']/method[@name='writeObject' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeObject", "(Ljava/io/OutputStream;)V", "GetWriteObject_Ljava_io_OutputStream_Handler")]
		public virtual unsafe void WriteObject (global::System.IO.Stream? p0)
		{
			// OutputStreamAdapter exposes the managed Stream to Java as a java.io.OutputStream for
			// the duration of the call.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeObject.(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				// Frees the adapter reference and keeps the stream alive until the Java write
				// returns.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

	}
}
