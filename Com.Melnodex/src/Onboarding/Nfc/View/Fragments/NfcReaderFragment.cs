/*
 * Binds a Java fragment class whose callback methods come in error and success pairs for access
 * control, chip authentication, facial data and personal data, and each forwards its argument to
 * the Java method of the same name. Error callbacks carry an int code, while success callbacks
 * carry a bool or an entity object. All of these dispatch virtually, but OnVisible and OnInVisible
 * call the bound class's own Java code. Construction either creates a bare Java instance or passes
 * an NFCBACKey, an NFC Tag and an optional result listener to the Java constructor. The nested
 * Companion can only be constructed here.
 */
using AndroidX.Fragment.App;
using Com.Melnodex.Onboarding.Nfc.Entity;
using Org.Jmrtd;

namespace Com.Melnodex.Onboarding.Nfc.View.Fragments {

	/// <summary>
	/// <para>Clase a través de la cual se da soporte a las distintas operaciones requeridas para recuperar los datos NFC, se encarga de llamar los fragments adecuados y la refrescar la barra de progreso cuando se manden los callback.</para>
	/// </summary>
	/// <java-name>
	/// com/melnodex/onboarding/nfc/view/fragments/NfcReaderFragment
	/// </java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/view/fragments/NfcReaderFragment", DoNotGenerateAcw=true)]
	public sealed class NfcReaderFragment : AndroidX.Fragment.App.Fragment, global::Com.Melnodex.Onboarding.Nfc.INFCStepsListener.IView {

		/// <summary>
		/// Handle of the bound Java fragment class, read from _members.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Reports the bound Java class itself as the threshold the binding runtime compares
			// the peer against.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java fragment; used when the runtime needs a managed peer for a
		/// Java-created object.
		/// </summary>
		internal NfcReaderFragment (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/constructor[@name='NfcReaderFragment' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NfcReaderFragment () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already attached, so none is allocated.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Allocate, take over the handle, then run the "()V" constructor; the Java constructor
			// can only run once SetHandle has bound the object to this peer.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/constructor[@name='NfcReaderFragment' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.entity.NFCBACKey'] and parameter[2][@type='android.nfc.Tag'] and parameter[3][@type='com.melnodex.onboarding.nfc.NFCResultListener']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;Landroid/nfc/Tag;Lcom/melnodex/onboarding/nfc/NFCResultListener;)V", "")]
		public unsafe NfcReaderFragment (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCBACKey nfcbacKey, global::Android.Nfc.Tag tag, global::Com.Melnodex.Onboarding.Nfc.INFCResultListener? listener) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips allocation when a Java instance is already attached to this peer.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;
			try {
				// Three stack slots, in the order of the Java constructor's parameters: key, tag,
				// listener. Any null argument is sent as a zero handle, which Java receives as
				// null.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((nfcbacKey == null) ? global::System.IntPtr.Zero : nfcbacKey.Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((tag == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) tag).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((listener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Both calls use the same three-argument JNI signature, so the Java constructor
				// receives exactly these handles.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;Landroid/nfc/Tag;Lcom/melnodex/onboarding/nfc/NFCResultListener;)V", this.GetType (), __args);
				SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;Landroid/nfc/Tag;Lcom/melnodex/onboarding/nfc/NFCResultListener;)V", this, __args);
			} finally {
				// Keeps all three arguments reachable until the JNI calls have returned, so none
				// of their handles can be released mid-call.
				global::System.GC.KeepAlive (nfcbacKey);
				global::System.GC.KeepAlive (tag);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/method[@name='onAccessControlError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onAccessControlError", "(I)V", "")]
		public unsafe void OnAccessControlError (int errorCode)
		{
			// JNI id for onAccessControlError, which takes one int and returns void.
			const string __id = "onAccessControlError.(I)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The error code is passed as a Java int.
			__args [0] = new global::Java.Interop.JniArgumentValue (errorCode);
			// Virtual dispatch, so an override in the object's Java class handles the error.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/method[@name='onAccessControlSuccess' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("onAccessControlSuccess", "(Z)V", "")]
		public unsafe void OnAccessControlSuccess (bool result)
		{
			// JNI id for onAccessControlSuccess, where Z in the signature is a Java boolean.
			const string __id = "onAccessControlSuccess.(Z)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The bool is packed as a JNI boolean value.
			__args [0] = new global::Java.Interop.JniArgumentValue (result);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/method[@name='onChipAuthenticationError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onChipAuthenticationError", "(I)V", "")]
		public unsafe void OnChipAuthenticationError (int errorCode)
		{
			// JNI id for onChipAuthenticationError with a single int code.
			const string __id = "onChipAuthenticationError.(I)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (errorCode);
			// Virtual dispatch to the Java handler for chip authentication errors.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/method[@name='onChipAuthenticationSucess' and count(parameter)=1 and parameter[1][@type='org.jmrtd.ChipAuthenticationResult']]"
		[global::Android.Runtime.Register ("onChipAuthenticationSucess", "(Lorg/jmrtd/ChipAuthenticationResult;)V", "")]
		public unsafe void OnChipAuthenticationSucess (global::Org.Jmrtd.ChipAuthenticationResult chipAuthenticationResult)
		{
			// JNI id for onChipAuthenticationSucess, spelled as the Java method is, taking a
			// ChipAuthenticationResult from org.jmrtd.
			const string __id = "onChipAuthenticationSucess.(Lorg/jmrtd/ChipAuthenticationResult;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null result is sent as a zero handle; otherwise the result's Java handle is
				// passed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((chipAuthenticationResult == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) chipAuthenticationResult).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the result object reachable until Java has returned from the call.
				global::System.GC.KeepAlive (chipAuthenticationResult);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/method[@name='onFacialError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onFacialError", "(I)V", "")]
		public unsafe void OnFacialError (int errorCode)
		{
			// JNI id for onFacialError with one int code.
			const string __id = "onFacialError.(I)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (errorCode);
			// Virtual dispatch to the Java facial-error handler.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/method[@name='onFacialSucess' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.entity.NFCPhotoFacial']]"
		[global::Android.Runtime.Register ("onFacialSucess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V", "")]
		public unsafe void OnFacialSucess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial nfcPhotoFacial)
		{
			// JNI id for onFacialSucess, spelled as the Java method is, taking an NFCPhotoFacial.
			const string __id = "onFacialSucess.(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null facial entity becomes a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((nfcPhotoFacial == null) ? global::System.IntPtr.Zero : nfcPhotoFacial.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the facial entity reachable for the duration of the Java call.
				global::System.GC.KeepAlive (nfcPhotoFacial);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/method[@name='onInVisible' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onInVisible", "()V", "")]
		public unsafe void OnInVisible ()
		{
			// JNI id for onVisible's counterpart, which takes no arguments and returns void.
			const string __id = "onInVisible.()V";

			// Non-virtual call, which runs this class's Java implementation even if the Java
			// object's class overrides it; null stands for no arguments.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/method[@name='onPersonalDataError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onPersonalDataError", "(I)V", "")]
		public unsafe void OnPersonalDataError (int errorCode)
		{
			// JNI id for onPersonalDataError with one int code.
			const string __id = "onPersonalDataError.(I)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (errorCode);
			// Virtual dispatch to the Java personal-data error handler.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/method[@name='onPersonalDataSuccess' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.entity.NFCPersonalData']]"
		[global::Android.Runtime.Register ("onPersonalDataSuccess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V", "")]
		public unsafe void OnPersonalDataSuccess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData nfcPersonalData)
		{
			// JNI id for onPersonalDataSuccess, taking an NFCPersonalData.
			const string __id = "onPersonalDataSuccess.(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null personal-data entity is sent to Java as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((nfcPersonalData == null) ? global::System.IntPtr.Zero : nfcPersonalData.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the personal-data entity reachable until Java has returned.
				global::System.GC.KeepAlive (nfcPersonalData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment']/method[@name='onVisible' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onVisible", "()V", "")]
		public unsafe void OnVisible ()
		{
			// JNI id for onVisible, which takes no arguments and returns void.
			const string __id = "onVisible.()V";

			// Non-virtual like OnInVisible, so the bound class's own Java method body runs.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Peer metadata for the fragment class, supplying its class handle, method lookups and
		/// managed peer type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/view/fragments/NfcReaderFragment", typeof (NfcReaderFragment));

		/// <java-name>
		/// com/melnodex/onboarding/nfc/view/fragments/NfcReaderFragment$Companion
		/// </java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/view/fragments/NfcReaderFragment$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Handle of the Companion Java class, read from the Companion's own _members.
			/// </summary>
			internal static global::System.IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion object without running Java code.
			/// </summary>
			internal Companion (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcReaderFragment.Companion']/constructor[@name='NfcReaderFragment.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips allocation when a Java instance is already attached to this peer.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker is sent as a zero handle, which Java receives as null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker reachable until the JNI calls have returned.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Peer metadata for the Companion, keyed by its nested JNI class name.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/view/fragments/NfcReaderFragment$Companion", typeof (Companion));
		}
	}
}
