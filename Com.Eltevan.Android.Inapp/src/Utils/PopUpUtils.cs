/*
 * Wraps a Java object, reached through Instance, and calls its methods over JNI: recording and
 * checking a dismissed InApp with a Context, converting a float with a Context, and sizing from a
 * WebView width and height. Methods that take only numbers pass them by value and need no
 * try/finally. Methods that take Context or InApp keep those wrappers alive with GC.KeepAlive
 * until the Java call returns. The two constants live in the managed type itself and are read
 * without any JNI access.
 */
using System;
using Android.Runtime;

namespace Com.Eltevan.Android.Inapp.Utils
{
	/// <summary>
	/// <para>Clase para gestionar popups</para>
	/// </summary>
	/// <java-name>
	/// com/eltevan/android/inapp/Utils/PopUpUtils
	/// </java-name>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/Utils/PopUpUtils", DoNotGenerateAcw=true)]
	public sealed class PopUpUtils : Java.Lang.Object {
		/// <summary>
		/// Equals four times OneWeek (4 × 604800000 = 2419200000); because it is const, the value
		/// is compiled into calling code rather than read from the Java field.
		/// </summary>
		[global::Android.Runtime.Register ("ONE_MONTH")]
		public const long OneMonth = 2419200000;

		/// <summary>
		/// 604800000 is the product 7 × 24 × 60 × 60 × 1000, the count of milliseconds in seven
		/// days.
		/// </summary>
		[global::Android.Runtime.Register ("ONE_WEEK")]
		public const long OneWeek = 604800000;
		/// <summary>
		/// Class handle for the Java type, shared with ThresholdClass through _members.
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
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper binds.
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
		/// <para>Singleton de PopUpUtils accesible desde Java</para>
		/// </summary>
		/// <java-name>
		/// INSTANCE
		/// </java-name>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static Com.Eltevan.Android.Inapp.Utils.PopUpUtils Instance {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Java.Interop codegen is preserving this field.")]
			get {
				// Each access rereads the Java INSTANCE static field and wraps the returned local
				// reference, which the wrapper takes over.
				return global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Utils.PopUpUtils> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/eltevan/android/inapp/Utils/PopUpUtils;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Member table whose "name.signature" keys every method below uses to find its Java
		/// target.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/inapp/Utils/PopUpUtils", typeof (PopUpUtils));

		/// <summary>
		/// Runtime wrapping constructor; there is no public constructor.
		/// </summary>
		internal PopUpUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// <para>Save InApp as dismiss forever</para>
		/// </summary>
		/// <java-name>
		/// addNewInAppToDismissForever
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Suppressing all trimming warnings")]
		[global::Android.Runtime.Register ("addNewInAppToDismissForever", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)V", "")]
		public unsafe void AddNewInAppToDismissForever (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
		{
			// Both arguments are wrappers, so nothing needs deleting afterwards; the finally block
			// only keeps them alive.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) inApp)?.Handle ?? IntPtr.Zero);
				// A void call: Java returns no status, so the managed caller gets no indication of
				// whether anything was saved.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addNewInAppToDismissForever.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inApp);
			}
		}

		/// <summary>
		/// <para>Convert DP to PX</para>
		/// </summary>
		/// <java-name>
		/// changeToDP
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Suppressing all trimming warnings")]
		[global::Android.Runtime.Register ("changeToDP", "(Landroid/content/Context;F)F", "")]
		public unsafe float ChangeToDP (global::Android.Content.Context? context, float dip)
		{
			// Only the Context needs a KeepAlive; dip is a primitive copied into its slot.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				__args [1] = new global::Java.Interop.JniArgumentValue (dip);
				// The F markers in the signature send dip as a Java float and return a Java float
				// by value; a null context is sent as a Java null.
				return _members.InstanceMethods.InvokeNonvirtualSingleMethod ("changeToDP.(Landroid/content/Context;F)F", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Takes two ints and returns the Java double array as a managed double[], or null when
		/// Java returns null.
		/// </summary>
		[global::Android.Runtime.Register ("fullScreenResize", "(II)[D", "")]
		public unsafe double[]? FullScreenResize (int widthWebview, int heightWebview)
		{
			// No try/finally here: both arguments are primitives, so there is no local reference
			// to delete and no wrapper to keep alive.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (widthWebview);
			__args [1] = new global::Java.Interop.JniArgumentValue (heightWebview);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fullScreenResize.(II)[D", this, __args);
			// GetArray copies the Java double[] elements into a new managed array and, with
			// TransferLocalRef, releases the Java array reference; the cast is needed because
			// GetArray returns System.Array.
			return (double[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		/// <summary>
		/// <para>Checks if an InApp has been previously saved as dismiss forever</para>
		/// </summary>
		/// <java-name>
		/// isInAppDismissForever
		/// </java-name>
		[Obsolete ("deprecated")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Suppressing all trimming warnings")]
		[global::Android.Runtime.Register ("isInAppDismissForever", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)Z", "")]
		public unsafe bool IsInAppDismissForever (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
		{
			// Deprecated; sends the same Context and InApp pair as AddNewInAppToDismissForever and
			// returns the Java boolean.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) inApp)?.Handle ?? IntPtr.Zero);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isInAppDismissForever.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inApp);
			}
		}

		/// <summary>
		/// <para>Scale pop up</para>
		/// </summary>
		/// <java-name>
		/// scalePopUp
		/// </java-name>
		[global::Android.Runtime.Register ("scalePopUp", "(FF)D", "")]
		public unsafe double ScalePopUp (float widthWebview, float heightWebview)
		{
			// Unlike FullScreenResize, the sizes go as floats (FF) and one double comes back by
			// value, so no array or reference cleanup is involved.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (widthWebview);
			__args [1] = new global::Java.Interop.JniArgumentValue (heightWebview);
			// The D in the signature marks a Java double result, which
			// InvokeNonvirtualDoubleMethod returns directly.
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("scalePopUp.(FF)D", this, __args);
		}
	}
}
