/*
 * Gives .NET read access to a Java in-app properties object: its action, content address, click
 * and show counts, a dismiss flag and a show time. Every property read makes a fresh non-virtual
 * JNI call through the shared _members table, so nothing is cached and each value reflects the
 * Java object at that moment. Object results come back as peers or strings, primitives as they
 * are.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppProperties']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppProperties", DoNotGenerateAcw=true)]
	public class InAppProperties : global::Java.Lang.Object {
		/// <summary>
		/// Resolved once. The getters below look up their methods in it by the name and signature
		/// held in each __id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppProperties", typeof (InAppProperties));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used by the runtime when a Java InAppProperties is wrapped. transfer governs ownership
		/// of the reference.
		/// </summary>
		protected InAppProperties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppProperties']/method[@name='getAction' and count(parameter)=0]"
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppAction? Action {
			[Register ("getAction", "()Lcom/eltevan/android/inapp/models/InAppAction;", "")]
			get {
				const string __id = "getAction.()Lcom/eltevan/android/inapp/models/InAppAction;";
				// The call is non-virtual, so Java subclass overrides of getAction are bypassed.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject returns the registered managed peer for this Java object if one
				// exists, or otherwise wraps it as InAppAction. The local reference is taken over
				// and released, and a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppProperties']/method[@name='getContentUrl' and count(parameter)=0]"
		public unsafe string? ContentUrl {
			[Register ("getContentUrl", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getContentUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the Java string and releases the local reference. A null from Java
				// stays null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppProperties']/method[@name='getNumberOfClicks' and count(parameter)=0]"
		public unsafe int NumberOfClicks {
			[Register ("getNumberOfClicks", "()I", "")]
			get {
				const string __id = "getNumberOfClicks.()I";
				// A Java int maps directly to a 32-bit int, so there is no reference to release.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppProperties']/method[@name='getNumberOfShows' and count(parameter)=0]"
		public unsafe int NumberOfShows {
			[Register ("getNumberOfShows", "()I", "")]
			get {
				const string __id = "getNumberOfShows.()I";
				// Read the same way as NumberOfClicks, through a separate getter.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppProperties']/method[@name='getDismissForever' and count(parameter)=0]"
		public unsafe bool DismissForever {
			[Register ("getDismissForever", "()Z", "")]
			get {
				const string __id = "getDismissForever.()Z";
				// A Java boolean becomes bool with no conversion step.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppProperties']/method[@name='getShowTime' and count(parameter)=0]"
		public unsafe int ShowTime {
			[Register ("getShowTime", "()I", "")]
			get {
				const string __id = "getShowTime.()I";
				// Passed through unchanged. Its unit is whatever the Java getter returns.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}
	}
}
