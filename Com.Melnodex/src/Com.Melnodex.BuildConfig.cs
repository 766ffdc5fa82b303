/*
 * Makes the Java build constants available as C# compile-time constants and ties this managed type
 * to its Java class through one static JniPeerMembers instance, _members. The class_ref,
 * JniPeerMembers, ThresholdClass and ThresholdType members all read from _members, so they resolve
 * to the same Java class. The public constructor creates a Java object only when no handle is
 * attached yet, while the internal constructor wraps a Java reference that already exists.
 */
using System;
using Android.Runtime;

namespace Com.Melnodex {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/melnodex/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex']/class[@name='BuildConfig']/field[@name='BUILD_TIME']"
		[Register ("BUILD_TIME")]
		public const string BuildTime = "06/18/2024 16:55:17 +0200";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "com.melnodex";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex']/class[@name='BuildConfig']/field[@name='PRODUCT_NAME']"
		[Register ("PRODUCT_NAME")]
		public const string ProductName = "OnBoardingSDK";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex']/class[@name='BuildConfig']/field[@name='PRODUCT_VERSION']"
		[Register ("PRODUCT_VERSION")]
		public const string ProductVersion = "4.1.3";
		/// <summary>
		/// Returns the raw JNI handle of the Java class held by _members; `new` hides the base
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static _members so that member lookups made through this instance use
			// this class's Java peer instead of the base class's.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the same class handle as class_ref, because both read _members.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Returns the managed type that _members was created with, which is
			// typeof(BuildConfig).
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Built once, when the type is first initialized, from the JNI name and
		/// typeof(BuildConfig); every peer property above depends on it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/melnodex/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides how ownership of that handle
		/// passes to this object.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so a second Java instance is
			// not created for the same managed object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature of the no-argument constructor, and both the start and
			// finish calls below use it.
			const string __id = "()V";
			// The Java object is created for the runtime type rather than for BuildConfig alone,
			// so a subclass gets its own Java class.
			global::Java.Interop.JniObjectReference __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef gives ownership of the new local reference to this object.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs after SetHandle, so the instance passed in already carries its Java handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
