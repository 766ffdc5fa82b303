/*
 * Exposes the Java class org.jmrtd.lds.FingerImageInfo to .NET over JNI: its position and
 * impression-type code constants, two constructors, read-only properties such as position,
 * quality, size and image stream, encoding and stream read/write methods, and protected setters.
 * Each managed call packs its arguments into JniArgumentValue slots and dispatches through the
 * shared static _members table, using a "name.signature" key for the Java method. Streams, strings
 * and byte arrays are turned into JNI handles on the way in and back into managed values on the
 * way out, and temporary local references are released in finally blocks. For the opposite
 * direction, each virtual member has a cached delegate and a static n_ callback that Java can
 * reach when a managed subclass overrides that member. The callback finds the managed peer from
 * the JNI handle and calls the virtual member. The protected setters call Java non-virtually and
 * have no callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds {

	/// <summary>
	/// Binds this managed type to the Java class name. DoNotGenerateAcw means no Java callable
	/// wrapper is emitted for this type, because the Java class it binds already exists.
	/// </summary>
	[global::Android.Runtime.Register ("org/jmrtd/lds/FingerImageInfo", DoNotGenerateAcw=true)]
	public class FingerImageInfo : global::Java.Lang.Object {
		/// <summary>Field constant for the FINGER_IMPRESSION_TYPE_LATENT finger image type.</summary>
		[global::Android.Runtime.Register ("IMPRESSION_TYPE_LATENT")]
		public const int ImpressionTypeLatent = (int) 7;

		/// <summary>Field constant for the FINGER_IMPRESSION_TYPE_LIVE_SCAN_CONTACTLESS finger image type.</summary>
		[global::Android.Runtime.Register ("IMPRESSION_TYPE_LIVE_SCAN_CONTACTLESS")]
		public const int ImpressionTypeLiveScanContactless = (int) 9;

		/// <summary>Field constant for the FINGER_IMPRESSION_TYPE_LIVE_SCAN_PLAIN finger image type.</summary>
		[global::Android.Runtime.Register ("IMPRESSION_TYPE_LIVE_SCAN_PLAIN")]
		public const int ImpressionTypeLiveScanPlain = (int) 0;

		/// <summary>Field constant for the FINGER_IMPRESSION_TYPE_LIVE_SCAN_ROLLED finger image type.</summary>
		[global::Android.Runtime.Register ("IMPRESSION_TYPE_LIVE_SCAN_ROLLED")]
		public const int ImpressionTypeLiveScanRolled = (int) 1;

		/// <summary>Field constant for the FINGER_IMPRESSION_TYPE_NON_LIVE_SCAN_PLAIN finger image type.</summary>
		[global::Android.Runtime.Register ("IMPRESSION_TYPE_NON_LIVE_SCAN_PLAIN")]
		public const int ImpressionTypeNonLiveScanPlain = (int) 2;

		/// <summary>Field constant for the FINGER_IMPRESSION_TYPE_NON_LIVE_SCAN_ROLLED finger image type.</summary>
		[global::Android.Runtime.Register ("IMPRESSION_TYPE_NON_LIVE_SCAN_ROLLED")]
		public const int ImpressionTypeNonLiveScanRolled = (int) 3;

		/// <summary>Field constant for the FINGER_IMPRESSION_TYPE_SWIPE finger image type.</summary>
		[global::Android.Runtime.Register ("IMPRESSION_TYPE_SWIPE")]
		public const int ImpressionTypeSwipe = (int) 8;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_FULL_PALM finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_FULL_PALM")]
		public const int PositionLeftFullPalm = (int) 23;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_HYPOTHENAR finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_HYPOTHENAR")]
		public const int PositionLeftHypothenar = (int) 36;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_INDEX_FINGER finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_INDEX_FINGER")]
		public const int PositionLeftIndexFinger = (int) 7;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_INTERDIGITAL finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_INTERDIGITAL")]
		public const int PositionLeftInterdigital = (int) 34;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_LITTLE_FINGER finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_LITTLE_FINGER")]
		public const int PositionLeftLittleFinger = (int) 10;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_LOWER_PALM finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_LOWER_PALM")]
		public const int PositionLeftLowerPalm = (int) 27;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_MIDDLE_FINGER finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_MIDDLE_FINGER")]
		public const int PositionLeftMiddleFinger = (int) 8;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_OTHER finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_OTHER")]
		public const int PositionLeftOther = (int) 30;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_RING_FINGER finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_RING_FINGER")]
		public const int PositionLeftRingFinger = (int) 9;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_THENAR finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_THENAR")]
		public const int PositionLeftThenar = (int) 35;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_THUMB finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_THUMB")]
		public const int PositionLeftThumb = (int) 6;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_UPPER_PALM finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_UPPER_PALM")]
		public const int PositionLeftUpperPalm = (int) 28;

		/// <summary>Field constant for the FINGER_POSITION_LEFT_WRITER_S_PALM finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_LEFT_WRITER_S_PALM")]
		public const int PositionLeftWriterSPalm = (int) 24;

		/// <summary>Field constant for the FINGER_POSITION_PLAIN_LEFT_FOUR_FINGERS finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_PLAIN_LEFT_FOUR_FINGERS")]
		public const int PositionPlainLeftFourFingers = (int) 14;

		/// <summary>Field constant for the FINGER_POSITION_PLAIN_RIGHT_FOUR_FINGERS finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_PLAIN_RIGHT_FOUR_FINGERS")]
		public const int PositionPlainRightFourFingers = (int) 13;

		/// <summary>Field constant for the FINGER_POSITION_PLAIN_THUMBS finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_PLAIN_THUMBS")]
		public const int PositionPlainThumbs = (int) 15;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_FULL_PALM finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_FULL_PALM")]
		public const int PositionRightFullPalm = (int) 21;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_HYPOTHENAR finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_HYPOTHENAR")]
		public const int PositionRightHypothenar = (int) 33;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_INDEX_FINGER finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_INDEX_FINGER")]
		public const int PositionRightIndexFinger = (int) 2;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_INTERDIGITAL finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_INTERDIGITAL")]
		public const int PositionRightInterdigital = (int) 31;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_LITTLE_FINGER finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_LITTLE_FINGER")]
		public const int PositionRightLittleFinger = (int) 5;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_LOWER_PALM finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_LOWER_PALM")]
		public const int PositionRightLowerPalm = (int) 25;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_MIDDLE_FINGER finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_MIDDLE_FINGER")]
		public const int PositionRightMiddleFinger = (int) 3;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_OTHER finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_OTHER")]
		public const int PositionRightOther = (int) 29;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_RING_FINGER finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_RING_FINGER")]
		public const int PositionRightRingFinger = (int) 4;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_THENAR finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_THENAR")]
		public const int PositionRightThenar = (int) 32;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_THUMB finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_THUMB")]
		public const int PositionRightThumb = (int) 1;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_UPPER_PALM finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_UPPER_PALM")]
		public const int PositionRightUpperPalm = (int) 26;

		/// <summary>Field constant for the FINGER_POSITION_RIGHT_WRITER_S_PALM finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_RIGHT_WRITER_S_PALM")]
		public const int PositionRightWriterSPalm = (int) 22;

		/// <summary>
		///               Field constant for the <see cref="F:Org.Jmrtd.Lds.FingerImageInfo.PositionUnknownFinger" /> finger position.
		/// </summary>
		[global::Android.Runtime.Register ("POSITION_UNKNOWN_FINGER")]
		public const int PositionUnknownFinger = (int) 0;

		/// <summary>Field constant for the FINGER_POSITION_UNKNOWN_PALM finger position.</summary>
		[global::Android.Runtime.Register ("POSITION_UNKNOWN_PALM")]
		public const int PositionUnknownPalm = (int) 20;

		/// <summary>
		/// One member table for the Java class, shared by every instance. All constructors, getters
		/// and methods below find their Java method through it by the "name.signature" key.
		/// typeof(FingerImageInfo) becomes its managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/FingerImageInfo", typeof (FingerImageInfo));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the peer type held by _members. It is
		/// internal, so only code in this assembly can read it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so that calls made through
		/// the base use FingerImageInfo's Java class rather than java.lang.Object's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java handle to the base Java.Lang.Object. It reads the same peer
		/// type as class_ref, so the two always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed side of the same threshold: the type given to the XAPeerMembers constructor
		/// above, which is typeof(FingerImageInfo) even when the instance is a subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer decides
		/// whether this wrapper takes over the given reference or only borrows it; the callbacks
		/// below look up peers with DoNotTransfer, which borrows.
		/// </summary>
		protected FingerImageInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/constructor[@name='FingerImageInfo' and count(parameter)=10]"
		[Register (".ctor", "(IIIIIIILjava/io/InputStream;II)V", "")]
		public unsafe FingerImageInfo (int p0, int p1, int p2, int p3, int p4, int p5, int p6, global::System.IO.Stream? p7, int p8, int p9) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the ten-parameter Java constructor: seven ints, an InputStream,
			// then two ints. The slots filled below must follow this exact order.
			const string __id = "(IIIIIIILjava/io/InputStream;II)V";

			// If a handle is already attached to this peer before the body runs, the constructor
			// stops here, so a second Java object is never created for the same managed instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Turns the managed Stream into a local reference to a Java InputStream that reads
			// from it. That local reference is deleted in the finally block whether or not
			// construction succeeds.
			IntPtr native_p7 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p7);
			try {
				// Ten stack-allocated slots, one per Java parameter. Slot 7 carries the stream's
				// JNI handle, not the Stream object, and p8 and p9 follow it in slots 8 and 9.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (native_p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (p9);
				// Passing GetType() rather than typeof(FingerImageInfo) lets a managed subclass
				// get an instance of its own Java counterpart class while still using this
				// constructor signature.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The peer takes over the new local reference before FinishCreateInstance runs.
				// This way the managed object is already attached while the Java constructor
				// executes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction by running the Java constructor with the same signature
				// and arguments on the object that StartCreateInstance prepared.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Releases only the temporary InputStream reference. The Java object may still
				// keep the stream it was given, which is why the Stream must outlive this call.
				JNIEnv.DeleteLocalRef (native_p7);
				// Keeps the managed Stream reachable until the Java constructor has returned,
				// because a JNI handle in a stack slot does not count as a managed reference.
				global::System.GC.KeepAlive (p7);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/constructor[@name='FingerImageInfo' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/io/InputStream;I)V", "")]
		public unsafe FingerImageInfo (global::System.IO.Stream? p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Signature of the two-parameter constructor: an InputStream followed by one int.
			const string __id = "(Ljava/io/InputStream;I)V";

			// Same early return as the ten-parameter constructor when a Java object is already
			// attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The stream handle is a local reference owned by this method and is freed in the
			// finally block.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				// Two slots in Java parameter order: the stream handle first, then p1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// Same three-step sequence as above: create the object for the runtime type,
				// attach the handle, then run the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deletes the temporary stream reference even if the Java constructor throws.
				JNIEnv.DeleteLocalRef (native_p0);
				// Holds p0 alive across the Java call, so the adapter's source stream is not
				// collected while the call is still running.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for getBiometricSubtype. It stays null until the handler method
		/// below is first called.
		/// </summary>
		static Delegate? cb_getBiometricSubtype;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on BiometricSubtype. It wraps
		/// n_GetBiometricSubtype in a JNINativeWrapper delegate on first use and then returns the
		/// cached instance.
		/// </summary>
		static Delegate GetGetBiometricSubtypeHandler ()
		{
			if (cb_getBiometricSubtype is null)
				cb_getBiometricSubtype = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBiometricSubtype);
			return cb_getBiometricSubtype;
		}

		/// <summary>
		/// Runs when Java calls getBiometricSubtype on an object that has a managed peer. It finds
		/// the existing peer without taking ownership of the handle Java passed in, then reads the
		/// virtual property, so a managed override supplies the value.
		/// </summary>
		static int n_GetBiometricSubtype (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BiometricSubtype;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so a managed subclass can override it. The override is then reached from Java
		/// through the handler named in the Register attribute.
		/// </summary>
		public virtual unsafe int BiometricSubtype {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getBiometricSubtype' and count(parameter)=0]"
			[Register ("getBiometricSubtype", "()I", "GetGetBiometricSubtypeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBiometricSubtype.()I", this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getCompressionAlgorithm, filled lazily like the others in
		/// this class.
		/// </summary>
		static Delegate? cb_getCompressionAlgorithm;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and reuses it afterwards. The cast to
		/// _JniMarshal_PP_I fixes the native shape as (env, this) returning int.
		/// </summary>
		static Delegate GetGetCompressionAlgorithmHandler ()
		{
			if (cb_getCompressionAlgorithm is null)
				cb_getCompressionAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCompressionAlgorithm);
			return cb_getCompressionAlgorithm;
		}

		/// <summary>
		/// Java-to-managed entry for getCompressionAlgorithm: it recovers the peer and returns the
		/// managed property value.
		/// </summary>
		static int n_GetCompressionAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CompressionAlgorithm;
		}
#pragma warning restore 0169

		public virtual unsafe int CompressionAlgorithm {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getCompressionAlgorithm' and count(parameter)=0]"
			[Register ("getCompressionAlgorithm", "()I", "GetGetCompressionAlgorithmHandler")]
			get {
				// Returns whatever int the Java getCompressionAlgorithm produces; no mapping to
				// managed constants is done here.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompressionAlgorithm.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the getHeight callback.
		/// </summary>
		static Delegate? cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight is null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Lets a managed override of Height answer calls that Java makes to getHeight.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Height;
		}
#pragma warning restore 0169

		public virtual unsafe int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				// Reads the height from Java on each access, so the value is never stored on the
				// managed side.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getImageInputStream. Unlike the int getters, it uses the
		/// _JniMarshal_PP_L shape, because the result is an object handle.
		/// </summary>
		static Delegate? cb_getImageInputStream;
#pragma warning disable 0169
		static Delegate GetGetImageInputStreamHandler ()
		{
			if (cb_getImageInputStream is null)
				cb_getImageInputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageInputStream);
			return cb_getImageInputStream;
		}

		/// <summary>
		/// Returns the managed override's Stream to Java as a new local reference to a Java
		/// InputStream created by InputStreamAdapter.
		/// </summary>
		static IntPtr n_GetImageInputStream (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.ImageInputStream);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each get makes a new Java call and gives back a new managed Stream wrapper.
		/// </summary>
		public virtual unsafe global::System.IO.Stream ImageInputStream {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getImageInputStream' and count(parameter)=0]"
			[Register ("getImageInputStream", "()Ljava/io/InputStream;", "GetGetImageInputStreamHandler")]
			get {
				// The result is a local reference to a Java InputStream.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getImageInputStream.()Ljava/io/InputStream;", this, null);
				// InputStreamInvoker wraps the Java InputStream as a managed Stream.
				// TransferLocalRef hands the local reference over to the wrapper.
				return global::Android.Runtime.InputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for getImageLength.
		/// </summary>
		static Delegate? cb_getImageLength;
#pragma warning disable 0169
		static Delegate GetGetImageLengthHandler ()
		{
			if (cb_getImageLength is null)
				cb_getImageLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImageLength);
			return cb_getImageLength;
		}

		/// <summary>
		/// Forwards Java's getImageLength call to the managed ImageLength property.
		/// </summary>
		static int n_GetImageLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImageLength;
		}
#pragma warning restore 0169

		public virtual unsafe int ImageLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getImageLength' and count(parameter)=0]"
			[Register ("getImageLength", "()I", "GetGetImageLengthHandler")]
			get {
				// The value is read from Java as an int on each access.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getImageLength.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getImpressionType.
		/// </summary>
		static Delegate? cb_getImpressionType;
#pragma warning disable 0169
		static Delegate GetGetImpressionTypeHandler ()
		{
			if (cb_getImpressionType is null)
				cb_getImpressionType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImpressionType);
			return cb_getImpressionType;
		}

		/// <summary>
		/// Returns the managed ImpressionType to Java.
		/// </summary>
		static int n_GetImpressionType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImpressionType;
		}
#pragma warning restore 0169

		public virtual unsafe int ImpressionType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getImpressionType' and count(parameter)=0]"
			[Register ("getImpressionType", "()I", "GetGetImpressionTypeHandler")]
			get {
				// Returns the raw Java int. Comparing it with the ImpressionType constants above
				// is left to the caller.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getImpressionType.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getMimeType, which uses the object-returning shape.
		/// </summary>
		static Delegate? cb_getMimeType;
#pragma warning disable 0169
		static Delegate GetGetMimeTypeHandler ()
		{
			if (cb_getMimeType is null)
				cb_getMimeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMimeType);
			return cb_getMimeType;
		}

		/// <summary>
		/// Copies the managed string into a new Java String and returns its handle to Java.
		/// </summary>
		static IntPtr n_GetMimeType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MimeType);
		}
#pragma warning restore 0169

		public virtual unsafe string MimeType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getMimeType' and count(parameter)=0]"
			[Register ("getMimeType", "()Ljava/lang/String;", "GetGetMimeTypeHandler")]
			get {
				// JNIEnv.GetString copies the Java String into a managed string. TransferLocalRef
				// releases the local reference after the copy.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMimeType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getPosition.
		/// </summary>
		static Delegate? cb_getPosition;
#pragma warning disable 0169
		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition is null)
				cb_getPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPosition);
			return cb_getPosition;
		}

		/// <summary>
		/// Forwards Java's getPosition call to the managed Position property.
		/// </summary>
		static int n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Position;
		}
#pragma warning restore 0169

		public virtual unsafe int Position {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getPosition' and count(parameter)=0]"
			[Register ("getPosition", "()I", "GetGetPositionHandler")]
			get {
				// Returns the Java int position code. It can be compared with the Position
				// constants, such as PositionRightThumb (1).
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getPosition.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getQuality.
		/// </summary>
		static Delegate? cb_getQuality;
#pragma warning disable 0169
		static Delegate GetGetQualityHandler ()
		{
			if (cb_getQuality is null)
				cb_getQuality = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetQuality);
			return cb_getQuality;
		}

		/// <summary>
		/// Returns the managed Quality value to Java.
		/// </summary>
		static int n_GetQuality (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Quality;
		}
#pragma warning restore 0169

		public virtual unsafe int Quality {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getQuality' and count(parameter)=0]"
			[Register ("getQuality", "()I", "GetGetQualityHandler")]
			get {
				// Reads the quality from Java on each access.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getQuality.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getRecordLength. It uses _JniMarshal_PP_J because the Java method
		/// returns a 64-bit long.
		/// </summary>
		static Delegate? cb_getRecordLength;
#pragma warning disable 0169
		static Delegate GetGetRecordLengthHandler ()
		{
			if (cb_getRecordLength is null)
				cb_getRecordLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetRecordLength);
			return cb_getRecordLength;
		}

		/// <summary>
		/// Returns a long to Java, matching the J in the getRecordLength signature.
		/// </summary>
		static long n_GetRecordLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RecordLength;
		}
#pragma warning restore 0169

		/// <summary>
		/// The only getter here typed long rather than int.
		/// </summary>
		public virtual unsafe long RecordLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getRecordLength' and count(parameter)=0]"
			[Register ("getRecordLength", "()J", "GetGetRecordLengthHandler")]
			get {
				// Uses the Int64 invoke, because getRecordLength()J returns a Java long.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getRecordLength.()J", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getType.
		/// </summary>
		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType is null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Forwards Java's getType call to the managed Type property. Type here is the int
		/// property, not object.GetType.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Type;
		}
#pragma warning restore 0169

		public virtual unsafe int Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				// Returns the int from Java getType()I.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getViewCount.
		/// </summary>
		static Delegate? cb_getViewCount;
#pragma warning disable 0169
		static Delegate GetGetViewCountHandler ()
		{
			if (cb_getViewCount is null)
				cb_getViewCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetViewCount);
			return cb_getViewCount;
		}

		/// <summary>
		/// Returns the managed ViewCount to Java.
		/// </summary>
		static int n_GetViewCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ViewCount;
		}
#pragma warning restore 0169

		public virtual unsafe int ViewCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getViewCount' and count(parameter)=0]"
			[Register ("getViewCount", "()I", "GetGetViewCountHandler")]
			get {
				// Reads the view count from Java on each access.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getViewCount.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getViewNumber.
		/// </summary>
		static Delegate? cb_getViewNumber;
#pragma warning disable 0169
		static Delegate GetGetViewNumberHandler ()
		{
			if (cb_getViewNumber is null)
				cb_getViewNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetViewNumber);
			return cb_getViewNumber;
		}

		/// <summary>
		/// Returns the managed ViewNumber to Java.
		/// </summary>
		static int n_GetViewNumber (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ViewNumber;
		}
#pragma warning restore 0169

		public virtual unsafe int ViewNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getViewNumber' and count(parameter)=0]"
			[Register ("getViewNumber", "()I", "GetGetViewNumberHandler")]
			get {
				// Reads the view number from Java on each access.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getViewNumber.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getWidth.
		/// </summary>
		static Delegate? cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth is null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Forwards Java's getWidth call to the managed Width property.
		/// </summary>
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Width;
		}
#pragma warning restore 0169

		public virtual unsafe int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				// Reads the width from Java on each access. The matching SetWidth below is
				// protected and writes through to Java.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the equals callback. It uses the (env, this, object) to boolean
		/// shape.
		/// </summary>
		static Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ is null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		/// <summary>
		/// Runs when Java calls equals on a managed peer. The argument handle is borrowed and
		/// wrapped as a Java.Lang.Object, which can be null when Java passed null.
		/// </summary>
		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.Equals (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("equals", "(Ljava/lang/Object;)Z", "GetEquals_Ljava_lang_Object_Handler")]
		public override unsafe bool Equals (global::Java.Lang.Object? p0)
		{
			// The try/finally only serves to keep p0 alive for the duration of the Java call.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("equals.(Ljava/lang/Object;)Z", this, __args);
			} finally {
				// Without this, p0 could be collected after its Handle was read, before Java
				// finished using the reference.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for getEncoded.
		/// </summary>
		static Delegate? cb_getEncoded;
#pragma warning disable 0169
		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded is null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
			return cb_getEncoded;
		}

		/// <summary>
		/// Copies the managed override's byte[] into a new Java byte array and returns its handle.
		/// </summary>
		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetEncoded ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getEncoded' and count(parameter)=0]"
		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[] GetEncoded ()
		{
			// JNIEnv.GetArray copies the returned Java byte[] into a new managed array and
			// releases the local reference. Changing the result has no effect on the Java object.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEncoded.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Cached delegate for getFormatType.
		/// </summary>
		static Delegate? cb_getFormatType;
#pragma warning disable 0169
		static Delegate GetGetFormatTypeHandler ()
		{
			if (cb_getFormatType is null)
				cb_getFormatType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFormatType);
			return cb_getFormatType;
		}

		/// <summary>
		/// Returns the managed GetFormatType bytes to Java as a new Java array.
		/// </summary>
		static IntPtr n_GetFormatType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetFormatType ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='getFormatType' and count(parameter)=0]"
		[Register ("getFormatType", "()[B", "GetGetFormatTypeHandler")]
		public virtual unsafe byte[] GetFormatType ()
		{
			// Same copy-out pattern as GetEncoded: each call gets its own managed byte[].
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFormatType.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Cached delegate for the hashCode callback.
		/// </summary>
		static Delegate? cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode is null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
			return cb_hashCode;
		}

		/// <summary>
		/// Lets a managed GetHashCode override answer Java's hashCode.
		/// </summary>
		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetHashCode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='hashCode' and count(parameter)=0]"
		[Register ("hashCode", "()I", "GetGetHashCodeHandler")]
		public override unsafe int GetHashCode ()
		{
			// Uses Java hashCode, so it stays consistent with the Java-based Equals above: objects
			// that Java says are equal get the same hash.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("hashCode.()I", this, null);
		}

		/// <summary>
		/// Cached delegate for readObject.
		/// </summary>
		static Delegate? cb_readObject_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetReadObject_Ljava_io_InputStream_Handler ()
		{
			if (cb_readObject_Ljava_io_InputStream_ is null)
				cb_readObject_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadObject_Ljava_io_InputStream_);
			return cb_readObject_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Wraps the borrowed Java InputStream as a managed Stream, then calls the virtual
		/// ReadObject, so a managed override does the reading.
		/// </summary>
		static void n_ReadObject_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadObject (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='readObject' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readObject", "(Ljava/io/InputStream;)V", "GetReadObject_Ljava_io_InputStream_Handler")]
		protected virtual unsafe void ReadObject (global::System.IO.Stream p0)
		{
			// Local reference to a Java InputStream over p0, freed in the finally block.
			IntPtr local_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				// readObject returns nothing, so the void invoke is used and only exceptions come
				// back.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("readObject.(Ljava/io/InputStream;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_p0);
				// Keeps p0 reachable until Java has finished reading through the adapter.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for toString.
		/// </summary>
		static Delegate? cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString is null)
				cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
			return cb_toString;
		}

		/// <summary>
		/// Converts the managed ToString result into a new Java String for the caller.
		/// </summary>
		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ToString ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler")]
		public override unsafe string ToString ()
		{
			// Returns Java toString as a managed string; the local reference is released after the
			// copy.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for writeObject.
		/// </summary>
		static Delegate? cb_writeObject_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteObject_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeObject_Ljava_io_OutputStream_ is null)
				cb_writeObject_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteObject_Ljava_io_OutputStream_);
			return cb_writeObject_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Wraps the borrowed Java OutputStream as a managed Stream with OutputStreamInvoker before
		/// calling the managed WriteObject.
		/// </summary>
		static void n_WriteObject_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteObject (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='writeObject' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeObject", "(Ljava/io/OutputStream;)V", "GetWriteObject_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void WriteObject (global::System.IO.Stream p0)
		{
			// OutputStreamAdapter is the writing counterpart of the InputStreamAdapter used for
			// reads.
			IntPtr local_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeObject.(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				// Frees the OutputStream reference; p0 itself stays open and remains owned by the
				// caller.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for readImage. Its shape adds a long after the object argument.
		/// </summary>
		static Delegate? cb_readImage_Ljava_io_InputStream_J;
#pragma warning disable 0169
		static Delegate GetReadImage_Ljava_io_InputStream_JHandler ()
		{
			if (cb_readImage_Ljava_io_InputStream_J is null)
				cb_readImage_Ljava_io_InputStream_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_ReadImage_Ljava_io_InputStream_J);
			return cb_readImage_Ljava_io_InputStream_J;
		}

		/// <summary>
		/// Passes the Java stream and the long straight to the managed ReadImage; the long needs no
		/// conversion.
		/// </summary>
		static void n_ReadImage_Ljava_io_InputStream_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadImage (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='readImage' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='long']]"
		[Register ("readImage", "(Ljava/io/InputStream;J)V", "GetReadImage_Ljava_io_InputStream_JHandler")]
		protected virtual unsafe void ReadImage (global::System.IO.Stream p0, long p1)
		{
			IntPtr local_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				// Slot 0 holds the stream handle and slot 1 holds the long p1, matching
				// (Ljava/io/InputStream;J).
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (local_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("readImage.(Ljava/io/InputStream;J)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_p0);
				// Keeps the source Stream alive until Java readImage returns.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='setHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setHeight", "(I)V", "")]
		protected unsafe void SetHeight (int p0)
		{
			// The empty handler string in the Register attribute means Java cannot call back into
			// a managed override here. The non-virtual invoke always runs FingerImageInfo's own
			// Java setHeight.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHeight.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='setImageBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setImageBytes", "([B)V", "")]
		protected unsafe void SetImageBytes (byte[]? p0)
		{
			// Copies p0 into a new Java byte array, so Java receives its own copy, not the managed
			// buffer.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Non-virtual call to Java setImageBytes with the array handle.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setImageBytes.([B)V", this, __args);
			} finally {
				// When p0 is non-null, the Java array's contents are copied back into p0, so any
				// change Java made during the call shows up in the caller's array; the local
				// reference is then deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='setMimeType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMimeType", "(Ljava/lang/String;)V", "")]
		protected unsafe void SetMimeType (string? p0)
		{
			// The string is copied into a new Java String whose local reference is deleted after
			// the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMimeType.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setType", "(I)V", "")]
		protected unsafe void SetType (int p0)
		{
			// Non-virtual call, so the Java setType of this class is used even for subclasses.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setType.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='setWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setWidth", "(I)V", "")]
		protected unsafe void SetWidth (int p0)
		{
			// Non-virtual call to Java setWidth; the new value can be read back through the Width
			// property.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setWidth.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for writeImage.
		/// </summary>
		static Delegate? cb_writeImage_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteImage_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeImage_Ljava_io_OutputStream_ is null)
				cb_writeImage_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteImage_Ljava_io_OutputStream_);
			return cb_writeImage_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Wraps Java's OutputStream as a managed Stream without owning it, then calls the managed
		/// WriteImage.
		/// </summary>
		static void n_WriteImage_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FingerImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteImage (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FingerImageInfo']/method[@name='writeImage' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeImage", "(Ljava/io/OutputStream;)V", "GetWriteImage_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void WriteImage (global::System.IO.Stream p0)
		{
			// The temporary OutputStream reference lives only for this call.
			IntPtr local_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeImage.(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_p0);
				// Keeps the destination Stream alive until Java has finished writing.
				GC.KeepAlive (p0);
			}
		}
	}
}
