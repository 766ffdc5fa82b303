/*
 * Exposes Java JPEG 2000 box classes to .NET by forwarding every constructor, property and method
 * to the Java object through JNI. Any reading of the stream happens on the Java side; the managed
 * types only marshal arguments and results. Each class keeps one static peer-members table, keyed
 * by its Java class name, and its members use that table to find Java methods and fields by
 * name-plus-signature strings. A constructor creates the Java object and binds its handle to the
 * wrapper before any accessor can be used. JP2Box is the abstract base holding the shared box
 * fields, JP2BoxInvoker wraps Java instances that have no more specific managed type, and the
 * three sealed box types add their own getters.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ColorSpecificationBox']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/ColorSpecificationBox", DoNotGenerateAcw=true)]
	public sealed partial class ColorSpecificationBox : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes.JP2Box {
		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared peer-members table. No new
		/// reference is made, so the handle stays owned by that table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this class's own table, so inherited machinery looks
		/// members up on the ColorSpecificationBox Java class and not on JP2Box.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class and managed type that the base type compares against when it chooses how to
		/// dispatch calls made through this wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists and runs no Java constructor; transfer says
		/// whether the wrapper takes over the given reference.
		/// </summary>
		internal ColorSpecificationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ColorSpecificationBox']/constructor[@name='ColorSpecificationBox' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io.RandomAccessIO'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", "")]
		public unsafe ColorSpecificationBox (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO? @in, int boxStart) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object first and this managed peer is
			// being built for it. Running the Java constructor again would make a second,
			// unrelated Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two stack slots match the two parameters of the signature
				// "(L…RandomAccessIO;I)V": an object reference and an int, with a void return.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null stream passes a zero handle, which Java sees as null. Otherwise the
				// interface is cast to Java.Lang.Object to reach its JNI handle, and that cast
				// throws if the implementation is not a Java object.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue (boxStart);
				// Depending on whether the runtime type is a managed subclass, this either fully
				// constructs the Java object or only allocates it. In the second case
				// FinishCreateInstance runs the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance, so the wrapper already exists
				// if Java calls back into managed code during construction. TransferLocalRef gives
				// the local reference to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", this, __args);
			} finally {
				// Keeps the stream wrapper reachable until the JNI calls finish. Without it, a
				// finalizer could release the handle copied into the argument array while Java
				// still uses it.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Created once per class and shared by all instances. It maps this managed type to the
		/// Java class by its slash-separated name and caches the method and field lookups made
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/ColorSpecificationBox", typeof (ColorSpecificationBox));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ColorSpecificationBox']/method[@name='getColorSpace' and count(parameter)=0]"
		[Register ("getColorSpace", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum? ColorSpace {
			get {
				// The id joins the Java method name and its JNI signature: no parameters,
				// returning the nested type ColorSpace$CSEnum, where $ marks a nested class.
				const string __id = "getColorSpace.()Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetObject wraps the returned Java enum object as CSEnum and takes over the local
				// reference. Java is called on every access, and nothing is cached on the managed
				// side.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ColorSpecificationBox']/method[@name='getColorSpaceString' and count(parameter)=0]"
		[Register ("getColorSpaceString", "()Ljava/lang/String;", "")]
		public unsafe string? ColorSpaceString {
			get {
				const string __id = "getColorSpaceString.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// JNIEnv.GetString turns the returned java.lang.String into a .NET string and
				// releases the local reference. A null Java result comes back as null, which is
				// why the property is nullable.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ColorSpecificationBox']/method[@name='getMethod' and count(parameter)=0]"
		[Register ("getMethod", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$MethodEnum;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.MethodEnum? Method {
			get {
				const string __id = "getMethod.()Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$MethodEnum;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Same path as ColorSpace, but the result is wrapped as MethodEnum; each read is a
				// fresh Java call.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.MethodEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ColorSpecificationBox']/method[@name='getMethodString' and count(parameter)=0]"
		[Register ("getMethodString", "()Ljava/lang/String;", "")]
		public unsafe string? MethodString {
			get {
				const string __id = "getMethodString.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Converted like ColorSpaceString, so a null Java string yields null here.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ColorSpecificationBox']/method[@name='getRawApproximationAccuracy' and count(parameter)=0]"
		[Register ("getRawApproximationAccuracy", "()I", "")]
		public unsafe int RawApproximationAccuracy {
			get {
				const string __id = "getRawApproximationAccuracy.()I";
				// "()I" is a Java int passed straight through as Int32, so no reference has to be
				// released.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ColorSpecificationBox']/method[@name='getRawColorSpace' and count(parameter)=0]"
		[Register ("getRawColorSpace", "()I", "")]
		public unsafe int RawColorSpace {
			get {
				const string __id = "getRawColorSpace.()I";
				// The int is returned exactly as Java gives it; no mapping to CSEnum happens on
				// this side.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ColorSpecificationBox']/method[@name='getRawMethod' and count(parameter)=0]"
		[Register ("getRawMethod", "()I", "")]
		public unsafe int RawMethod {
			get {
				const string __id = "getRawMethod.()I";
				// Plain Java int, returned unchanged on each access.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ColorSpecificationBox']/method[@name='getICCProfile' and count(parameter)=0]"
		[Register ("getICCProfile", "()[B", "")]
		public unsafe byte[]? GetICCProfile ()
		{
			// "()[B" means no parameters, returning a Java byte array.
			const string __id = "getICCProfile.()[B";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// GetArray turns the Java byte[] into a managed array of element type byte and takes
			// over the local reference; the cast only narrows the object result.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ComponentMappingBox']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/ComponentMappingBox", DoNotGenerateAcw=true)]
	public sealed partial class ComponentMappingBox : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes.JP2Box {
		/// <summary>
		/// Class handle for ComponentMappingBox, still owned by its table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ComponentMappingBox without constructing a new one.
		/// </summary>
		internal ComponentMappingBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ComponentMappingBox']/constructor[@name='ComponentMappingBox' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io.RandomAccessIO'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", "")]
		public unsafe ComponentMappingBox (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO? @in, int boxStart) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in ColorSpecificationBox: a handle that is already bound means the
			// Java object exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null stream becomes a zero handle; a non-null one must be a Java.Lang.Object
				// for the cast to succeed.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue (boxStart);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", this, __args);
			} finally {
				// Holds the stream wrapper alive until both creation calls have used its handle.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Table for the ComponentMappingBox Java class, shared by all its wrappers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/ComponentMappingBox", typeof (ComponentMappingBox));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ComponentMappingBox']/method[@name='getNChannels' and count(parameter)=0]"
		[Register ("getNChannels", "()I", "")]
		public unsafe int NChannels {
			get {
				const string __id = "getNChannels.()I";
				// Channel count, read from Java on each access. The per-channel getters below take
				// a channel index as their only argument.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ComponentMappingBox']/method[@name='getCMP' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCMP", "(I)I", "")]
		public unsafe int GetCMP (int channel)
		{
			// "(I)I" means one int argument and an int result. For example, GetCMP(2) puts 2 in
			// the single slot and returns Java's int for that channel unchanged.
			const string __id = "getCMP.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (channel);
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ComponentMappingBox']/method[@name='getMTYP' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getMTYP", "(I)S", "")]
		public unsafe short GetMTYP (int channel)
		{
			const string __id = "getMTYP.(I)S";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (channel);
			// "(I)S" returns a Java short, fetched with the Int16 call so the signed 16-bit value
			// arrives as a C# short.
			return _members.InstanceMethods.InvokeAbstractInt16Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ComponentMappingBox']/method[@name='getPCOL' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPCOL", "(I)S", "")]
		public unsafe short GetPCOL (int channel)
		{
			const string __id = "getPCOL.(I)S";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (channel);
			// Same shape as GetMTYP: one int channel in, one Java short out.
			return _members.InstanceMethods.InvokeAbstractInt16Method (__id, this, __args);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ImageHeaderBox']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/ImageHeaderBox", DoNotGenerateAcw=true)]
	public sealed partial class ImageHeaderBox : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes.JP2Box {
		/// <summary>
		/// Class handle for ImageHeaderBox, owned by its table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ImageHeaderBox; no Java constructor runs.
		/// </summary>
		internal ImageHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='ImageHeaderBox']/constructor[@name='ImageHeaderBox' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io.RandomAccessIO'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", "")]
		public unsafe ImageHeaderBox (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO? @in, int boxStart) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when Java already built the object and only the managed peer is being
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same argument marshalling as the other box constructors: a zero handle stands in
				// for a null stream.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue (boxStart);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", this, __args);
			} finally {
				// Keeps the stream wrapper alive for the duration of the JNI calls.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Used by the constructor and the overrides above; the inherited JP2Box accessors keep
		/// using JP2Box's own table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/ImageHeaderBox", typeof (ImageHeaderBox));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/JP2Box", DoNotGenerateAcw=true)]
	public abstract partial class JP2Box : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/field[@name='boxEnd']"
		[Register ("boxEnd")]
		protected  /* internal may break JNI connectivity */ int BoxEnd {
			get {
				return _members.InstanceFields.GetInt32Value ("boxEnd.I", this);
			}
			set {
				// Writes straight into the Java object's field. It is protected, so only
				// subclasses can change it.
				_members.InstanceFields.SetValue ("boxEnd.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/field[@name='boxStart']"
		[Register ("boxStart")]
		protected  /* internal may break JNI connectivity */ int BoxStart {
			get {
				// Java int field read fresh on each get, keyed "boxStart.I".
				return _members.InstanceFields.GetInt32Value ("boxStart.I", this);
			}
			set {
				// Changes the Java object's boxStart directly.
				_members.InstanceFields.SetValue ("boxStart.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/field[@name='dataStart']"
		[Register ("dataStart")]
		protected  /* internal may break JNI connectivity */ int DataStart {
			get {
				// Java int field dataStart, read through JNI each time.
				return _members.InstanceFields.GetInt32Value ("dataStart.I", this);
			}
			set {
				// Writes dataStart on the Java object; no managed copy exists to keep in step.
				_members.InstanceFields.SetValue ("dataStart.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/field[@name='eol']"
		[Register ("eol")]
		public static string Eol {
			get {
				// Static Java field eol, fetched again on every read and turned into a .NET
				// string. The ! operator only silences the nullable warning and adds no runtime
				// check.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("eol.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/field[@name='in']"
		[Register ("in")]
		protected  /* internal may break JNI connectivity */ global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO? In {
			get {
				// Wraps the Java object held in the in field as IRandomAccessIO and takes over the
				// local reference produced by the field read.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO> (_members.InstanceFields.GetObjectValue ("in.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// The value is turned into a new local reference; a null value yields a zero
				// handle, which stores null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("in.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;", this, new JniObjectReference (native_value));
				} finally {
					// Deleting the local reference in finally frees it whether or not SetValue
					// throws. The Java field keeps its own reference to the object.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/field[@name='length']"
		[Register ("length")]
		public  /* internal may break JNI connectivity */ int Length {
			get {
				// Java int field length, public unlike the position fields, and read through JNI
				// each time.
				return _members.InstanceFields.GetInt32Value ("length.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("length.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/field[@name='type']"
		[Register ("type")]
		public static  /* internal may break JNI connectivity */ int Type {
			get {
				// Static Java field, so its value belongs to the JP2Box class and is not held
				// separately per box. Setting it changes what every reader of the field sees.
				return _members.StaticFields.GetInt32Value ("type.I");
			}
			set {
				_members.StaticFields.SetValue ("type.I", value);
			}
		}

		/// <summary>
		/// Class handle for the abstract JP2Box Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected so subclasses and JP2BoxInvoker can wrap Java objects that already exist.
		/// </summary>
		protected JP2Box (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/constructor[@name='JP2Box' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe JP2Box () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java already made the object and only the managed peer is being
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" with null arguments because this constructor takes none. GetType() gives the
			// concrete managed subclass, since JP2Box itself is abstract.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/constructor[@name='JP2Box' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io.RandomAccessIO'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", "")]
		public unsafe JP2Box (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO? @in, int boxStart) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Marshals the stream and start offset in the same way as the subclass
				// constructors.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue (boxStart);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", this, __args);
			} finally {
				// Keeps the stream wrapper reachable until creation has finished with its handle.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Caches the delegate that Java calls through when a managed subclass overrides
		/// TypeString; it is built on first request and then reused.
		/// </summary>
		static Delegate? cb_getTypeString;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on TypeString, so the runtime calls it when binding a
		/// managed override for Java, and it returns the cached delegate.
		/// </summary>
		static Delegate GetGetTypeStringHandler ()
		{
			// CreateDelegate wraps n_GetTypeString so that exceptions thrown in managed code are
			// passed to Java instead of crossing the JNI boundary unhandled.
			if (cb_getTypeString == null)
				cb_getTypeString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTypeString);
			return cb_getTypeString;
		}

		/// <summary>
		/// Entry point Java calls for getTypeString. It finds the managed wrapper for native__this,
		/// reads the possibly overridden TypeString, and returns a new Java string.
		/// </summary>
		static IntPtr n_GetTypeString (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference with Java, because the caller still owns
			// native__this.
			var __this = global::Java.Lang.Object.GetObject<JP2Box> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! as JP2Box;
			// NewString hands Java a new local reference; a null TypeString gives a zero handle,
			// which Java receives as null.
			return JNIEnv.NewString (__this.TypeString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Table for JP2Box itself; the field accessors above always use it, even when called on a
		/// subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/JP2Box", typeof (JP2Box));

		/// <summary>
		/// Virtual so a managed subclass can override it; Java reaches such an override through
		/// n_GetTypeString.
		/// </summary>
		public virtual unsafe string? TypeString {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/method[@name='getTypeString' and count(parameter)=0]"
			[Register ("getTypeString", "()Ljava/lang/String;", "GetGetTypeStringHandler")]
			get {
				const string __id = "getTypeString.()Ljava/lang/String;";
				// InvokeVirtualObjectMethod picks virtual or non-virtual dispatch by comparing
				// this object's type with JP2Box's peer type. As a result, an override that reads
				// base.TypeString reaches the Java implementation instead of calling itself
				// forever.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']/method[@name='getTypeString' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTypeString", "(I)Ljava/lang/String;", "")]
		public static unsafe string? GetTypeString (int t)
		{
			// "(I)Ljava/lang/String;" takes an int box type and returns a String; the int-to-name
			// mapping is done on the Java side.
			const string __id = "getTypeString.(I)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (t);
			// A static call needs no instance, only the class that _members resolves.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box.BoxType']"
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/JP2Box$BoxType", DoNotGenerateAcw=true)]
		protected internal partial class BoxType : global::Java.Util.Hashtable {
			/// <summary>
			/// new hides Hashtable's class_ref, so this nested type reports the JP2Box$BoxType
			/// class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java BoxType; it is protected, so only subclasses use it.
			/// </summary>
			protected BoxType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box.BoxType']/constructor[@name='JP2Box.BoxType' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			protected unsafe BoxType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the Java object already exists for this peer.
				if (Handle != IntPtr.Zero)
					return;

				// No-argument Java constructor; GetType() lets a managed subclass be created
				// through the same path.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// new hides Hashtable's table. The name uses $ for the nested Java class
			/// JP2Box$BoxType.
			/// </summary>
			static readonly new JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/JP2Box$BoxType", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes.JP2Box.BoxType));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box.BoxType']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("get", "(I)Ljava/lang/String;", "")]
			public static unsafe string? Get (int type)
			{
				const string __id = "get.(I)Ljava/lang/String;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (type);
				// Static call with the int type as its one argument. The resulting Java string is
				// converted and released, and a null result comes back as null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='JP2Box']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/JP2Box", DoNotGenerateAcw=true)]
	internal partial class JP2BoxInvoker : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes.JP2Box {

		/// <summary>
		/// Public constructor that lets the runtime create a concrete wrapper for a Java JP2Box
		/// whose class has no closer managed binding, since JP2Box itself cannot be instantiated.
		/// </summary>
		public JP2BoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Same Java class as JP2Box, but keyed to JP2BoxInvoker so the managed peer type matches
		/// this wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/JP2Box", typeof (JP2BoxInvoker));

		/// <summary>
		/// Hands the base machinery the invoker's own table in place of JP2Box's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Only ThresholdType is overridden. ThresholdClass is inherited from JP2Box, which names
		/// the same Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
