/*
 * Wraps the Java class com.eltevan.android.inapp.models.InAppLayoutFeatures so managed code can
 * create instances and read or write its six string values over JNI. Each constructor builds the
 * Java object through the shared _members table and binds the resulting handle to this wrapper.
 * Each accessor then calls a Java getter or setter, found by a key made of the method name and its
 * JNI signature. Managed strings are turned into temporary Java strings that are released in
 * finally blocks, and returned Java strings come back as managed strings. The nested Companion
 * wraps the Java companion class and offers only construction and type plumbing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppLayoutFeatures", DoNotGenerateAcw=true)]
	public sealed class InAppLayoutFeatures : global::Java.Lang.Object {


		// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/constructor[@name='InAppLayoutFeatures' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe InAppLayoutFeatures () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so the
			// constructor returns instead of creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance creates the Java object for the no-argument ()V signature.
				// SetHandle then takes over the returned local reference as this wrapper's handle,
				// so the wrapper is bound before FinishCreateInstance completes construction with
				// the same signature.
				JniObjectReference native__p0 = _members.InstanceMethods.StartCreateInstance ("()V", (this as global::Java.Lang.Object).GetType (), null);
				SetHandle (native__p0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/constructor[@name='InAppLayoutFeatures' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe InAppLayoutFeatures (string size, string text, string a, string b, string g, string r) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each managed argument becomes a new Java string local reference before the try. All
			// six are deleted in the finally block once construction has ended, whether it
			// succeeded or threw.
			IntPtr native_size = global::Android.Runtime.JNIEnv.NewString (size);
			IntPtr native_text = global::Android.Runtime.JNIEnv.NewString (text);
			IntPtr native_a = global::Android.Runtime.JNIEnv.NewString (a);
			IntPtr native_b = global::Android.Runtime.JNIEnv.NewString (b);
			IntPtr native_g = global::Android.Runtime.JNIEnv.NewString (g);
			IntPtr native_r = global::Android.Runtime.JNIEnv.NewString (r);
			try {
				// Slot order must follow the Java constructor's parameter order: 0 size, 1 text, 2
				// a, 3 b, 4 g, 5 r. All six share the String type, so swapping two lines would
				// compile and run but hand Java the values in the wrong positions.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_size);
				__args [1] = new JniArgumentValue (native_text);
				__args [2] = new JniArgumentValue (native_a);
				__args [3] = new JniArgumentValue (native_b);
				__args [4] = new JniArgumentValue (native_g);
				__args [5] = new JniArgumentValue (native_r);
				// The signature lists six Ljava/lang/String; parameters and V for a void result.
				// It must match the Java constructor exactly, or the lookup fails when this line
				// runs.
				JniObjectReference native__p0 = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", (this as global::Java.Lang.Object).GetType (), __args);
				SetHandle (native__p0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the six temporary local references so that repeated construction does not
				// fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_size);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_text);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_a);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_b);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_g);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_r);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/constructor[@name='InAppLayoutFeatures' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe InAppLayoutFeatures (global::Org.Json.JSONObject? jsonObject) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the other constructors: an already bound handle skips Java
			// construction.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null jsonObject reaches Java as null (IntPtr.Zero). Otherwise the wrapper's
				// existing handle is passed directly, so there is no local reference to delete
				// afterwards.
				__args [0] = new JniArgumentValue (jsonObject == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
				JniObjectReference native__p0 = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;)V", (this as global::Java.Lang.Object).GetType (), __args);
				SetHandle (native__p0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Keeps the managed JSONObject wrapper reachable until the Java constructor has
				// returned, so a collection cannot release its handle in the middle of the call.
				global::System.GC.KeepAlive (jsonObject);
			}
		}

		/// <summary>
		/// Per-class cache of JNI lookups shared by every constructor and accessor in this class.
		/// Each member is resolved by its name.signature key against the Java class at the JNI path
		/// given here, so a typo in any key string only shows up when that member is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppLayoutFeatures", typeof (InAppLayoutFeatures));

		/// <summary>
		/// Gives the Java.Lang.Object base the same _members table, so calls made through the base
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// Raw JNI class handle for InAppLayoutFeatures, read from the cached peer type. Internal
		/// code uses it where a class reference is needed.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the base which Java class and managed type this
		/// wrapper stands for. Both values come from _members, so they stay consistent with the
		/// registered path.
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
		/// whether the wrapper takes over that reference or only borrows it.
		/// </summary>
		internal InAppLayoutFeatures (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/method[@name='getSize' and count(parameter)=0]"
		public unsafe string? Size {
			[Register ("getSize", "()Ljava/lang/String;", "")]
			get {
				// The key is the Java name getSize joined to its signature: () for no arguments
				// and Ljava/lang/String; for the result. InvokeNonvirtualObjectMethod calls this
				// class's getSize directly, without virtual dispatch.
				const string __id = "getSize.()Ljava/lang/String;";
				
				
				JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString builds the managed string from the returned Java string. With
				// TransferLocalRef it also releases the local reference that the call produced.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSize", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setSize.(Ljava/lang/String;)V";
				
				// The value is copied into a new Java string, and its local reference is deleted
				// in finally after setSize returns or throws.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/method[@name='getText' and count(parameter)=0]"
		public unsafe string? Text {
			[Register ("getText", "()Ljava/lang/String;", "")]
			get {
				// Same getter pattern as Size, keyed to getText.
				const string __id = "getText.()Ljava/lang/String;";
				
				
				JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setText", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setText.(Ljava/lang/String;)V";
				
				// Same setter pattern as Size. The temporary Java string is always released in the
				// finally block.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/method[@name='getA' and count(parameter)=0]"
		[Register ("getA", "()Ljava/lang/String;", "")]
		public unsafe string? GetA ()
		{
			// GetA, GetB, GetG and GetR share one shape: a nonvirtual call by key with no
			// arguments, then GetString takes over and releases the returned reference.
			const string __id = "getA.()Ljava/lang/String;";
			
			
			JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/method[@name='getB' and count(parameter)=0]"
		[Register ("getB", "()Ljava/lang/String;", "")]
		public unsafe string? GetB ()
		{
			// Key for getB; it differs from the getA key only in the method name.
			const string __id = "getB.()Ljava/lang/String;";
			
			
			JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/method[@name='getG' and count(parameter)=0]"
		[Register ("getG", "()Ljava/lang/String;", "")]
		public unsafe string? GetG ()
		{
			// Key for getG; the signature is the same no-argument, String-returning form.
			const string __id = "getG.()Ljava/lang/String;";
			
			
			JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/method[@name='getR' and count(parameter)=0]"
		[Register ("getR", "()Ljava/lang/String;", "")]
		public unsafe string? GetR ()
		{
			// Key for getR; the signature is the same no-argument, String-returning form.
			const string __id = "getR.()Ljava/lang/String;";
			
			
			JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/method[@name='setA' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setA", "(Ljava/lang/String;)V", "")]
		public unsafe void SetA (string? value)
		{
			// SetA, SetB, SetG and SetR share one shape: create a Java string, pass it as the
			// single argument, and delete its local reference in finally even if the Java setter
			// throws.
			const string __id = "setA.(Ljava/lang/String;)V";
			
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/method[@name='setB' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setB", "(Ljava/lang/String;)V", "")]
		public unsafe void SetB (string? value)
		{
			// Key for setB: one String parameter and a void result.
			const string __id = "setB.(Ljava/lang/String;)V";
			
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/method[@name='setG' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setG", "(Ljava/lang/String;)V", "")]
		public unsafe void SetG (string? value)
		{
			// Key for setG: one String parameter and a void result.
			const string __id = "setG.(Ljava/lang/String;)V";
			
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/method[@name='setR' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setR", "(Ljava/lang/String;)V", "")]
		public unsafe void SetR (string? value)
		{
			// Key for setR: one String parameter and a void result.
			const string __id = "setR.(Ljava/lang/String;)V";
			
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// The call is nonvirtual, so it always reaches the setR declared on
				// InAppLayoutFeatures.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/class[@name='Companion']"
		[Register ("com/eltevan/android/inapp/models/InAppLayoutFeatures$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Lookup cache for the nested Java class; the $ in the JNI path names Companion as an
			/// inner class of InAppLayoutFeatures.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppLayoutFeatures$Companion", typeof (Companion));

			/// <summary>
			/// JNI class handle of the companion class, taken from its own _members table rather
			/// than from the outer class's table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType identify the companion class and its managed type
			/// to the base.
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
			/// Wraps an existing Java companion reference; transfer sets who owns it.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppLayoutFeatures']/class[@name='Companion']/constructor[@name='InAppLayoutFeatures.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java construction when a handle is already bound.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The single marker argument is passed as Java null when the managed value is
					// null, otherwise as its existing handle.
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					JniObjectReference native__p0 = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", (this as global::Java.Lang.Object).GetType (), __args);
					SetHandle (native__p0.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker wrapper alive until the Java constructor has finished.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}
		}

	}
}
