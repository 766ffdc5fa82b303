/*
 * Binds org/jmrtd/lds/DG14File, a DataGroup subtype whose content moves through streams across JNI
 * in both directions. Managed-to-Java calls adapt a .NET stream to a local Java handle and invoke
 * readContent or writeContent by id. Java-to-managed calls go through cached delegates that rewrap
 * the Java handles and call the virtual managed method.
 */
using Android.Runtime;
using Java.Interop;
using System;

#pragma warning disable CA1009, CA1033, CS1591

namespace Org.Jmrtd.Lds {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG14File']"
	[global::Android.Runtime.Register ("org/jmrtd/lds/DG14File", DoNotGenerateAcw=true)]
	public partial class DG14File : global::Org.Jmrtd.Lds.DataGroup {
		/// <summary>
		/// Keyed to the DG14File JNI name; invocations below use this table, not the DataGroup one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/DG14File", typeof (DG14File));

		/// <summary>
		/// Hides the inherited class_ref with new, so DG14File exposes its own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DG14File (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lazily filled on the first call of the getter below, then returned unchanged.
		/// </summary>
		static Delegate? cb_readContent_Ljava_io_InputStream_;
		/// <summary>
		/// The runtime finds this getter by the name given in ReadContent's Register attribute and
		/// uses the delegate for Java-to-managed dispatch.
		/// </summary>
		static Delegate GetReadContent_Ljava_io_InputStream_Handler ()
		{
			if (cb_readContent_Ljava_io_InputStream_ == null)
				cb_readContent_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadContent_Ljava_io_InputStream_);
			return cb_readContent_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Turns the raw JNI environment, instance and stream handles into managed objects without
		/// taking ownership, then calls ReadContent so a managed override, if any, handles it.
		/// </summary>
		static void n_ReadContent_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG14File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadContent (p0);
		}

		/// <summary>
		/// Delegate cache for the writeContent direction, filled the same lazy way.
		/// </summary>
		static Delegate? cb_writeContent_Ljava_io_OutputStream_;
		static Delegate GetWriteContent_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeContent_Ljava_io_OutputStream_ == null)
				cb_writeContent_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteContent_Ljava_io_OutputStream_);
			return cb_writeContent_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Wraps the borrowed Java OutputStream as a managed Stream and forwards it to the virtual
		/// WriteContent.
		/// </summary>
		static void n_WriteContent_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG14File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteContent (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG14File']/method[@name='readContent' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readContent", "(Ljava/io/InputStream;)V", "GetReadContent_Ljava_io_InputStream_Handler")]
		protected override unsafe void ReadContent (global::System.IO.Stream p0)
		{
			// The lookup key pairs the Java method name with its descriptor, which takes a
			// java.io.InputStream and returns void.
			const string __id = "readContent.(Ljava/io/InputStream;)V";
			// The adapter yields a local reference to a Java InputStream backed by p0.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the Java readContent on this object with the single prepared argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs whether or not the call throws: the local reference is freed, and KeepAlive
				// keeps p0 from being collected before the Java side is done with it.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG14File']/method[@name='writeContent' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeContent", "(Ljava/io/OutputStream;)V", "GetWriteContent_Ljava_io_OutputStream_Handler")]
		protected override unsafe void WriteContent (global::System.IO.Stream p0)
		{
			// Uses the writeContent descriptor, whose one parameter is a java.io.OutputStream.
			const string __id = "writeContent.(Ljava/io/OutputStream;)V";
			// Adapts the managed stream to a Java OutputStream handle, which the finally block
			// later frees.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}
	}
}
