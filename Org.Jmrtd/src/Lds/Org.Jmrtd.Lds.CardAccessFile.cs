/*
 * Wraps a Java card access file object so .NET code can create one, read its security information
 * and have its content read or written through .NET streams. Objects are made either from an input
 * stream or from a ready collection of SecurityInfo objects, and each argument is turned into a
 * temporary Java reference that is released once the call ends. PACEInfos and SecurityInfos call
 * Java getters and wrap the Java collections they return as .NET collections. ReadContent and
 * WriteContent are protected virtual methods that send a .NET stream to the Java method through
 * stream adapters. The static cb_/n_ pairs handle calls in the other direction, turning Java
 * arguments into managed ones and Java-side calls into calls on managed overrides.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds;


	// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='CardAccessFile']"
	[global::Android.Runtime.Register ("org/jmrtd/lds/CardAccessFile", DoNotGenerateAcw=true)]
	public class CardAccessFile : global::Java.Lang.Object {

		/// <summary>
		/// Every Java call in this class looks its method up here by name and JNI signature, so
		/// each signature string must match the Java method exactly or the lookup fails at run
		/// time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/CardAccessFile", typeof (CardAccessFile));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists instead of creating a new one; transfer
		/// decides whether this wrapper takes over the reference.
		/// </summary>
		protected CardAccessFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getPACEInfos;
#pragma warning disable 0169
		/// <summary>
		/// The four handler methods share one pattern: the delegate is made on first use and cached
		/// in its cb_ field, and the name of the handler appears in the Register attribute of the
		/// member it serves, which is how the runtime finds it.
		/// </summary>
		static Delegate GetGetPACEInfosHandler ()
		{
			if (cb_getPACEInfos is null)
				cb_getPACEInfos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPACEInfos);
			return cb_getPACEInfos;
		}

		static IntPtr n_GetPACEInfos (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.CardAccessFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.CardAccessFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed collection, which may be a subclass override's own value, is turned into
			// a new local Java collection reference that is returned to the Java caller.
			return JavaCollection<global::Org.Jmrtd.Lds.PACEInfo>.ToLocalJniHandle (__this.PACEInfos);
		}
#pragma warning restore 0169

		static Delegate? cb_getSecurityInfos;
#pragma warning disable 0169
		static Delegate GetGetSecurityInfosHandler ()
		{
			if (cb_getSecurityInfos is null)
				cb_getSecurityInfos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSecurityInfos);
			return cb_getSecurityInfos;
		}

		static IntPtr n_GetSecurityInfos (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.CardAccessFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.CardAccessFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaCollection<global::Org.Jmrtd.Lds.SecurityInfo>.ToLocalJniHandle (__this.SecurityInfos);
		}
#pragma warning restore 0169

		static Delegate? cb_readContent_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetReadContent_Ljava_io_InputStream_Handler ()
		{
			if (cb_readContent_Ljava_io_InputStream_ is null)
				cb_readContent_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadContent_Ljava_io_InputStream_);
			return cb_readContent_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Runs when Java calls readContent on a managed subclass: the Java InputStream is wrapped
		/// as a .NET Stream without taking its reference, which Java still owns, and then the
		/// managed override reads from it.
		/// </summary>
		static void n_ReadContent_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.CardAccessFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.CardAccessFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReadContent (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_writeContent_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteContent_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeContent_Ljava_io_OutputStream_ is null)
				cb_writeContent_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteContent_Ljava_io_OutputStream_);
			return cb_writeContent_Ljava_io_OutputStream_;
		}

		static void n_WriteContent_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.CardAccessFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.CardAccessFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Mirrors the read path: the Java OutputStream is wrapped with DoNotTransfer, so the
			// wrapper never releases a reference it does not own.
			global::System.IO.Stream? p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteContent (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe CardAccessFile (System.IO.Stream? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java instance exists for this peer, so the Java
			// constructor is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The .NET stream is given to Java behind an adapter, so any reads the Java
			// constructor makes are served by p0.
			var native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				// The local reference is freed whether or not the constructor throws, and
				// KeepAlive holds p0 until this point so the garbage collector cannot reclaim the
				// stream while Java may still be reading through the adapter.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/Collection;)V", "")]
		public unsafe CardAccessFile (global::System.Collections.Generic.ICollection<global::Org.Jmrtd.Lds.SecurityInfo>? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The managed collection is turned into a Java collection handle for the duration of
			// the call; the finally block frees that handle and keeps p0 alive until the call has
			// returned.
			var native_p0 = global::Android.Runtime.JavaCollection<SecurityInfo>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Collection;)V", ((object) this).GetType (), __args);
				// Binding the handle between the two creation calls lets the Java constructor,
				// when it finishes, call back into this managed object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Collection;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Jmrtd.Lds.PACEInfo>? PACEInfos {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='CardAccessFile']/method[@name='getPACEInfos' and count(parameter)=0]"
			[Register ("getPACEInfos", "()Ljava/util/Collection;", "GetGetPACEInfosHandler")]
			get {
				const string __id = "getPACEInfos.()Ljava/util/Collection;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each read calls the Java getter again and wraps the returned collection, taking
				// ownership of the local reference; a null Java result comes back as null.
				return JavaCollection<PACEInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Jmrtd.Lds.SecurityInfo>? SecurityInfos {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='CardAccessFile']/method[@name='getSecurityInfos' and count(parameter)=0]"
			[Register ("getSecurityInfos", "()Ljava/util/Collection;", "GetGetSecurityInfosHandler")]
			get {
				const string __id = "getSecurityInfos.()Ljava/util/Collection;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same path as PACEInfos, but typed to the wider SecurityInfo element type.
				return JavaCollection<SecurityInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='CardAccessFile']/method[@name='readContent' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readContent", "(Ljava/io/InputStream;)V", "GetReadContent_Ljava_io_InputStream_Handler")]
		protected virtual unsafe void ReadContent (global::System.IO.Stream? p0)
		{
			const string __id = "readContent.(Ljava/io/InputStream;)V";
			// The adapter lets the Java readContent pull bytes from p0 through ordinary Java
			// InputStream calls.
			var native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// A virtual call, so a Java subclass override of readContent is the code that
				// runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='CardAccessFile']/method[@name='writeContent' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeContent", "(Ljava/io/OutputStream;)V", "GetWriteContent_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void WriteContent (global::System.IO.Stream? p0)
		{
			const string __id = "writeContent.(Ljava/io/OutputStream;)V";
			// The output adapter sends whatever the Java writeContent writes on to p0; the finally
			// block below frees the handle and keeps p0 alive until the call returns.
			var native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}
	}
