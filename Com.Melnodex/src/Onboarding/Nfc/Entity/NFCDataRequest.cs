/*
 * Groups the results of an NFC read in one Java object: an access-control flag, a chip
 * authentication result, execution info, a facial photo and personal data. Each part is reached
 * through a property that calls the matching Java getter or setter, so nothing is stored in .NET.
 * The only public constructor takes no arguments, so the parts are filled in through the setters.
 * ToJSON asks the Java object for its JSON form.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCDataRequest']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/entity/NFCDataRequest", DoNotGenerateAcw=true)]
	public sealed class NFCDataRequest : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class reference for com/melnodex/onboarding/nfc/entity/NFCDataRequest.
		/// </summary>
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Both threshold members read _members, so the runtime treats this Java class and this
		/// managed type as the boundary for dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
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
		/// Used when Java hands back an existing instance; transfer says whether this peer takes
		/// over the reference.
		/// </summary>
		internal NFCDataRequest (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// All members below resolve their Java methods through this table by name and JNI
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/entity/NFCDataRequest", typeof (NFCDataRequest));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCDataRequest']/constructor[@name='NFCDataRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NFCDataRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Allocate, bind the handle, then run the Java constructor, in that order, as in the
			// other bindings.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCDataRequest']/method[@name='isAccessControl' and count(parameter)=0]"
		public unsafe bool AccessControl {
			[global::Android.Runtime.Register ("isAccessControl", "()Z", "")]
			get {
				// A JNI boolean comes back as a plain value, so no reference needs releasing.
				const string __id = "isAccessControl.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setAccessControl", "(Z)V", "")]
			set {
				const string __id = "setAccessControl.(Z)V";
				// A bool passes by value with no Java object behind it, so this setter needs no
				// try/finally, unlike the object setters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCDataRequest']/method[@name='getChipAuthenticationResult' and count(parameter)=0]"
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Entity.NFCChipAuthenticationResult ChipAuthenticationResult {
			[global::Android.Runtime.Register ("getChipAuthenticationResult", "()Lcom/melnodex/onboarding/nfc/entity/NFCChipAuthenticationResult;", "")]
			get {
				// GetObject returns a .NET peer typed as NFCChipAuthenticationResult for the Java
				// reference and releases the local reference. A null from Java still comes back as
				// null despite the !.
				const string __id = "getChipAuthenticationResult.()Lcom/melnodex/onboarding/nfc/entity/NFCChipAuthenticationResult;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCChipAuthenticationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setChipAuthenticationResult", "(Lcom/melnodex/onboarding/nfc/entity/NFCChipAuthenticationResult;)V", "")]
			set {
				const string __id = "setChipAuthenticationResult.(Lcom/melnodex/onboarding/nfc/entity/NFCChipAuthenticationResult;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed to setChipAuthenticationResult as Java null; what
					// that does depends on the Java setter.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper reachable until the call returns, so its Java reference
					// stays valid while Java uses it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCDataRequest']/method[@name='getNfcExecutionInfo' and count(parameter)=0]"
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Entity.NFCExecutionInfo NfcExecutionInfo {
			// Register ties each accessor to its Java method name and signature. NfcExecutionInfo,
			// NfcPhotoFacial and PersonalData repeat the getter and setter pattern of
			// ChipAuthenticationResult.
			[global::Android.Runtime.Register ("getNfcExecutionInfo", "()Lcom/melnodex/onboarding/nfc/entity/NFCExecutionInfo;", "")]
			get {
				const string __id = "getNfcExecutionInfo.()Lcom/melnodex/onboarding/nfc/entity/NFCExecutionInfo;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCExecutionInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setNfcExecutionInfo", "(Lcom/melnodex/onboarding/nfc/entity/NFCExecutionInfo;)V", "")]
			set {
				const string __id = "setNfcExecutionInfo.(Lcom/melnodex/onboarding/nfc/entity/NFCExecutionInfo;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Same null-to-Java-null rule and KeepAlive as the other object setters.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCDataRequest']/method[@name='getNfcPhotoFacial' and count(parameter)=0]"
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial NfcPhotoFacial {
			[global::Android.Runtime.Register ("getNfcPhotoFacial", "()Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;", "")]
			get {
				const string __id = "getNfcPhotoFacial.()Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setNfcPhotoFacial", "(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V", "")]
			set {
				const string __id = "setNfcPhotoFacial.(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCDataRequest']/method[@name='getPersonalData' and count(parameter)=0]"
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData PersonalData {
			[global::Android.Runtime.Register ("getPersonalData", "()Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;", "")]
			get {
				const string __id = "getPersonalData.()Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setPersonalData", "(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V", "")]
			set {
				const string __id = "setPersonalData.(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCDataRequest']/method[@name='toJSON' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJSON", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject ToJSON ()
		{
			const string __id = "toJSON.()Lorg/json/JSONObject;";
			// Serializing the whole request happens in Java; the result is wrapped as a .NET
			// JSONObject peer that owns the returned reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
