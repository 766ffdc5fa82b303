/*
 * Wraps the Java class org.jmrtd.lds.IrisImageInfo for .NET code by holding a JNI reference and
 * forwarding each constructor, property, method and static field to the Java object through the
 * shared _members lookup table. Constructors create the Java instance with a start/finish pair of
 * calls and take ownership of the returned reference. Getters call the matching Java method and
 * turn its result into an int, long, string, byte[] or Stream. Overridable members also have a
 * cached static delegate and an n_ entry point, so Java calls on a managed subclass reach the
 * managed override. Streams, strings and arrays passed to Java become local JNI references, which
 * are released in finally blocks after each call.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;
namespace Org.Jmrtd.Lds
{
	/// <summary>
	/// DoNotGenerateAcw=true stops a Java callable wrapper from being emitted for this type,
	/// because the Java class named here already exists and this type only binds to it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("org/jmrtd/lds/IrisImageInfo", DoNotGenerateAcw=true)]
	public class IrisImageInfo : global::Java.Lang.Object
	{
		/// <summary>
		/// Hides the base member with new so that this class reports its own JNI class handle, the
		/// one _members resolved for org/jmrtd/lds/IrisImageInfo.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every instance returns the same static _members table, so JNI method and field IDs are
		/// resolved once for the class and reused, not looked up per object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base Java.Lang.Object the Java class and
		/// managed type at which this binding stops. The runtime compares an instance's real type
		/// against them to tell a plain wrapper from a managed subclass.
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
		/// Wraps an existing Java reference instead of creating a new object. transfer decides
		/// whether this wrapper takes over the JNI reference or leaves it with the caller. This
		/// path is used when a Java instance reaches managed code with no managed peer yet.
		/// </summary>
		protected IrisImageInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through the nine-argument Java constructor. The six ints, the
		/// stream and the two trailing ints are passed in the order of the JNI signature
		/// (IIIIIILjava/io/InputStream;II)V.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(IIIIIILjava/io/InputStream;II)V", "")]
		public unsafe IrisImageInfo (int p0, int p1, int p2, int p3, int p4, int p5, global::System.IO.Stream? p6, int p7, int p8) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer was already attached during base construction,
			// so the Java constructor is not run a second time for this object.
			if (Handle != IntPtr.Zero)
				return;

			// The .NET stream is exposed to Java as a java.io.InputStream local reference. It is
			// created before the argument slots are filled and is released in the finally block,
			// whether or not construction throws.
			global::System.IntPtr native_p6 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p6);
			try {
				// The nine argument slots sit on the stack. Their order must match the signature
				// exactly, because JNI matches arguments by position and not by type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				// Passing this.GetType() lets a managed subclass get its own Java wrapper class
				// allocated instead of a plain IrisImageInfo. The handle is adopted before
				// FinishCreateInstance runs the Java constructor, so calls back into managed code
				// made during that constructor can already find this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIIIIILjava/io/InputStream;II)V", this.GetType (), __args);
				// TransferLocalRef hands the local reference to this wrapper, which keeps its own
				// long-lived reference and frees the local one.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IIIIIILjava/io/InputStream;II)V", this, __args);
			} finally {
				// Deleting the adapter reference keeps the JNI local reference table from growing
				// when many objects are built in one native frame. GC.KeepAlive keeps p6 reachable
				// until the Java constructor has returned.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				GC.KeepAlive (p6);
			}
		}

		/// <summary>
		/// Same flow as the nine-argument constructor, but for the Java constructor
		/// (IIILjava/io/InputStream;II)V: three ints, the stream and then two ints, packed into six
		/// argument slots.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(IIILjava/io/InputStream;II)V", "")]
		public unsafe IrisImageInfo (int p0, int p1, int p2, global::System.IO.Stream? p3, int p4, int p5) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::System.IntPtr native_p3 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIILjava/io/InputStream;II)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IIILjava/io/InputStream;II)V", this, __args);
			} finally {
				// Releases the stream reference created at the start of this constructor; the
				// six-slot array itself needs no cleanup because it lives on the stack.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Cached delegate for the getHeight callback. It stays null until the runtime first asks
		/// for the handler, and that one delegate is reused for every later registration.
		/// </summary>
		static Delegate? cb_getHeight;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on Height. The runtime calls it when it
		/// registers native methods for a managed subclass, and JNINativeWrapper.CreateDelegate
		/// wraps n_GetHeight so it can be called from JNI.
		/// </summary>
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Java enters here when getHeight is called on an instance backed by a managed subclass.
		/// The managed peer is looked up with DoNotTransfer, so Java keeps its reference, and the
		/// virtual Height is read so that an override runs. The ! asserts that the lookup found an
		/// object.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Height;
		}
#pragma warning restore 0169

		/// <summary>
		/// __id joins the Java method name and its JNI signature; _members uses that key to find
		/// and cache the method ID on first use.
		/// </summary>
		public virtual unsafe int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()I";
			// For a plain wrapper this is a normal virtual Java call. For a managed subclass,
			// _members calls IrisImageInfo's Java method non-virtually, so an override that reads
			// base.Height does not loop back through n_GetHeight.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate? cb_getImageFormat;
#pragma warning disable 0169
		static Delegate GetGetImageFormatHandler ()
		{
			if (cb_getImageFormat == null)
				cb_getImageFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImageFormat);
			return cb_getImageFormat;
		}

		/// <summary>
		/// Same callback shape as n_GetHeight: find the managed peer without owning the reference,
		/// then read the virtual ImageFormat so a subclass override answers Java.
		/// </summary>
		static int n_GetImageFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImageFormat;
		}
#pragma warning restore 0169

		public virtual unsafe int ImageFormat {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getImageFormat' and count(parameter)=0]"
			[Register ("getImageFormat", "()I", "GetGetImageFormatHandler")]
			get {
				const string __id = "getImageFormat.()I";
			// Reads the Java getImageFormat() int with no arguments, following the dispatch rule
			// described for Height.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate? cb_getImageInputStream;
#pragma warning disable 0169
		static Delegate GetGetImageInputStreamHandler ()
		{
			if (cb_getImageInputStream == null)
				cb_getImageInputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageInputStream);
			return cb_getImageInputStream;
		}

		/// <summary>
		/// The managed Stream returned by the property is exposed as a java.io.InputStream local
		/// reference, which JNI hands back to the Java caller as the return value.
		/// </summary>
		static IntPtr n_GetImageInputStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.ImageInputStream);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls getImageInputStream() again and wraps the Java stream it returns as a
		/// new .NET Stream, so two reads give two separate wrapper objects.
		/// </summary>
		public virtual unsafe global::System.IO.Stream? ImageInputStream {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getImageInputStream' and count(parameter)=0]"
			[Register ("getImageInputStream", "()Ljava/io/InputStream;", "GetGetImageInputStreamHandler")]
			get {
				const string __id = "getImageInputStream.()Ljava/io/InputStream;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// InputStreamInvoker takes ownership of the returned local reference through
				// TransferLocalRef; reading from the resulting Stream pulls bytes from the Java
				// stream.
				return global::Android.Runtime.InputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		static Delegate? cb_getImageLength;
#pragma warning disable 0169
		static Delegate GetGetImageLengthHandler ()
		{
			if (cb_getImageLength == null)
				cb_getImageLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImageLength);
			return cb_getImageLength;
		}

		static int n_GetImageLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getImageLength, reading the managed ImageLength so that an override is
			// used when Java asks a managed subclass.
			return __this.ImageLength;
		}
#pragma warning restore 0169

		public virtual unsafe int ImageLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getImageLength' and count(parameter)=0]"
			[Register ("getImageLength", "()I", "GetGetImageLengthHandler")]
			get {
				const string __id = "getImageLength.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate? cb_getImageNumber;
#pragma warning disable 0169
		static Delegate GetGetImageNumberHandler ()
		{
			if (cb_getImageNumber == null)
				cb_getImageNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImageNumber);
			return cb_getImageNumber;
		}

		static int n_GetImageNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getImageNumber on a managed subclass, reading the managed ImageNumber
			// property.
			return __this.ImageNumber;
		}
#pragma warning restore 0169

		public virtual unsafe int ImageNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getImageNumber' and count(parameter)=0]"
			[Register ("getImageNumber", "()I", "GetGetImageNumberHandler")]
			get {
				const string __id = "getImageNumber.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate? cb_getMimeType;
#pragma warning disable 0169
		static Delegate GetGetMimeTypeHandler ()
		{
			if (cb_getMimeType == null)
				cb_getMimeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMimeType);
			return cb_getMimeType;
		}

		static IntPtr n_GetMimeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a Java string from the managed MimeType value so it can be returned to Java.
			return Android.Runtime.JNIEnv.NewString (__this.MimeType);
		}
#pragma warning restore 0169

		public virtual unsafe string? MimeType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getMimeType' and count(parameter)=0]"
			[Register ("getMimeType", "()Ljava/lang/String;", "GetGetMimeTypeHandler")]
			get {
				const string __id = "getMimeType.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetString turns the returned java.lang.String into a .NET string and, through
			// TransferLocalRef, releases the local reference.
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getQuality;
#pragma warning disable 0169
		static Delegate GetGetQualityHandler ()
		{
			if (cb_getQuality == null)
				cb_getQuality = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetQuality);
			return cb_getQuality;
		}

		static int n_GetQuality (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getQuality on a managed subclass, returning the virtual Quality value
			// to Java.
			return __this.Quality;
		}
#pragma warning restore 0169

		public virtual unsafe int Quality {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getQuality' and count(parameter)=0]"
			[Register ("getQuality", "()I", "GetGetQualityHandler")]
			get {
				const string __id = "getQuality.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate? cb_getRecordLength;
#pragma warning disable 0169
		static Delegate GetGetRecordLengthHandler ()
		{
			if (cb_getRecordLength == null)
				cb_getRecordLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetRecordLength);
			return cb_getRecordLength;
		}

		/// <summary>
		/// Returns long because the Java signature ()J is a 64-bit value, and the delegate type
		/// _JniMarshal_PP_J matches that return.
		/// </summary>
		static long n_GetRecordLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RecordLength;
		}
#pragma warning restore 0169

		public virtual unsafe long RecordLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getRecordLength' and count(parameter)=0]"
			[Register ("getRecordLength", "()J", "GetGetRecordLengthHandler")]
			get {
				const string __id = "getRecordLength.()J";
			// The only 64-bit getter in this class: RecordLength is read with
			// InvokeVirtualInt64Method, while every other numeric getter uses the Int32 call.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate? cb_getRotationAngle;
#pragma warning disable 0169
		static Delegate GetGetRotationAngleHandler ()
		{
			if (cb_getRotationAngle == null)
				cb_getRotationAngle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRotationAngle);
			return cb_getRotationAngle;
		}

		static int n_GetRotationAngle (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getRotationAngle, reading the virtual RotationAngle so that a subclass
			// override is used.
			return __this.RotationAngle;
		}
#pragma warning restore 0169

		public virtual unsafe int RotationAngle {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getRotationAngle' and count(parameter)=0]"
			[Register ("getRotationAngle", "()I", "GetGetRotationAngleHandler")]
			get {
				const string __id = "getRotationAngle.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate? cb_getRotationAngleUncertainty;
#pragma warning disable 0169
		static Delegate GetGetRotationAngleUncertaintyHandler ()
		{
			if (cb_getRotationAngleUncertainty == null)
				cb_getRotationAngleUncertainty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRotationAngleUncertainty);
			return cb_getRotationAngleUncertainty;
		}

		static int n_GetRotationAngleUncertainty (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getRotationAngleUncertainty, with the same lookup and dispatch as the
			// other getters.
			return __this.RotationAngleUncertainty;
		}
#pragma warning restore 0169

		public virtual unsafe int RotationAngleUncertainty {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getRotationAngleUncertainty' and count(parameter)=0]"
			[Register ("getRotationAngleUncertainty", "()I", "GetGetRotationAngleUncertaintyHandler")]
			get {
				const string __id = "getRotationAngleUncertainty.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
			return cb_getType;
		}

		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getType on a managed subclass. It reads the Type property, not
			// System.Object.GetType(), which is a method with a different signature.
			return __this.Type;
		}
#pragma warning restore 0169

		public virtual unsafe int Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		static Delegate? cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for getWidth on a managed subclass, reading the virtual Width.
			return __this.Width;
		}
#pragma warning restore 0169

		public virtual unsafe int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the equals callback, created lazily by
		/// GetEquals_Ljava_lang_Object_Handler in the same way as the getter delegates.
		/// </summary>
		static Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The other object is wrapped with DoNotTransfer, so Java keeps ownership of the
			// argument reference. The managed Equals then decides the result, which lets a
			// subclass override answer Java's equals.
			global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Equals (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("equals", "(Ljava/lang/Object;)Z", "GetEquals_Ljava_lang_Object_Handler")]
		public override unsafe bool Equals (global::Java.Lang.Object? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent to Java as IntPtr.Zero; otherwise the raw handle of p0
				// is passed. GC.KeepAlive in finally keeps p0 reachable while Java uses that
				// handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Equality is decided by Java's equals. Paired with GetHashCode below, which also
				// defers to Java, managed hash-based collections stay consistent with Java's
				// notion of equality.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("equals.(Ljava/lang/Object;)Z", this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_getEncoded;
#pragma warning disable 0169
		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded == null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
			return cb_getEncoded;
		}

		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a Java byte array from the managed GetEncoded result so that Java receives a
			// byte[] return value.
			return Android.Runtime.JNIEnv.NewArray (__this.GetEncoded ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='getEncoded' and count(parameter)=0]"
		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[]? GetEncoded ()
		{
			const string __id = "getEncoded.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray turns the returned Java byte[] local reference into a managed byte[] of
			// element type byte and releases that reference.
			return (byte[]?) Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate? cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
			return cb_hashCode;
		}

		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback for hashCode, returning the managed GetHashCode, which Java reaches when
			// the instance is a managed subclass.
			return __this.GetHashCode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='hashCode' and count(parameter)=0]"
		[Register ("hashCode", "()I", "GetGetHashCodeHandler")]
		public override unsafe int GetHashCode ()
		{
			const string __id = "hashCode.()I";
			// Forwards to Java hashCode(), so the managed hash agrees with the Java-backed Equals
			// above.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate? cb_readObject_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetReadObject_Ljava_io_InputStream_Handler ()
		{
			if (cb_readObject_Ljava_io_InputStream_ == null)
				cb_readObject_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadObject_Ljava_io_InputStream_);
			return cb_readObject_Ljava_io_InputStream_;
		}

		static void n_ReadObject_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming java.io.InputStream is wrapped as a .NET Stream with DoNotTransfer, so
			// Java still owns the reference. The virtual ReadObject then runs, which lets a
			// subclass override handle it.
			global::System.IO.Stream? p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReadObject (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='readObject' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readObject", "(Ljava/io/InputStream;)V", "GetReadObject_Ljava_io_InputStream_Handler")]
		protected virtual unsafe void ReadObject (global::System.IO.Stream? p0)
		{
			// ReadObject is protected and virtual. Subclasses can override it, and Java's calls to
			// readObject on a subclass instance reach that override through the callback above.
			global::System.IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("readObject.(Ljava/io/InputStream;)V", this, __args);
			} finally {
				// Frees the adapter's local reference after readObject returns or throws.
				// GC.KeepAlive keeps p0 alive for the length of the Java call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a Java string from the managed ToString result to return to Java.
			return Android.Runtime.JNIEnv.NewString (__this.ToString ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler")]
		public override unsafe string? ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// ToString shows Java's toString() text, turned into a .NET string, instead of the
			// default managed type name.
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_writeObject_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteObject_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeObject_Ljava_io_OutputStream_ == null)
				cb_writeObject_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteObject_Ljava_io_OutputStream_);
			return cb_writeObject_Ljava_io_OutputStream_;
		}

		static void n_WriteObject_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// OutputStreamInvoker wraps the Java java.io.OutputStream as a .NET Stream without
			// taking ownership, so writes made by a managed override go into the Java stream.
			global::System.IO.Stream? p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteObject (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='writeObject' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeObject", "(Ljava/io/OutputStream;)V", "GetWriteObject_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void WriteObject (global::System.IO.Stream? p0)
		{
			// OutputStreamAdapter exposes the .NET stream as a java.io.OutputStream local
			// reference, so bytes written by Java's writeObject land in p0.
			global::System.IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeObject.(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_readImage_Ljava_io_InputStream_J;
#pragma warning disable 0169
		static Delegate GetReadImage_Ljava_io_InputStream_JHandler ()
		{
			if (cb_readImage_Ljava_io_InputStream_J == null)
				cb_readImage_Ljava_io_InputStream_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_ReadImage_Ljava_io_InputStream_J);
			return cb_readImage_Ljava_io_InputStream_J;
		}

		static void n_ReadImage_Ljava_io_InputStream_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The long argument p1 needs no conversion because JNI's J type maps directly to a
			// .NET long. Only the stream is wrapped before the virtual ReadImage runs.
			global::System.IO.Stream? p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReadImage (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='readImage' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='long']]"
		[Register ("readImage", "(Ljava/io/InputStream;J)V", "GetReadImage_Ljava_io_InputStream_JHandler")]
		protected virtual unsafe void ReadImage (global::System.IO.Stream? p0, long p1)
		{
			// readImage takes two slots: the stream reference first and the long second, as in the
			// signature (Ljava/io/InputStream;J)V.
			global::System.IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("readImage.(Ljava/io/InputStream;J)V", this, __args);
			} finally {
				// Frees the stream reference made for this call; the long slot holds a plain value
				// and needs no release.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='setHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setHeight", "(I)V", "")]
		protected unsafe void SetHeight (int p0)
		{
			// These setters are protected and not virtual. InvokeNonvirtualVoidMethod always runs
			// IrisImageInfo's own Java setHeight, and the empty connector in Register means no
			// Java-to-managed callback exists, so subclasses can call these setters but not
			// override them.
			const string __id = "setHeight.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='setImageBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setImageBytes", "([B)V", "")]
		protected unsafe void SetImageBytes (byte[]? p0)
		{
			const string __id = "setImageBytes.([B)V";
			// NewArray builds a Java byte array from p0 to pass as the single argument.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// After the Java call, CopyArray writes the Java array's contents back into p0, so
				// a change Java made to the array shows up in the caller's array. When p0 is null,
				// neither the copy-back nor the delete runs.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='setMimeType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMimeType", "(Ljava/lang/String;)V", "")]
		protected unsafe void SetMimeType (string? p0)
		{
			const string __id = "setMimeType.(Ljava/lang/String;)V";
			// NewString creates a Java string local reference from p0. It is deleted in finally
			// once setMimeType returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setType", "(I)V", "")]
		protected unsafe void SetType (int p0)
		{
			const string __id = "setType.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls Java setType non-virtually, like SetHeight, so IrisImageInfo's own
			// implementation always runs.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='setWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setWidth", "(I)V", "")]
		protected unsafe void SetWidth (int p0)
		{
			const string __id = "setWidth.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls Java setWidth non-virtually; a later Width read goes through getWidth and so
			// sees whatever Java stored.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_writeImage_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteImage_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeImage_Ljava_io_OutputStream_ == null)
				cb_writeImage_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteImage_Ljava_io_OutputStream_);
			return cb_writeImage_Ljava_io_OutputStream_;
		}

		static void n_WriteImage_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.IrisImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.IrisImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps Java's output stream without owning it and calls the virtual WriteImage, so a
			// subclass override can write the image bytes.
			__this.WriteImage (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisImageInfo']/method[@name='writeImage' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeImage", "(Ljava/io/OutputStream;)V", "GetWriteImage_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void WriteImage (global::System.IO.Stream? p0)
		{
			// The .NET stream becomes a java.io.OutputStream local reference for writeImage and is
			// released in finally, together with a GC.KeepAlive on p0.
			global::System.IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeImage.(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.RegisterAttribute("IMAGE_QUAL_HIGH_HI")]
		public static int ImageQualHighHi {
			// Reads and writes the Java static int field IMAGE_QUAL_HIGH_HI on each access; the
			// setter changes the Java field itself, so Java code and later reads here all see the
			// new value.
			get { return _members.StaticFields.GetInt32Value ("IMAGE_QUAL_HIGH_HI.I"); }
			set { _members.StaticFields.SetValue ("IMAGE_QUAL_HIGH_HI.I", value); }
		}

		[global::Android.Runtime.RegisterAttribute("IMAGE_QUAL_HIGH_LO")]
		public static int ImageQualHighLo {
			get { return _members.StaticFields.GetInt32Value ("IMAGE_QUAL_HIGH_LO.I"); }
			set { _members.StaticFields.SetValue ("IMAGE_QUAL_HIGH_LO.I", value); }
		}

		[global::Android.Runtime.RegisterAttribute("IMAGE_QUAL_LOW_HI")]
		public static int ImageQualLowHi {
			// Static accessor for IMAGE_QUAL_LOW_HI; nothing is cached on the managed side, so
			// each get makes a JNI field read.
			get { return _members.StaticFields.GetInt32Value ("IMAGE_QUAL_LOW_HI.I"); }
			set { _members.StaticFields.SetValue ("IMAGE_QUAL_LOW_HI.I", value); }
		}

		[global::Android.Runtime.RegisterAttribute("IMAGE_QUAL_LOW_LO")]
		public static int ImageQualLowLo {
			// Static accessor for IMAGE_QUAL_LOW_LO, going through _members.StaticFields like the
			// others.
			get { return _members.StaticFields.GetInt32Value ("IMAGE_QUAL_LOW_LO.I"); }
			set { _members.StaticFields.SetValue ("IMAGE_QUAL_LOW_LO.I", value); }
		}

		[global::Android.Runtime.RegisterAttribute("IMAGE_QUAL_MED_HI")]
		public static int ImageQualMedHi {
			// Static accessor for IMAGE_QUAL_MED_HI; a set here is visible to every Java reader of
			// the field.
			get { return _members.StaticFields.GetInt32Value ("IMAGE_QUAL_MED_HI.I"); }
			set { _members.StaticFields.SetValue ("IMAGE_QUAL_MED_HI.I", value); }
		}

		[global::Android.Runtime.RegisterAttribute("IMAGE_QUAL_MED_LO")]
		public static int ImageQualMedLo {
			// Static accessor for IMAGE_QUAL_MED_LO, read and written as a Java int.
			get { return _members.StaticFields.GetInt32Value ("IMAGE_QUAL_MED_LO.I"); }
			set { _members.StaticFields.SetValue ("IMAGE_QUAL_MED_LO.I", value); }
		}

		[global::Android.Runtime.RegisterAttribute("IMAGE_QUAL_UNDEF")]
		public static int ImageQualUndef {
			// Static accessor for IMAGE_QUAL_UNDEF, keyed with the same NAME.I form.
			get { return _members.StaticFields.GetInt32Value ("IMAGE_QUAL_UNDEF.I"); }
			set { _members.StaticFields.SetValue ("IMAGE_QUAL_UNDEF.I", value); }
		}

		/// <summary>
		/// The one lookup table for this class, bound to the Java name org/jmrtd/lds/IrisImageInfo.
		/// It resolves and caches the class, method IDs and field IDs, and every member above goes
		/// through it. As a static readonly field it is set during type initialization, before any
		/// constructor or static accessor uses it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/jmrtd/lds/IrisImageInfo", typeof (IrisImageInfo));
	}
}
