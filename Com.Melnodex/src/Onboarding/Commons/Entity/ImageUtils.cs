/*
 * Exposes a Java class ImageUtils and its nested Java class ImageUtils$Companion to .NET through
 * JNI; the Companion instance methods work on Bitmaps, byte arrays, files, streams and Context
 * values. Each wrapper method turns its managed arguments into JNI argument values and calls the
 * named Java method nonvirtually through a static JniPeerMembers table. It then wraps the returned
 * local reference as a Bitmap, string or byte array that takes ownership of that reference. Java
 * strings, arrays and stream adapters made for a call are released in a finally block, and
 * GC.KeepAlive holds managed peers until the call returns. Byte array inputs are copied back after
 * the call, so changes made on the Java side reach the caller's array, and warning 1591 for
 * missing XML documentation is off until the end.
 */
#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Commons.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/ImageUtils", DoNotGenerateAcw=true)]
	public sealed class ImageUtils : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java ImageUtils class, read from the shared _members table; `new` hides
		/// the inherited member of the same name, so code in this type gets this class's handle
		/// rather than a base class's.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the static _members table, so member lookups made by the Java.Lang.Object base
		/// resolve against the ImageUtils Java class; the attributes hide the property from the
		/// debugger and from editor completion lists.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the JNI class handle and managed type stored in
		/// _members; they read the same table as class_ref, so all three always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new Java object; transfer says
		/// whether this wrapper takes ownership of that reference or only borrows it.
		/// </summary>
		internal ImageUtils (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils']/constructor[@name='ImageUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ImageUtils () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so the
			// constructor returns instead of creating a second Java object for one wrapper.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// JNI signature of the Java no-argument constructor: empty parentheses for no
			// parameters and V for a void return.
			const string __id = "()V";

			// StartCreateInstance returns a local reference to the new Java object; null stands
			// for the argument array, which matches the empty signature.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef hands that local reference to this wrapper, which then owns it; the
			// calls run in the order StartCreateInstance, SetHandle, FinishCreateInstance, so the
			// wrapper is bound before creation is completed.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Static table of JNI members for the Java class, keyed by its slash-separated JNI name
		/// and tied to this managed type; class_ref, both Threshold properties and the constructor
		/// all read it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/commons/entity/ImageUtils", typeof (global::Com.Melnodex.Onboarding.Commons.Entity.ImageUtils));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']"
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/ImageUtils$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Same pattern as the outer class, but bound to ImageUtils$Companion, where $ is the
			/// JNI separator for a class nested inside another Java class.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the Companion's own member table, not the outer class's, so lookups from the
			/// base resolve against ImageUtils$Companion.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType both come from the Companion's _members, matching
			/// class_ref above.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Companion Java reference without creating a new Java object;
			/// transfer decides whether this wrapper takes ownership of it.
			/// </summary>
			internal Companion (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/constructor[@name='ImageUtils.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java object already backs this wrapper, so no second
				// one is created.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				// Signature of a Java constructor taking one
				// kotlin.jvm.internal.DefaultConstructorMarker and returning void; the managed
				// parameter is passed through as that argument.
				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				try {
					// One JniArgumentValue slot on the stack, matching the single parameter in the
					// signature; the buffer lives only for this call.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker is sent as a zero handle, which JNI receives as a Java null;
					// otherwise the peer's handle is passed as is.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Creation uses the same three steps as the outer constructor, with __args
					// carrying the marker into both StartCreateInstance and FinishCreateInstance.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the marker object reachable until the Java constructor returns, since
					// only its raw handle was placed in __args.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='JPEGByteArrayToBitmap' and count(parameter)=1 and parameter[1][@type='byte[]']]"
			[global::Android.Runtime.Register ("JPEGByteArrayToBitmap", "([B)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap? JPEGByteArrayToBitmap (byte[]? input)
			{
				// JNIEnv.NewArray copies the managed bytes into a new Java byte[] and returns its
				// local reference, which the finally block releases.
				global::System.IntPtr native_input = global::Android.Runtime.JNIEnv.NewArray (input);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_input);
					// Signature ([B)Landroid/graphics/Bitmap; means one byte array in and a Bitmap
					// out; nonvirtual invocation calls exactly this Java method on this Companion
					// instance.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("JPEGByteArrayToBitmap.([B)Landroid/graphics/Bitmap;", this, __args);
					// GetObject wraps the returned local reference as a Bitmap and, with
					// TransferLocalRef, takes ownership of it, so no DeleteLocalRef is needed for
					// the result.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Only when an array was passed: CopyArray writes the Java array's contents
					// back into input, so bytes the Java method changed reach the caller, and then
					// the Java array's local reference is released.
					if (input != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_input, input);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_input);
					}
					// Keeps input reachable until the copy-back has finished.
					global::System.GC.KeepAlive (input);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='bitmapToBase64' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
			[global::Android.Runtime.Register ("bitmapToBase64", "(Landroid/graphics/Bitmap;)Ljava/lang/String;", "")]
			public unsafe string BitmapToBase64 (global::Android.Graphics.Bitmap? bitmap)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null bitmap is sent as a zero handle, so the Java method receives null
					// instead of the call failing on the managed side.
					__args [0] = new global::Java.Interop.JniArgumentValue ((bitmap == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
					// Signature (Landroid/graphics/Bitmap;)Ljava/lang/String; means a Bitmap in
					// and a Java string out.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("bitmapToBase64.(Landroid/graphics/Bitmap;)Ljava/lang/String;", this, __args);
					// GetString copies the Java string into a .NET string and, because of
					// TransferLocalRef, releases the local reference.
					return global::Android.Runtime.JNIEnv.GetString (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Bitmap wrapper alive until the call returns, since only its raw
					// handle was passed; if it were collected early, its handle could be released
					// while Java still reads it.
					global::System.GC.KeepAlive (bitmap);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='bitmapToByteArray' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
			[global::Android.Runtime.Register ("bitmapToByteArray", "(Landroid/graphics/Bitmap;)[B", "")]
			public unsafe byte[]? BitmapToByteArray (global::Android.Graphics.Bitmap? input)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((input == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) input).Handle);
					// Signature (Landroid/graphics/Bitmap;)[B means a Bitmap in and a Java byte
					// array out.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("bitmapToByteArray.(Landroid/graphics/Bitmap;)[B", this, __args);
					// GetArray copies the Java byte[] into a new managed array of the given
					// element type and frees the reference; the cast is needed because GetArray
					// returns a general Array.
					return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
					global::System.GC.KeepAlive (input);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='bitmapToFile' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("bitmapToFile", "(Landroid/graphics/Bitmap;Ljava/lang/String;)V", "")]
			public unsafe void BitmapToFile (global::Android.Graphics.Bitmap? bitmap, string picPath)
			{
				// NewString makes a Java string from picPath; it is deleted in finally whether the
				// call returns or throws.
				global::System.IntPtr native_picPath = global::Android.Runtime.JNIEnv.NewString (picPath);
				try {
					// Two slots, filled in the signature's order: the bitmap handle first, then
					// the path string.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue ((bitmap == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue (native_picPath);
					// Void Java method with signature
					// (Landroid/graphics/Bitmap;Ljava/lang/String;)V, so nothing comes back and
					// only the arguments need cleanup.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("bitmapToFile.(Landroid/graphics/Bitmap;Ljava/lang/String;)V", this, __args);
				} finally {
					// Only the Bitmap needs KeepAlive; picPath was copied into its own Java
					// string, whose reference is released here.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_picPath);
					global::System.GC.KeepAlive (bitmap);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='bitmapToJPEGByteArray' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
			[global::Android.Runtime.Register ("bitmapToJPEGByteArray", "(Landroid/graphics/Bitmap;I)[B", "")]
			public unsafe byte[]? BitmapToJPEGByteArray (global::Android.Graphics.Bitmap? input, int qa)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue ((input == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) input).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue (qa);
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("bitmapToJPEGByteArray.(Landroid/graphics/Bitmap;I)[B", this, __args);
					// Same conversion as BitmapToByteArray: the returned Java byte[] becomes a new
					// managed array and its reference is freed.
					return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
					global::System.GC.KeepAlive (input);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='compressBitmap' and count(parameter)=4 and parameter[1][@type='java.io.File'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[global::Android.Runtime.Register ("compressBitmap", "(Ljava/io/File;III)V", "")]
			public unsafe void CompressBitmap (global::Java.IO.File? file, int sampleSize, int quality, int sizeLimit)
			{
				try {
					// Four slots for file, sampleSize, quality and sizeLimit; JNI matches them by
					// position against (Ljava/io/File;III)V, so swapping two of the int arguments
					// would still compile and run but hand the Java method the wrong values.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
					__args [0] = new global::Java.Interop.JniArgumentValue ((file == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue (sampleSize);
					__args [2] = new global::Java.Interop.JniArgumentValue (quality);
					__args [3] = new global::Java.Interop.JniArgumentValue (sizeLimit);
					// Void call, so the method returns nothing and throws if the Java method
					// throws.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("compressBitmap.(Ljava/io/File;III)V", this, __args);
				} finally {
					// Only file needs KeepAlive; the three ints are copied by value into the
					// argument slots.
					global::System.GC.KeepAlive (file);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='convertDpToPixel' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.content.Context']]"
			[global::Android.Runtime.Register ("convertDpToPixel", "(FLandroid/content/Context;)F", "")]
			public unsafe float ConvertDpToPixel (float dp, global::Android.Content.Context? context)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					// dp goes into slot 0 as a JNI float, matching the F that opens the signature.
					__args [0] = new global::Java.Interop.JniArgumentValue (dp);
					__args [1] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					// InvokeNonvirtualSingleMethod is used because the trailing F is a Java float,
					// which maps to System.Single.
					return _members.InstanceMethods.InvokeNonvirtualSingleMethod ("convertDpToPixel.(FLandroid/content/Context;)F", this, __args);
				} finally {
					// Keeps the Context wrapper alive while Java uses its handle.
					global::System.GC.KeepAlive (context);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='convertPixelsToDp' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.content.Context']]"
			[global::Android.Runtime.Register ("convertPixelsToDp", "(FLandroid/content/Context;)F", "")]
			public unsafe float ConvertPixelsToDp (float px, global::Android.Content.Context? context)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue (px);
					__args [1] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					// Same shape as ConvertDpToPixel with px as the float argument; both
					// signatures are (FLandroid/content/Context;)F, so only the Java method name
					// tells them apart.
					return _members.InstanceMethods.InvokeNonvirtualSingleMethod ("convertPixelsToDp.(FLandroid/content/Context;)F", this, __args);
				} finally {
					// Keeps the Context wrapper alive while Java uses its handle.
					global::System.GC.KeepAlive (context);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='decodeImage' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.InputStream']]"
			[global::Android.Runtime.Register ("decodeImage", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/InputStream;)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap? DecodeImage (global::Android.Content.Context? context, string mimeType, global::System.IO.Stream inputStream)
			{
				// Two Java references are made before the try: a Java string holding mimeType and,
				// on the next line, a Java InputStream.
				global::System.IntPtr native_mimeType = global::Android.Runtime.JNIEnv.NewString (mimeType);
				// InputStreamAdapter.ToLocalJniHandle wraps the .NET inputStream as a Java
				// InputStream local reference, so Java reads from the managed stream during the
				// call.
				global::System.IntPtr native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
					__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue (native_mimeType);
					__args [2] = new global::Java.Interop.JniArgumentValue (native_inputStream);
					// Three arguments in signature order: Context, the mimeType string and the
					// adapted InputStream, with a Bitmap returned.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("decodeImage.(Landroid/content/Context;Ljava/lang/String;Ljava/io/InputStream;)Landroid/graphics/Bitmap;", this, __args);
					// The returned Bitmap wrapper takes ownership of the local reference through
					// TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Both local references made above are released here; context and inputStream
					// are then kept alive, the stream because the adapter reads from it while Java
					// runs.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mimeType);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inputStream);
					global::System.GC.KeepAlive (context);
					global::System.GC.KeepAlive (inputStream);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='drawableToBitmap' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[global::Android.Runtime.Register ("drawableToBitmap", "(Landroid/graphics/drawable/Drawable;)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap DrawableToBitmap (global::Android.Graphics.Drawables.Drawable? drawable)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null drawable is sent as a zero handle, which Java receives as null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((drawable == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) drawable).Handle);
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("drawableToBitmap.(Landroid/graphics/drawable/Drawable;)Landroid/graphics/Bitmap;", this, __args);
					// The ! only silences the compiler's nullable warning; it adds no run-time
					// check on the Bitmap that GetObject returns.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (drawable);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='encondeByteArrayToString' and count(parameter)=1 and parameter[1][@type='byte[]']]"
			[global::Android.Runtime.Register ("encondeByteArrayToString", "([B)Ljava/lang/String;", "")]
			public unsafe string EncondeByteArrayToString (byte[]? input)
			{
				// Same byte-array pattern as JPEGByteArrayToBitmap: input is copied into a new
				// Java byte[] whose reference is released after the call.
				global::System.IntPtr native_input = global::Android.Runtime.JNIEnv.NewArray (input);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_input);
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("encondeByteArrayToString.([B)Ljava/lang/String;", this, __args);
					// Signature ([B)Ljava/lang/String; means a byte array in and a Java string
					// out, copied here into a .NET string.
					return global::Android.Runtime.JNIEnv.GetString (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// When input was passed, the Java array's contents are copied back into it
					// before the reference is deleted.
					if (input != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_input, input);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_input);
					}
					global::System.GC.KeepAlive (input);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='fileJPGToByteArray' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("fileJPGToByteArray", "(Ljava/lang/String;)[B", "")]
			public unsafe byte[]? FileJPGToByteArray (string pathJPGFile)
			{
				// pathJPGFile becomes a new Java string; no KeepAlive follows, since no managed
				// peer's handle is passed, only this new reference, which the finally block
				// deletes.
				global::System.IntPtr native_pathJPGFile = global::Android.Runtime.JNIEnv.NewString (pathJPGFile);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_pathJPGFile);
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fileJPGToByteArray.(Ljava/lang/String;)[B", this, __args);
					// The returned Java byte[] is copied into a new managed array and its local
					// reference is freed.
					return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pathJPGFile);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='getFileInStringByteBase64' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("getFileInStringByteBase64", "(Ljava/lang/String;)Ljava/lang/String;", "")]
			public unsafe string GetFileInStringByteBase64 (string filename)
			{
				// filename becomes a new Java string, released in finally; as with
				// FileJPGToByteArray, no peer needs KeepAlive.
				global::System.IntPtr native_filename = global::Android.Runtime.JNIEnv.NewString (filename);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_filename);
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFileInStringByteBase64.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
					// Signature (Ljava/lang/String;)Ljava/lang/String; means string in and string
					// out, copied into a .NET string.
					return global::Android.Runtime.JNIEnv.GetString (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filename);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='getStatusBarHeight' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[global::Android.Runtime.Register ("getStatusBarHeight", "(Landroid/content/Context;)I", "")]
			public unsafe int GetStatusBarHeight (global::Android.Content.Context? context)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getStatusBarHeight.(Landroid/content/Context;)I", this, __args);
				} finally {
					// Keeps the Context wrapper alive while Java uses its handle.
					global::System.GC.KeepAlive (context);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='isBitmapEmpty' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
			[global::Android.Runtime.Register ("isBitmapEmpty", "(Landroid/graphics/Bitmap;)Z", "")]
			public unsafe bool IsBitmapEmpty (global::Android.Graphics.Bitmap? myBitmap)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((myBitmap == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) myBitmap).Handle);
					// The trailing Z is a Java boolean, returned as a .NET bool by
					// InvokeNonvirtualBooleanMethod.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isBitmapEmpty.(Landroid/graphics/Bitmap;)Z", this, __args);
				} finally {
					// Keeps myBitmap alive until the call returns, since only its handle was
					// passed.
					global::System.GC.KeepAlive (myBitmap);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='pictureFrameDataToBitmap' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='android.hardware.Camera.Parameters']]"
			[global::Android.Runtime.Register ("pictureFrameDataToBitmap", "([BLandroid/hardware/Camera$Parameters;)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap? PictureFrameDataToBitmap (byte[]? data, global::Android.Hardware.Camera.Parameters? parameters)
			{
				// data is copied into a new Java byte[] before the call; parameters, a
				// Camera.Parameters peer, is passed by its handle.
				global::System.IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
					__args [1] = new global::Java.Interop.JniArgumentValue ((parameters == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
					// In the signature, Camera$Parameters marks Parameters as a class nested
					// inside android.hardware.Camera.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("pictureFrameDataToBitmap.([BLandroid/hardware/Camera$Parameters;)Landroid/graphics/Bitmap;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// When data was passed, the Java array's contents are copied back into it,
					// then the array reference is released.
					if (data != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
					}
					// Both managed inputs stay reachable until the copy-back and the call have
					// finished.
					global::System.GC.KeepAlive (data);
					global::System.GC.KeepAlive (parameters);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='previewFrameDataToJPEGByteArray' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='android.hardware.Camera.Parameters']]"
			[global::Android.Runtime.Register ("previewFrameDataToJPEGByteArray", "([BLandroid/hardware/Camera$Parameters;)[B", "")]
			public unsafe byte[]? PreviewFrameDataToJPEGByteArray (byte[]? data, global::Android.Hardware.Camera.Parameters? parameters)
			{
				// Same inputs as PictureFrameDataToBitmap: the byte array is copied into a new
				// Java byte[] and Camera.Parameters goes by handle.
				global::System.IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
					__args [1] = new global::Java.Interop.JniArgumentValue ((parameters == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("previewFrameDataToJPEGByteArray.([BLandroid/hardware/Camera$Parameters;)[B", this, __args);
					// The result is a Java byte[], the trailing [B in the signature, copied into a
					// new managed array.
					return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
					// When data was passed, its contents are refreshed from the Java array before
					// that reference is deleted.
					if (data != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
					}
					global::System.GC.KeepAlive (data);
					global::System.GC.KeepAlive (parameters);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='previewFrameYuvDataToBitmap' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='android.hardware.Camera.Parameters']]"
			[global::Android.Runtime.Register ("previewFrameYuvDataToBitmap", "([BLandroid/hardware/Camera$Parameters;)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap? PreviewFrameYuvDataToBitmap (byte[]? data, global::Android.Hardware.Camera.Parameters? parameters)
			{
				global::System.IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
					__args [1] = new global::Java.Interop.JniArgumentValue ((parameters == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
					// Same argument shape as the two preceding methods, but signature
					// ([BLandroid/hardware/Camera$Parameters;)Landroid/graphics/Bitmap; returns a
					// Bitmap wrapped by GetObject.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("previewFrameYuvDataToBitmap.([BLandroid/hardware/Camera$Parameters;)Landroid/graphics/Bitmap;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// When data was passed, Java-side changes are copied back into it and the
					// array reference is released.
					if (data != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
					}
					// data and parameters stay reachable until the Java method returns.
					global::System.GC.KeepAlive (data);
					global::System.GC.KeepAlive (parameters);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='rotateBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='float']]"
			[global::Android.Runtime.Register ("rotateBitmap", "(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap? RotateBitmap (global::Android.Graphics.Bitmap? source, float angle)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue ((source == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
					// angle is passed as a JNI float, the F in
					// (Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;.
					__args [1] = new global::Java.Interop.JniArgumentValue (angle);
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("rotateBitmap.(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;", this, __args);
					// The returned Bitmap wrapper owns the local reference through
					// TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps source alive until the call returns, since only its handle was passed.
					global::System.GC.KeepAlive (source);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='rotateIfNecessary' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
			[global::Android.Runtime.Register ("rotateIfNecessary", "(Landroid/content/Context;Ljava/lang/String;Z)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap? RotateIfNecessary (global::Android.Content.Context? context, string picPath, bool areWeInVideoSelfie)
			{
				// picPath becomes a new Java string, deleted in finally.
				global::System.IntPtr native_picPath = global::Android.Runtime.JNIEnv.NewString (picPath);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
					__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue (native_picPath);
					// areWeInVideoSelfie is sent as a JNI boolean, the Z at the end of the
					// parameter list.
					__args [2] = new global::Java.Interop.JniArgumentValue (areWeInVideoSelfie);
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("rotateIfNecessary.(Landroid/content/Context;Ljava/lang/String;Z)Landroid/graphics/Bitmap;", this, __args);
					// Three arguments in signature order: Context, path string and boolean, with a
					// Bitmap returned and wrapped here.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the path string; context is kept alive because Java used its
					// handle.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_picPath);
					global::System.GC.KeepAlive (context);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='ImageUtils.Companion']/method[@name='writeBytesToFile' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='java.io.File']]"
			[global::Android.Runtime.Register ("writeBytesToFile", "(Ljava/io/InputStream;Ljava/io/File;)V", "")]
			public unsafe void WriteBytesToFile (global::System.IO.Stream @is, global::Java.IO.File? file)
			{
				// Wraps the .NET stream @is as a Java InputStream local reference; @is is the C#
				// escape that lets the reserved word is serve as a parameter name.
				global::System.IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_is);
					// A null file is sent as a zero handle; argument order must match
					// (Ljava/io/InputStream;Ljava/io/File;)V.
					__args [1] = new global::Java.Interop.JniArgumentValue ((file == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
					// Void call, so nothing is returned; the Java method reads from the adapted
					// stream during this call.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("writeBytesToFile.(Ljava/io/InputStream;Ljava/io/File;)V", this, __args);
				} finally {
					// Releases the adapter's local reference, then keeps the stream and the File
					// wrapper alive until this point.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_is);
					global::System.GC.KeepAlive (@is);
					global::System.GC.KeepAlive (file);
				}
			}

			/// <summary>
			/// The Companion's own member table, separate from the outer class's _members and keyed
			/// by ImageUtils$Companion; every Invoke call in this class looks up its Java method
			/// here by name plus signature, such as
			/// bitmapToFile.(Landroid/graphics/Bitmap;Ljava/lang/String;)V.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/commons/entity/ImageUtils$Companion", typeof (global::Com.Melnodex.Onboarding.Commons.Entity.ImageUtils.Companion));
		}
	}
}
#pragma warning restore 1591
