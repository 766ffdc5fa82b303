/*
 * Exposes the Java class com/eltevan/android/customer/BuildConfig to managed code. The two build
 * strings are C# constants, while Debug reads the Java static boolean each time it is accessed.
 * All Java access goes through the static _members table, which is keyed by the Java class name
 * and resolves field and constructor lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace Com.Eltevan.Android.Customer {
	/// <java-name>
	/// com/eltevan/android/customer/BuildConfig
	/// </java-name>
	[global::Android.Runtime.Register ("com/eltevan/android/customer/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <java-name>
		/// BUILD_TYPE
		/// </java-name>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "debug";

		/// <java-name>
		/// LIBRARY_PACKAGE_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.eltevan.android.customer";

		/// <java-name>
		/// DEBUG
		/// </java-name>
		[global::Android.Runtime.Register ("DEBUG")]
		public static bool Debug {
			// The id is the Java field name plus its JNI type code, where Z means boolean. This
			// value is fetched over JNI on every read, unlike the two constants above, which are
			// fixed into calling code when that code is built.
			get {
				const string __id = "DEBUG.Z";
				var __v = _members.StaticFields.GetBooleanValue (__id);
				return __v;
			}
		}
		/// <summary>
		/// Raw JNI handle of the Java class held by _members; it is borrowed, not a new reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// ThresholdClass and ThresholdType report this bound Java class and managed type to the
		/// Java.Lang.Object base, both taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an already existing Java object is wrapped; transfer says whether this wrapper
		/// takes over the incoming reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/customer/BuildConfig", typeof (BuildConfig));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.customer']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already attached means a Java object exists, so creating another
			// here would put two Java objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The start step yields a local reference. SetHandle with TransferLocalRef makes
				// this wrapper own the object and releases that local reference, and the finish
				// step then completes construction for the same "()V" signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
