/*
 * Gives managed code access to the Java UploadAndCheckOperationThreadImp class. This class is an
 * Android AsyncTask that also implements the upload-and-check operation's listener and thread
 * interfaces. The public constructor turns a listener, several strings, a DataConexion and a list
 * of identifiers into JNI arguments and creates the Java object. Every other member forwards to
 * the Java method of the same name through the shared _members lookup, by name and signature.
 * DoInBackground converts its argument array to Java and writes the elements back afterwards. The
 * nested Companion wraps the class's Kotlin companion object.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Dobbackend.Library.Entities;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation {
	/// <summary>
	/// DoNotGenerateAcw and sealed: managed code uses the existing Java class as it is, and no Java
	/// subclass is created for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThreadImp", DoNotGenerateAcw=true)]
	public sealed class UploadAndCheckOperationThreadImp : global::Android.OS.AsyncTask, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation.IUploadAndCheckOperationListener, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation']/class[@name='UploadAndCheckOperationThreadImp']"
		[global::Android.Runtime.RegisterAttribute ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThreadImp$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation']/class[@name='UploadAndCheckOperationThreadImp.Companion']/constructor[@name='UploadAndCheckOperationThreadImp.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]			unsafe public Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle can already be set when the peer is being made for an existing Java
				// object; the Java constructor must not run a second time, so the method returns
				// early.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __jnienv_0 = stackalloc JniArgumentValue [1];
					// A null marker is passed to Java as a null reference.
					__jnienv_0 [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Two-step creation: StartCreateInstance allocates the object and returns a
					// local reference, SetHandle makes this peer own it, and FinishCreateInstance
					// then runs the Java constructor with the marker.
					var __ret = JniPeerMembers.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __jnienv_0);
					SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
					JniPeerMembers.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __jnienv_0);
				} finally {
					// Keeps the marker's managed peer reachable until the JNI calls that used its
					// handle have finished.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Peer metadata for the companion class; class_ref, JniPeerMembers, ThresholdClass and
			/// ThresholdType all read from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThreadImp$Companion", typeof (UploadAndCheckOperationThreadImp.Companion));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "621: JniPeerMembers instance should not be in static context.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "See comment on member.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					// This is intentionally left as an instance property; see:
					// https://github.com/xamarin/java.interop/pull/601
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Omitting this call to prevent breaking change.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					// This is intentionally left as an instance property; see:
					// https://github.com/xamarin/java.interop/pull/601
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps a Java companion object that already exists; no Java constructor runs.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// Peer metadata for the outer class, shared by all instances; every method below uses it
		/// to find its Java method by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThreadImp", typeof (UploadAndCheckOperationThreadImp));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "See comment on member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				// This is intentionally left as an instance property; see:
				// https://github.com/xamarin/java.interop/pull/601
				return _members;
			}
		}

		/// <summary>
		/// Both threshold properties report the class and managed type read from _members, the same
		/// values for every instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Omitting this call to prevent breaking change.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				// This is intentionally left as an instance property; see:
				// https://github.com/xamarin/java.interop/pull/601
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Omitting this call to prevent breaking change.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				// This is intentionally left as an instance property; see:
				// https://github.com/xamarin/java.interop/pull/601
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when an existing Java object is given to managed code; it takes the reference as
		/// the transfer mode says and runs no Java constructor.
		/// </summary>
		internal UploadAndCheckOperationThreadImp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation']/class[@name='UploadAndCheckOperationThreadImp']/constructor[@name='UploadAndCheckOperationThreadImp' and count(parameter)=7 and parameter[1][@type='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation.UploadAndCheckOperationThread.listener'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.melnodex.dobbackend.library.entities.DataConexion'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.util.ArrayList']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread$listener;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/dobbackend/library/entities/DataConexion;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;)V", "")]
		public unsafe UploadAndCheckOperationThreadImp (global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener? listener, string? type, string? dataInBase64, global::Com.Melnodex.Dobbackend.Library.Entities.DataConexion? dataConexion, string? userId, string? tokenAuth, global::System.Collections.Generic.IList<string>? identifiers)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a handle is already set, for the same reason as in
			// Companion.
			if (Handle != IntPtr.Zero)
				return;

			// Each string argument becomes a new Java string local reference, and each one is
			// deleted in the finally block below.
			IntPtr native_type = JNIEnv.NewString (type);
			IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
			IntPtr native_userId = JNIEnv.NewString (userId);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			// The identifiers list is turned into a local reference to a Java list; the Java
			// constructor declares this parameter as java.util.ArrayList.
			IntPtr native_identifiers = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (identifiers);
			try {
				// Seven slots, in the order the Java signature gives: listener, type,
				// dataInBase64, dataConexion, userId, tokenAuth, identifiers. Reordering them
				// would pass arguments to the wrong parameters.
				JniArgumentValue* __jnienv_0 = stackalloc JniArgumentValue [7];
				// Object arguments pass their existing handles, or a Java null, so unlike the
				// strings they create no local references that would need freeing.
				__jnienv_0 [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__jnienv_0 [1] = new JniArgumentValue (native_type);
				__jnienv_0 [2] = new JniArgumentValue (native_dataInBase64);
				__jnienv_0 [3] = new JniArgumentValue ((dataConexion == null) ? IntPtr.Zero : dataConexion.Handle);
				__jnienv_0 [4] = new JniArgumentValue (native_userId);
				__jnienv_0 [5] = new JniArgumentValue (native_tokenAuth);
				__jnienv_0 [6] = new JniArgumentValue (native_identifiers);
				var __ret = JniPeerMembers.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread$listener;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/dobbackend/library/entities/DataConexion;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;)V", this.GetType (), __jnienv_0);
				// SetHandle makes this peer own the newly allocated Java object before
				// FinishCreateInstance runs the Java constructor on it.
				SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread$listener;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/dobbackend/library/entities/DataConexion;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;)V", this, __jnienv_0);
			} finally {
				// Frees every local reference made above, whether or not construction throws, so
				// failures do not leave entries in the limited JNI local reference table.
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
				JNIEnv.DeleteLocalRef (native_identifiers);
				// Keeps the managed listener, connection data and list reachable until the JNI
				// call that used their handles has finished.
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (dataConexion);
				global::System.GC.KeepAlive (identifiers);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation']/class[@name='UploadAndCheckOperationThreadImp']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[global::Android.Runtime.Register ("onPostExecute", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		unsafe void OnPostExecute (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			// Passes the ErrorCode handle, or a Java null, to the Java onPostExecute. Although
			// this method is private on the managed side, the call is still made through the
			// shared member lookup.
			try {
				JniArgumentValue* __jnienv_0 = stackalloc JniArgumentValue [1];
				__jnienv_0 [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onPostExecute.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, __jnienv_0);
			} finally {
				// Keeps errorCode reachable until the Java call has used its handle.
				global::System.GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation']/class[@name='UploadAndCheckOperationThreadImp']/method[@name='onUpdateProgressUploadAndCheckFile' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onUpdateProgressUploadAndCheckFile", "(I)V", "")]
		public unsafe void OnUpdateProgressUploadAndCheckFile (int percentageUploaded)
		{
			// The percentage goes to Java as a JNI int with no range check here, so any int value,
			// including negative ones or ones over 100, reaches Java unchanged.
			JniArgumentValue* __jnienv_0 = stackalloc JniArgumentValue [1];
			__jnienv_0 [0] = new JniArgumentValue (percentageUploaded);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onUpdateProgressUploadAndCheckFile.(I)V", this, __jnienv_0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation']/class[@name='UploadAndCheckOperationThreadImp']/method[@name='startOperation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("startOperation", "()V", "")]
		public unsafe void StartOperation ()
		{
			// startOperation takes no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("startOperation.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation']/class[@name='UploadAndCheckOperationThreadImp']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
		[global::Android.Runtime.Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "")]
		protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object? [] @params)
		{
			// Turns the managed params array into a new Java Object[] local reference for the
			// call.
			IntPtr native_params = JNIEnv.NewArray (@params);
			try {
				JniArgumentValue* __jnienv_0 = stackalloc JniArgumentValue [1];
				__jnienv_0 [0] = new JniArgumentValue (native_params);
				var __ret = _members.InstanceMethods.InvokeAbstractObjectMethod ("doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;", this, __jnienv_0);
				// Wraps the Java result as a Java.Lang.Object, taking over the local reference
				// returned by the call.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Writes the Java array's elements back into the managed array, so changes made by
				// Java show up in @params, then frees the Java array; both steps are skipped when
				// @params is null.
				if (@params != null) {
					JNIEnv.CopyArray (native_params, @params);
					JNIEnv.DeleteLocalRef (native_params);
				}
				global::System.GC.KeepAlive (@params);
			}
		}

	}
}
