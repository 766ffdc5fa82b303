/*
 * Wraps a Java object that is built from a view and an Android Context. The Do methods start steps
 * on the Java side: access control with a card service and key, then chip authentication, facial
 * image and personal data. The On methods pass results into it, either as objects, a success flag,
 * or int error codes. Every call is a JNI virtual call found by its name-and-signature string
 * through _members. Managed arguments become Java handles, or null, and KeepAlive holds them until
 * the call returns. The class implements both the presenter interface and the finish-listener
 * interface, so one instance can fill either role.
 */
using System;

namespace Com.Melnodex.Onboarding.Nfc.Presenter
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type: the registered
	/// Java class already exists, and this type only mirrors it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/melnodex/onboarding/nfc/presenter/NFCPresenter", DoNotGenerateAcw=true)]
	public sealed class NFCPresenter : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.INFCStepsListener.IPresenter, global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener
	{

		/// <summary>
		/// This is the JNI class handle from the peer type that _members holds. Unlike the other
		/// classes here, it does not use the new modifier.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base resolves members through this table, so it must return this class's own table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This and ThresholdType identify this binding's Java class and managed type to the base
		/// machinery.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/presenter/NFCPresenter", typeof (global::Com.Melnodex.Onboarding.Nfc.Presenter.NFCPresenter));

		/// <summary>
		/// Only code in this assembly can wrap an existing Java reference as an NFCPresenter. No
		/// Java constructor runs, and ownership of the handle follows transfer.
		/// </summary>
		internal NFCPresenter (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/constructor[@name='NFCPresenter' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.NFCStepsListener.View'] and parameter[2][@type='android.content.Context']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' usage is invalid. 'requiresUnreferencedCode' must match the requirement of the target constructor.", Justification = "The target Java constructor only calls into other constructors or the base constructor.")]
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/NFCStepsListener$View;Landroid/content/Context;)V", "")]
		public unsafe NFCPresenter (global::Com.Melnodex.Onboarding.Nfc.INFCStepsListener.IView view, global::Android.Content.Context context) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, construction stops here so that a second Java
			// presenter is not created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// The view is an interface, so it is cast to Java.Lang.Object to reach its handle.
				// A non-null view that is not a Java.Lang.Object makes this cast throw
				// InvalidCastException before any Java call is made. A null view is passed as Java
				// null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// The same null-to-IntPtr.Zero rule applies to context.
				__args [1] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The signature names the nested Java type NFCStepsListener$View and
				// android.content.Context, in that order. It must match the Java constructor
				// exactly.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/NFCStepsListener$View;Landroid/content/Context;)V", this.GetType (), __args);
				// The handle is attached before the Java constructor runs, so calls into managed
				// code during construction can find this peer.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/NFCStepsListener$View;Landroid/content/Context;)V", this, __args);
			} finally {
				// Both arguments stay reachable until the Java constructor has returned, so their
				// handles remain valid for the whole call.
				GC.KeepAlive (view);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='doAccessControl' and count(parameter)=2 and parameter[1][@type='net.sf.scuba.smartcards.CardService'] and parameter[2][@type='com.melnodex.onboarding.nfc.entity.NFCBACKey']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("doAccessControl", "(Lnet/sf/scuba/smartcards/CardService;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;)V", "")]
		public unsafe void DoAccessControl (global::Net.SF.Scuba.Smartcards.CardService cs, global::Com.Melnodex.Onboarding.Nfc.Entity.NFCBACKey nfcbacKey)
		{
			// __id must match the Java method's name and full signature exactly, including both
			// parameter class paths.
			const string __id = "doAccessControl.(Lnet/sf/scuba/smartcards/CardService;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A non-null cs must be a Java.Lang.Object, or the cast throws. A null cs becomes
				// Java null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((cs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cs).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((nfcbacKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nfcbacKey).Handle);
				// InvokeAbstractVoidMethod makes a virtual JNI call, so the method is resolved on
				// the Java object's runtime class.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Both arguments are kept alive until Java returns from doAccessControl.
				global::System.GC.KeepAlive (cs);
				global::System.GC.KeepAlive (nfcbacKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='doChipAuthentication' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("doChipAuthentication", "()V", "")]
		public unsafe void DoChipAuthentication ()
		{
			// The method takes no arguments, so null is passed. Whatever it produces is not
			// returned through this wrapper, because the method is void.
			const string __id = "doChipAuthentication.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='doFacialImage' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("doFacialImage", "()V", "")]
		public unsafe void DoFacialImage ()
		{
			// The same no-argument virtual call as DoChipAuthentication, aimed at doFacialImage.
			const string __id = "doFacialImage.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='doPersonalData' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("doPersonalData", "()V", "")]
		public unsafe void DoPersonalData ()
		{
			// The same no-argument virtual call, aimed at doPersonalData.
			const string __id = "doPersonalData.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='onAccessControlError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("onAccessControlError", "(I)V", "")]
		public unsafe void OnAccessControlError (int errorCode)
		{
			// The error code is passed to Java as it is. This wrapper does not interpret or
			// range-check it.
			const string __id = "onAccessControlError.(I)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (errorCode);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='onAccessControlFinish' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='org.jmrtd.PassportService']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("onAccessControlFinish", "(ZLorg/jmrtd/PassportService;)V", "")]
		public unsafe void OnAccessControlFinish (bool result, global::Org.Jmrtd.PassportService passportService)
		{
			// The bool is marshalled as a JNI boolean (Z). passportService may be null, in which
			// case Java receives null.
			const string __id = "onAccessControlFinish.(ZLorg/jmrtd/PassportService;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// The result flag takes the first slot, which matches the order (Z,
				// PassportService) in the signature.
				__args [0] = new global::Java.Interop.JniArgumentValue (result);
				__args [1] = new global::Java.Interop.JniArgumentValue ((passportService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Only the object argument needs KeepAlive; the bool is copied by value into the
				// argument buffer.
				global::System.GC.KeepAlive (passportService);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='onChipAuthenticationError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("onChipAuthenticationError", "(I)V", "")]
		public unsafe void OnChipAuthenticationError (int errorCode)
		{
			// The error code is forwarded as it is, in the same way as the other error callbacks.
			const string __id = "onChipAuthenticationError.(I)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (errorCode);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='onChipAuthenticationSucess' and count(parameter)=1 and parameter[1][@type='org.jmrtd.ChipAuthenticationResult']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("onChipAuthenticationSucess", "(Lorg/jmrtd/ChipAuthenticationResult;)V", "")]
		public unsafe void OnChipAuthenticationSucess (global::Org.Jmrtd.ChipAuthenticationResult chipAuthenticationResult)
		{
			// __id must match the Java method name character for character. The managed method's
			// name can change without affecting the lookup, but this string cannot.
			const string __id = "onChipAuthenticationSucess.(Lorg/jmrtd/ChipAuthenticationResult;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A non-null result must be a Java.Lang.Object, or the cast throws. A null result
				// becomes Java null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((chipAuthenticationResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chipAuthenticationResult).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The result object is kept alive until onChipAuthenticationSucess has returned in
				// Java.
				global::System.GC.KeepAlive (chipAuthenticationResult);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='onFacialError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("onFacialError", "(I)V", "")]
		public unsafe void OnFacialError (int errorCode)
		{
			// The int error code is forwarded unchanged to onFacialError.
			const string __id = "onFacialError.(I)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (errorCode);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='onFacialSucess' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.entity.NFCPhotoFacial']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("onFacialSucess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V", "")]
		public unsafe void OnFacialSucess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial nfcPhotoFacial)
		{
			// __id must match the Java name and signature exactly, as in the chip authentication
			// callback.
			const string __id = "onFacialSucess.(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null nfcPhotoFacial becomes Java null. A non-null one must be a
				// Java.Lang.Object to supply its handle.
				__args [0] = new global::Java.Interop.JniArgumentValue ((nfcPhotoFacial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nfcPhotoFacial).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The photo wrapper stays reachable until the Java call finishes.
				global::System.GC.KeepAlive (nfcPhotoFacial);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='onPersonalDataError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("onPersonalDataError", "(I)V", "")]
		public unsafe void OnPersonalDataError (int errorCode)
		{
			// The int error code is forwarded unchanged to onPersonalDataError.
			const string __id = "onPersonalDataError.(I)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (errorCode);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.presenter']/class[@name='NFCPresenter']/method[@name='onPersonalDataSuccess' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.entity.NFCPersonalData']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is not expected to be trimmed, due to Java calling requirements.")]
		[global::Android.Runtime.Register ("onPersonalDataSuccess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V", "")]
		public unsafe void OnPersonalDataSuccess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData nfcPersonalData)
		{
			// __id must match the Java method's name and signature exactly, including the
			// NFCPersonalData class path.
			const string __id = "onPersonalDataSuccess.(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null nfcPersonalData is passed as Java null; otherwise its handle is passed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((nfcPersonalData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nfcPersonalData).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The personal data wrapper stays reachable until Java returns, so its handle
				// cannot be released mid-call.
				global::System.GC.KeepAlive (nfcPersonalData);
			}
		}

	}
}
