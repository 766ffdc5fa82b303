/*
 * Wraps a Java ObErrorItem object so managed code can read and write its title, button text, error
 * type list and action through JNI calls. Each getter calls the Java getter nonvirtually and turns
 * the returned local reference into a managed string, list or peer, taking ownership of that
 * reference. Each setter turns the managed value into a JNI argument, makes the call, and then
 * releases any local reference it created. Every call resolves its Java method through the shared
 * static _members table, using a "name.signature" key. The constructors create the Java instance
 * in three ordered steps, and skip all of them when a handle already exists.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Error.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.error.entity']/class[@name='ObErrorItem']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/error/entity/ObErrorItem", DoNotGenerateAcw=true)]
	public sealed class ObErrorItem : global::Java.Lang.Object {

		public unsafe global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions Action {
			[Register ("getAction", "()Lcom/melnodex/onboarding/error/entity/ObErrorActions;", "")]
			get {
				// TransferLocalRef hands the returned local reference to the wrapper, so this
				// getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAction.()Lcom/melnodex/onboarding/error/entity/ObErrorActions;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAction", "(Lcom/melnodex/onboarding/error/entity/ObErrorActions;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null action is passed as a null Java reference; otherwise the peer's
					// existing handle is passed, so no local reference is created and the finally
					// block has nothing to delete.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAction.(Lcom/melnodex/onboarding/error/entity/ObErrorActions;)V", this, __args);
				} finally {
					// Keeps the managed peer, and so its handle, reachable until the JNI call has
					// used that handle.
					GC.KeepAlive (value);
				}
			}
		}

		public unsafe string ButtonText {
			[Register ("getButtonText", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getButtonText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setButtonText", "(Ljava/lang/String;)V", "")]
			set {
				// NewString creates a local reference that this setter owns, and the finally block
				// deletes it. Without that deletion, repeated sets would pile up local references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setButtonText.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Binds this managed type to the Java class name; every property and constructor looks up
		/// its Java method through this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/error/entity/ObErrorItem", typeof (ObErrorItem));

		/// <summary>
		/// JNI class handle for the bound Java class, read from the same peer members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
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
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the given
		/// reference or only borrows it.
		/// </summary>
		internal ObErrorItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.error.entity']/class[@name='ObErrorItem']/constructor[@name='ObErrorItem' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ObErrorItem () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when activation came from the Java side, so creating a
			// second Java object here would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// The order matters: StartCreateInstance allocates the object, SetHandle binds it to
			// this peer, and only then does FinishCreateInstance run the Java constructor, so the
			// peer is already linked while that constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.error.entity']/class[@name='ObErrorItem']/constructor[@name='ObErrorItem' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;com.melnodex.onboarding.error.entity.ErrorType&gt;'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.melnodex.onboarding.error.entity.ObErrorActions']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Lcom/melnodex/onboarding/error/entity/ObErrorActions;)V", "")]
		public unsafe ObErrorItem (string title, global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType> errorTypeList, string buttonText, global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions action) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_title = JNIEnv.NewString (title);
			// Converts the managed list into a local java.util.List reference for the constructor
			// argument; it is deleted in the finally block.
			IntPtr native_errorTypeList = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.ToLocalJniHandle (errorTypeList);
			IntPtr native_buttonText = JNIEnv.NewString (buttonText);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_title);
				__args [1] = new JniArgumentValue (native_errorTypeList);
				__args [2] = new JniArgumentValue (native_buttonText);
				__args [3] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				// The same signature string must be passed to both creation steps so they resolve
				// the same Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Lcom/melnodex/onboarding/error/entity/ObErrorActions;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Lcom/melnodex/onboarding/error/entity/ObErrorActions;)V", this, __args);
			} finally {
				// The three local references are needed only for the call, so they are released
				// whether construction succeeds or throws.
				JNIEnv.DeleteLocalRef (native_title);
				JNIEnv.DeleteLocalRef (native_errorTypeList);
				JNIEnv.DeleteLocalRef (native_buttonText);
				// Keeps the managed list and action reachable until the JNI call has finished with
				// the handles taken from them.
				global::System.GC.KeepAlive (errorTypeList);
				global::System.GC.KeepAlive (action);
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType> ErrorTypeList {
			[Register ("getErrorTypeList", "()Ljava/util/List;", "")]
			get {
				// FromJniHandle wraps the returned java.util.List as a managed IList and takes
				// over the local reference.
				return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getErrorTypeList.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setErrorTypeList", "(Ljava/util/List;)V", "")]
			set {
				// The converted list is a new local reference owned by this setter, so unlike the
				// Action setter it must be deleted afterward.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setErrorTypeList.(Ljava/util/List;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public unsafe string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "")]
			get {
				// GetString reads the Java string into a managed string and, through
				// TransferLocalRef, releases the returned local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTitle", "(Ljava/lang/String;)V", "")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTitle.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


	}
}
