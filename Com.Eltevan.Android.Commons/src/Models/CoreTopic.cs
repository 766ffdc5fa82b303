/*
 * Wraps a Java topic object and exposes five read-only values from it: three strings and two
 * booleans. Each getter makes a fresh nonvirtual JNI call on the underlying Java instance, so
 * nothing is cached on the managed side. String results are copied into .NET strings and their
 * local references released. Boolean results come back as primitives with nothing to release.
 * ParentCode is returned as a plain string, and nothing here resolves it to another topic.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreTopic']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/models/CoreTopic", DoNotGenerateAcw=true)]
	public class CoreTopic : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all five getters, so the Java class and method IDs it resolves are reused on
		/// later calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/CoreTopic", typeof (CoreTopic));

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
		/// Only the runtime or a derived wrapper can attach this to an existing Java topic. Nothing
		/// here creates a new one from managed code.
		/// </summary>
		protected CoreTopic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreTopic']/method[@name='getCode' and count(parameter)=0]"
		public unsafe string? Code {
			[Register ("getCode", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCode.()Ljava/lang/String;";
				// Nonvirtual, so the getter declared on this Java class runs even when the Java
				// object is a subclass that overrides it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Releases the local reference after copying the string. A null Java string yields
				// null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreTopic']/method[@name='getName' and count(parameter)=0]"
		public unsafe string? Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreTopic']/method[@name='getVisible' and count(parameter)=0]"
		public unsafe bool Visible {
			[Register ("getVisible", "()Z", "")]
			get {
				const string __id = "getVisible.()Z";
				// The Java boolean is returned directly as a bool, so unlike the string getters
				// there is no reference to convert or release.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreTopic']/method[@name='getSubscribe' and count(parameter)=0]"
		public unsafe bool Subscribe {
			[Register ("getSubscribe", "()Z", "")]
			get {
				const string __id = "getSubscribe.()Z";
				// Same pattern as Visible. Each read is a new JNI call, so a loop that checks
				// Subscribe repeatedly crosses into Java every time.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreTopic']/method[@name='getParentCode' and count(parameter)=0]"
		public unsafe string? ParentCode {
			[Register ("getParentCode", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getParentCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// If the Java getter returns null this is null, so callers should check it before
				// using it as a key.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
