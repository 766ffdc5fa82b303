/*
 * Wraps a Java model that holds a show count, a click count and a dismissed flag. C# can create it
 * empty, from those three values or from a JSON string, then read or write each value and turn it
 * back into an org.json JSONObject. Every property getter and setter is a non-virtual JNI call to
 * the matching Java getter or setter. The values therefore live only in the Java object, and
 * nothing is cached in C#. Member lookups go through the static _members table declared at the end
 * of InAppShow. A nested Companion class wraps the Java class InAppShow$Companion with its own
 * member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppShow']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppShow", DoNotGenerateAcw=true)]
	public sealed class InAppShow : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class InAppShow, resolved through the outer _members table, not the
		/// one inside Companion.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the InAppShow member table instead of its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, names the Java class and the C# type the table was
		/// built for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java InAppShow that already exists. It is internal, so C# callers outside
		/// the assembly create instances only through the public constructors.
		/// </summary>
		internal InAppShow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppShow']/constructor[@name='InAppShow' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe InAppShow () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, so one wrapper does not
			// create two Java objects.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// JNI signature of the no-argument Java constructor. It takes no arguments, so null is
			// passed in place of an argument buffer.
			const string __id = "()V";
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The wrapper takes over the new object's local reference before FinishCreateInstance
			// runs.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppShow']/constructor[@name='InAppShow' and count(parameter)=3]"
		[global::Android.Runtime.Register (".ctor", "(IIZ)V", "")]
		public unsafe InAppShow (int timesShowed, int timesClicked, bool wasDismissed) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the no-argument constructor.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(IIZ)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (timesShowed);
			__args [1] = new global::Java.Interop.JniArgumentValue (timesClicked);
			__args [2] = new global::Java.Interop.JniArgumentValue (wasDismissed);
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppShow']/constructor[@name='InAppShow' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe InAppShow (string jsonString) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the other constructors.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The JSON text is copied into a Java string, and the finally block frees its local
			// reference whether or not the Java constructor succeeds. What happens with malformed
			// JSON is decided by the Java class.
			IntPtr native_jsonString = JNIEnv.NewString (jsonString);
			try {
				const string __id = "(Ljava/lang/String;)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_jsonString);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonString);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppShow']/field[@name='INAPP_SHOW']"
		[Register ("INAPP_SHOW")]
		public const string InappShow = (string) "inAppShow";

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppShow']/method[@name='getTimesClicked' and count(parameter)=0]"
		public unsafe int TimesClicked {
			// Each accessor has its own Register attribute naming the Java getter or setter it
			// calls.
			[Register ("getTimesClicked", "()I", "")]
			get {
				const string __id = "getTimesClicked.()I";
				// Reads the count from the Java object on every access; the result comes back from
				// JNI as a plain int.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[Register ("setTimesClicked", "(I)V", "")]
			set {
				const string __id = "setTimesClicked.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The new value goes to Java as a jint. For example, TimesClicked = 3 calls
				// setTimesClicked(3), and the next read returns whatever getTimesClicked then
				// reports.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppShow']/method[@name='getTimesShowed' and count(parameter)=0]"
		public unsafe int TimesShowed {
			[Register ("getTimesShowed", "()I", "")]
			get {
				const string __id = "getTimesShowed.()I";
				// Same pattern as TimesClicked: every read is a new JNI call to the Java getter.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[Register ("setTimesShowed", "(I)V", "")]
			set {
				const string __id = "setTimesShowed.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppShow']/method[@name='getWasDismissed' and count(parameter)=0]"
		public unsafe bool WasDismissed {
			[Register ("getWasDismissed", "()Z", "")]
			get {
				const string __id = "getWasDismissed.()Z";
				// The Java boolean comes back as a C# bool.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[Register ("setWasDismissed", "(Z)V", "")]
			set {
				const string __id = "setWasDismissed.(Z)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The bool is sent as a jboolean, matching the Z in the setter's signature.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppShow']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject? ToJson ()
		{
			// The JNI name and signature string that the member table uses to find and cache the
			// method ID.
			const string __id = "toJson.()Lorg/json/JSONObject;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets the JSONObject wrapper take over the returned local reference.
			// A null Java result gives a null wrapper.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	/// <summary>
	/// Nested inside InAppShow in C#, but it wraps the separate Java class InAppShow$Companion and
	/// holds no reference to any InAppShow instance.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppShow$Companion", DoNotGenerateAcw=true)]
	public sealed class Companion : global::Java.Lang.Object {
		/// <summary>
		/// Class handle from Companion's own member table, not from the InAppShow table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Companion reference without creating a new one.
		/// </summary>
		internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppShow.Companion']/constructor[@name='InAppShow.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the outer constructors: no second Java object is made when a handle is
			// already set.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The marker may be null, in which case Java receives null.
				__args [0] = new global::Java.Interop.JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the marker wrapper reachable until the Java constructor returns, because
				// only its handle was sent to Java.
				GC.KeepAlive (_constructor_marker);
			}
		}

		/// <summary>
		/// Companion's own member table, keyed by the $Companion class name and separate from the
		/// InAppShow table below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppShow$Companion", typeof (Companion));
	}

	/// <summary>
	/// Member table for InAppShow, used by its constructors, its three properties and ToJson.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppShow", typeof (InAppShow));
	}
}
