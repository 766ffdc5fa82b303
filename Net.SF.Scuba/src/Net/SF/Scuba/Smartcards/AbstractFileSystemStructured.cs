/*
 * Lets managed code use and subclass a Java abstract class for a card file system built on a
 * CardService. Through it, code selects files by identifier, path or AID, reads binary data, and
 * queries the selected file's identifier, length and path. Calls flow both ways: managed callers
 * reach Java through the shared _members table, and Java reaches managed overrides through n_
 * methods. The Get...Handler methods named in each Register attribute create those methods'
 * delegates on first use. Byte arrays passed as arguments are copied to Java before a call and
 * copied back after it, so changes made on the far side appear in the caller's array.
 * AbstractFileSystemStructuredInvoker implements the two abstract members, ReadBinary and
 * GetSelectedPath, by calling straight into Java.
 */
using Android.Runtime;
using Java.Interop;
using System;

#pragma warning disable CA1009, CA1033, CS1591

namespace Net.SF.Scuba.Smartcards {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']"
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/AbstractFileSystemStructured", DoNotGenerateAcw=true)]
	public abstract partial class AbstractFileSystemStructured : global::Java.Lang.Object, global::Net.SF.Scuba.Smartcards.IFileSystemStructured {
		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/field[@name='MF_ID']"
		[Register ("MF_ID")]
		public static short MfId {
			// Reads the Java static field MF_ID, with JNI type S (short), on every access. Nothing
			// is cached on the managed side.
			get {
				return _members.StaticFields.GetInt16Value ("MF_ID.S");
			}
			set {
				// Writes straight into the Java static field, so Java code and every later read
				// here see the new value.
				_members.StaticFields.SetValue ("MF_ID.S", value);
			}
		}

		/// <summary>
		/// Delegate caches, one per Java method that can be overridden. Each stays null until Java
		/// first asks for that callback, then its handler method fills it once.
		/// </summary>
		static Delegate? cb_getFileLength;
		static Delegate? cb_getSelectedFID;
		static Delegate? cb_readBinary_II;
		static Delegate? cb_selectAID_arrayB;
		static Delegate? cb_selectDFRelative_S;
		static Delegate? cb_selectEFRelative_S;
		static Delegate? cb_selectFile_S;
		static Delegate? cb_selectMF;
		static Delegate? cb_selectParent;
		static Delegate? cb_selectPath_arrayB;
		static Delegate? cb_selectPathRelative_arrayB;
		static Delegate? cb_getSelectedPath;

		/// <summary>
		/// Peer member table keyed to the Java class name. All field, method and constructor
		/// lookups below resolve through it by name and signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/AbstractFileSystemStructured", typeof (AbstractFileSystemStructured));

		/// <summary>
		/// Raw JNI class handle, taken from the shared peer table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports this class's JNI handle as the boundary the runtime compares against when it
			// dispatches the bound members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer argument decides whether this wrapper
		/// takes over that reference.
		/// </summary>
		protected AbstractFileSystemStructured (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/constructor[@name='AbstractFileSystemStructured' and count(parameter)=1 and parameter[1][@type='net.sf.scuba.smartcards.CardService']]"
		[Register (".ctor", "(Lnet/sf/scuba/smartcards/CardService;)V", "")]
		public unsafe AbstractFileSystemStructured (global::Net.SF.Scuba.Smartcards.CardService? service) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object is already bound to this wrapper, so no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null service is passed as a null JNI reference.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// Allocates the Java object for the runtime type, binds the returned local
				// reference to this wrapper, then runs the Java constructor whose signature takes
				// one CardService.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/sf/scuba/smartcards/CardService;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lnet/sf/scuba/smartcards/CardService;)V", this, __args);
			} finally {
				// Keeps the service wrapper reachable until the JNI calls finish, because only its
				// raw handle was passed.
				global::System.GC.KeepAlive (service);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/constructor[@name='AbstractFileSystemStructured' and count(parameter)=2 and parameter[1][@type='net.sf.scuba.smartcards.CardService'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(Lnet/sf/scuba/smartcards/CardService;Z)V", "")]
		public unsafe AbstractFileSystemStructured (global::Net.SF.Scuba.Smartcards.CardService? service, bool fileInfo) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the one-argument constructor when the handle is already set.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// fileInfo is passed as a JNI boolean. The signature string, ending in Z, selects
				// the two-argument Java constructor instead of the one-argument one.
				__args [1] = new JniArgumentValue (fileInfo);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/sf/scuba/smartcards/CardService;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lnet/sf/scuba/smartcards/CardService;Z)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (service);
			}
		}

		/// <summary>
		/// Supplies the callback Java uses for getFileLength when a managed subclass overrides
		/// FileLength. It is created once and then cached.
		/// </summary>
		static Delegate GetGetFileLengthHandler ()
		{
			if (cb_getFileLength == null)
				cb_getFileLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFileLength);
			return cb_getFileLength;
		}

		static int n_GetFileLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the possibly overridden property. An int goes back by value, so there is no
			// reference to manage.
			return __this.FileLength;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='readBinary' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readBinary", "(II)[B", "GetReadBinary_IIHandler")]
		public abstract byte[] ReadBinary (int p0, int p1);

		static Delegate GetGetSelectedFIDHandler ()
		{
			if (cb_getSelectedFID == null)
				cb_getSelectedFID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetSelectedFID);
			return cb_getSelectedFID;
		}

		static short n_GetSelectedFID (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed SelectedFID value to Java as a short.
			return __this.SelectedFID;
		}

		/// <summary>
		/// Supplies the callback for the abstract readBinary, which every managed subclass has to
		/// implement.
		/// </summary>
		static Delegate GetReadBinary_IIHandler ()
		{
			if (cb_readBinary_II == null)
				cb_readBinary_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_ReadBinary_II);
			return cb_readBinary_II;
		}

		static IntPtr n_ReadBinary_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed result into a new Java byte array and hands Java a local
			// reference to it. The two ints are passed through unchanged.
			return JNIEnv.NewArray (__this.ReadBinary (p0, p1));
		}

		static Delegate GetSelectAID_arrayBHandler ()
		{
			if (cb_selectAID_arrayB == null)
				cb_selectAID_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SelectAID_arrayB);
			return cb_selectAID_arrayB;
		}

		static void n_SelectAID_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_aid)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed array, since the override works on managed
			// memory.
			byte[]? aid = (byte[]?) JNIEnv.GetArray (native_aid, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SelectAID (aid);
			// Copies any changes the override made to aid back into the caller's Java array. This
			// step is skipped when Java passed a null array.
			if (aid != null)
				JNIEnv.CopyArray (aid, native_aid);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='selectAID' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("selectAID", "([B)V", "GetSelectAID_arrayBHandler")]
		public virtual unsafe void SelectAID (byte[]? aid)
		{
			// Copies aid into a new Java array for the call.
			IntPtr native_aid = JNIEnv.NewArray (aid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_aid);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("selectAID.([B)V", this, __args);
			} finally {
				// After the Java call, copies the Java array back into aid so in-place writes by
				// Java show up in the caller's array. Then it releases the local reference. Both
				// steps run only for a non-null aid.
				if (aid != null) {
					JNIEnv.CopyArray (native_aid, aid);
					JNIEnv.DeleteLocalRef (native_aid);
				}
				// Keeps the managed array reachable until the copy-back has finished.
				global::System.GC.KeepAlive (aid);
			}
		}

		static Delegate GetSelectDFRelative_SHandler ()
		{
			if (cb_selectDFRelative_S == null)
				cb_selectDFRelative_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SelectDFRelative_S);
			return cb_selectDFRelative_S;
		}

		static void n_SelectDFRelative_S (IntPtr jnienv, IntPtr native__this, short fid)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the short file identifier unchanged to the managed override.
			__this.SelectDFRelative (fid);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='selectDFRelative' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("selectDFRelative", "(S)V", "GetSelectDFRelative_SHandler")]
		public virtual unsafe void SelectDFRelative (short fid)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (fid);
			// Calls Java's selectDFRelative virtually with the identifier in a single argument
			// slot.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("selectDFRelative.(S)V", this, __args);
		}

		static Delegate GetSelectEFRelative_SHandler ()
		{
			if (cb_selectEFRelative_S == null)
				cb_selectEFRelative_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SelectEFRelative_S);
			return cb_selectEFRelative_S;
		}

		static void n_SelectEFRelative_S (IntPtr jnienv, IntPtr native__this, short fid)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SelectEFRelative (fid);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='selectEFRelative' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("selectEFRelative", "(S)V", "GetSelectEFRelative_SHandler")]
		public virtual unsafe void SelectEFRelative (short fid)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (fid);
			// Same call shape as SelectDFRelative, but it resolves to the Java method
			// selectEFRelative.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("selectEFRelative.(S)V", this, __args);
		}

		static Delegate GetSelectFile_SHandler ()
		{
			if (cb_selectFile_S == null)
				cb_selectFile_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SelectFile_S);
			return cb_selectFile_S;
		}

		static void n_SelectFile_S (IntPtr jnienv, IntPtr native__this, short fid)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java-to-managed path for SelectFile, with the identifier passed as-is.
			__this.SelectFile (fid);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='selectFile' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("selectFile", "(S)V", "GetSelectFile_SHandler")]
		public virtual unsafe void SelectFile (short fid)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (fid);
			// Calls Java's selectFile virtually, by name and signature (S)V.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("selectFile.(S)V", this, __args);
		}

		static Delegate GetSelectMFHandler ()
		{
			if (cb_selectMF == null)
				cb_selectMF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SelectMF);
			return cb_selectMF;
		}

		static void n_SelectMF (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A parameterless callback needs no argument marshalling, only the lookup of the
			// managed wrapper.
			__this.SelectMF ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='selectMF' and count(parameter)=0]"
		[Register ("selectMF", "()V", "GetSelectMFHandler")]
		public virtual unsafe void SelectMF ()
		{
			// No arguments, so null is passed as the argument pointer.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("selectMF.()V", this, null);
		}

		static Delegate GetSelectParentHandler ()
		{
			if (cb_selectParent == null)
				cb_selectParent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SelectParent);
			return cb_selectParent;
		}

		static void n_SelectParent (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java-to-managed path for SelectParent.
			__this.SelectParent ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='selectParent' and count(parameter)=0]"
		[Register ("selectParent", "()V", "GetSelectParentHandler")]
		public virtual unsafe void SelectParent ()
		{
			// Parameterless virtual call to Java's selectParent.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("selectParent.()V", this, null);
		}

		static Delegate GetSelectPath_arrayBHandler ()
		{
			if (cb_selectPath_arrayB == null)
				cb_selectPath_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SelectPath_arrayB);
			return cb_selectPath_arrayB;
		}

		static void n_SelectPath_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The path bytes are copied into managed memory before the override runs.
			byte[]? path = (byte[]?) JNIEnv.GetArray (native_path, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SelectPath (path);
			// Writes the override's changes back into Java's array when one was given.
			if (path != null)
				JNIEnv.CopyArray (path, native_path);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='selectPath' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("selectPath", "([B)V", "GetSelectPath_arrayBHandler")]
		public virtual unsafe void SelectPath (byte[]? path)
		{
			// Copies path into a new Java array for the call.
			IntPtr native_path = JNIEnv.NewArray (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("selectPath.([B)V", this, __args);
			} finally {
				// Copies Java's changes back into path and frees the local reference, but only
				// when path is not null.
				if (path != null) {
					JNIEnv.CopyArray (native_path, path);
					JNIEnv.DeleteLocalRef (native_path);
				}
				global::System.GC.KeepAlive (path);
			}
		}

		static Delegate GetSelectPathRelative_arrayBHandler ()
		{
			if (cb_selectPathRelative_arrayB == null)
				cb_selectPathRelative_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SelectPathRelative_arrayB);
			return cb_selectPathRelative_arrayB;
		}

		static void n_SelectPathRelative_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? path = (byte[]?) JNIEnv.GetArray (native_path, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Same copy-in, call and copy-back sequence as SelectPath, but it invokes
			// SelectPathRelative.
			__this.SelectPathRelative (path);
			if (path != null)
				JNIEnv.CopyArray (path, native_path);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='selectPathRelative' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("selectPathRelative", "([B)V", "GetSelectPathRelative_arrayBHandler")]
		public virtual unsafe void SelectPathRelative (byte[]? path)
		{
			// Copies path into a new Java array before calling selectPathRelative.
			IntPtr native_path = JNIEnv.NewArray (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("selectPathRelative.([B)V", this, __args);
			} finally {
				// Mirrors SelectPath: copy the array back, then delete the local reference, for a
				// non-null path only.
				if (path != null) {
					JNIEnv.CopyArray (native_path, path);
					JNIEnv.DeleteLocalRef (native_path);
				}
				global::System.GC.KeepAlive (path);
			}
		}

		static Delegate GetGetSelectedPathHandler ()
		{
			if (cb_getSelectedPath == null)
				cb_getSelectedPath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSelectedPath);
			return cb_getSelectedPath;
		}

		static IntPtr n_GetSelectedPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.AbstractFileSystemStructured> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed FileInfo array into a new Java object array, which is returned to
			// Java as a local reference.
			return JNIEnv.NewArray<global::Net.SF.Scuba.Smartcards.FileInfo> (__this.GetSelectedPath ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='getSelectedPath' and count(parameter)=0]"
		[Register ("getSelectedPath", "()[Lnet/sf/scuba/smartcards/FileInfo;", "GetGetSelectedPathHandler")]
		public abstract global::Net.SF.Scuba.Smartcards.FileInfo[] GetSelectedPath ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='getFileLength' and count(parameter)=0]"
		public virtual unsafe int FileLength {
			[Register ("getFileLength", "()I", "GetGetFileLengthHandler")]
			get {
				const string __id = "getFileLength.()I";
				// Calls Java's getFileLength on every read. The value is not cached, so it always
				// reflects Java's current state.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='getSelectedFID' and count(parameter)=0]"
		public virtual unsafe short SelectedFID {
			[Register ("getSelectedFID", "()S", "GetGetSelectedFIDHandler")]
			get {
				const string __id = "getSelectedFID.()S";
				// Read through the Int16 method, because the Java getter returns a short (S).
				var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
				return __rm;
			}
		}
	}

	/// <summary>
	/// Concrete type registered under the same Java class name. The runtime can use it to wrap a
	/// Java instance of this abstract type when no managed subclass exists.
	/// </summary>
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/AbstractFileSystemStructured", DoNotGenerateAcw=true)]
	internal class AbstractFileSystemStructuredInvoker : AbstractFileSystemStructured {
		public AbstractFileSystemStructuredInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to the invoker's own type, so ManagedPeerType and JniPeerMembers report
		/// AbstractFileSystemStructuredInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/AbstractFileSystemStructured", typeof (AbstractFileSystemStructuredInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='readBinary' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readBinary", "(II)[B", "GetReadBinary_IIHandler")]
		public unsafe override byte[] ReadBinary (int p0, int p1)
		{
			const string __id = "readBinary.(II)[B";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Calls the Java implementation of readBinary, passing both ints in signature order.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// Takes over the returned local reference and copies the Java byte array into a new
			// managed array.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='AbstractFileSystemStructured']/method[@name='getSelectedPath' and count(parameter)=0]"
		[Register ("getSelectedPath", "()[Lnet/sf/scuba/smartcards/FileInfo;", "GetGetSelectedPathHandler")]
		public unsafe override global::Net.SF.Scuba.Smartcards.FileInfo[] GetSelectedPath ()
		{
			const string __id = "getSelectedPath.()[Lnet/sf/scuba/smartcards/FileInfo;";

			// Calls the Java implementation with no arguments and receives a local reference to a
			// FileInfo array.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Copies the Java array into a managed FileInfo array, taking over the local
			// reference.
			return (global::Net.SF.Scuba.Smartcards.FileInfo[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.SF.Scuba.Smartcards.FileInfo));
		}

	}
}
