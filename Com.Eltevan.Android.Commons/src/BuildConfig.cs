/*
 * Exposes a Java build-information class to managed code. The build type, library package name and
 * version name are compiled into C# constants, while Debug is read from the Java static field each
 * time it is used. All JNI access, including the Java class handle, the type overrides and the
 * constructor, goes through the single static _members table.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons {
	[global::Android.Runtime.Register ("com/eltevan/android/commons/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {


		/// <summary>
		/// Held as a C# constant, so callers get this value at compile time and a different
		/// Java-side value would not show up here.
		/// </summary>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "debug";

		[global::Android.Runtime.Register ("DEBUG")]
		public static bool Debug {
			get {
				// Reads the Java static boolean field DEBUG on every access; the "Z" suffix is the
				// JNI signature for boolean, and the lookup needs exactly that name and type.
				return _members.StaticFields.GetBooleanValue ("DEBUG.Z");
			}
		}

		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.eltevan.android.commons";

		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "5.18.0";

		/// <summary>
		/// Handle of the Java class itself, taken from _members rather than from any instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These overrides give the runtime the Java class and the managed type to use when
		/// dispatching calls, both drawn from the same _members table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with RequiresUnreferencedCodeAttribute or RequiresDynamicCodeAttribute require usage of APIs that cannot be statically analyzed.", Justification = "Implemented in base type")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with RequiresUnreferencedCodeAttribute or RequiresDynamicCodeAttribute require usage of APIs that cannot be statically analyzed.", Justification = "Implemented in base type")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with RequiresUnreferencedCodeAttribute or RequiresDynamicCodeAttribute require usage of APIs that cannot be statically analyzed.", Justification = "Implemented in base type")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the incoming JNI reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Ties the Java class name to this managed type; a static initializer, so it is ready
		/// before any member above reads it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/commons/BuildConfig", typeof (BuildConfig));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with RequiresUnreferencedCodeAttribute or RequiresDynamicCodeAttribute require usage of APIs that cannot be statically analyzed.", Justification = "Implemented in base type")]
		public unsafe BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the base constructor already left a handle in place, a Java object exists and
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// "()V" selects the Java constructor that takes no arguments and returns nothing.
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Takes over the local reference from the creation call, so the wrapper owns the new
			// Java object.
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs after SetHandle because it receives this wrapper, which by then must carry the
			// new handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
