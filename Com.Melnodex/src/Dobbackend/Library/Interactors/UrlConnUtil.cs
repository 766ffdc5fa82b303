/*
 * Binds a Java singleton helper that builds HTTPS connections. Instance reads the static INSTANCE
 * field from Java. GET and POST read and write string values held on that Java object through its
 * own getter and setter methods. GetConn forwards a URL, a method string, a timeout and a
 * DataConexion to Java and wraps the connection it returns. Every instance call is non-virtual, so
 * it always runs this exact class's Java code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library.Interactors
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='UrlConnUtil']"
	[Register ("com/melnodex/dobbackend/library/interactors/UrlConnUtil", DoNotGenerateAcw=true)]
	public sealed partial class UrlConnUtil : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='UrlConnUtil']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Melnodex.Dobbackend.Library.Interactors.UrlConnUtil Instance {
			// Each read fetches the static field again. GetObject wraps the result and takes
			// ownership of the local reference, so nothing is deleted here.
			get {
				const string __id = "INSTANCE.Lcom/melnodex/dobbackend/library/interactors/UrlConnUtil;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.UrlConnUtil> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// JNI handle of the helper's Java class, from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the static member table used by the property and method calls below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Binds this peer to the Java class resolved by _members.
		/// </summary>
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
		/// Wraps an existing Java object; instances normally come from the Instance property.
		/// </summary>
		internal UrlConnUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member table keyed by the JNI class name; it must match the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/UrlConnUtil", typeof (UrlConnUtil));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='UrlConnUtil']/field[@name='GET']"
		public unsafe string GET {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='UrlConnUtil']/method[@name='getGET' and count(parameter)=0]"
			[Register ("getGET", "()Ljava/lang/String;", "")]
			get {
				// Calls getGET non-virtually, then converts the returned Java string and frees its
				// local reference. A null Java string comes back as null even though the property
				// type is not nullable.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getGET.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='UrlConnUtil']/method[@name='setGET' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setGET", "(Ljava/lang/String;)V", "")]
			set {
			// Converts the value, calls setGET on this exact class, and releases the string
			// reference whether or not the call throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setGET.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='UrlConnUtil']/field[@name='POST']"
		public unsafe string POST {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='UrlConnUtil']/method[@name='getPOST' and count(parameter)=0]"
			[Register ("getPOST", "()Ljava/lang/String;", "")]
			get {
				// Same path as the GET getter, but for the getPOST accessor.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPOST.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='UrlConnUtil']/method[@name='setPOST' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPOST", "(Ljava/lang/String;)V", "")]
			set {
			// Mirrors the GET setter, writing through setPOST.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPOST.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='UrlConnUtil']/method[@name='getConn' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='com.melnodex.dobbackend.library.entities.DataConexion']]"
		[Register ("getConn", "(Ljava/lang/String;Ljava/lang/String;ILcom/melnodex/dobbackend/library/entities/DataConexion;)Ljavax/net/ssl/HttpsURLConnection;", "")]
		public unsafe global::Javax.Net.Ssl.HttpsURLConnection GetConn (string? requestUrl, string? method, int timeout, global::Com.Melnodex.Dobbackend.Library.Entities.DataConexion? dataConexion)
		{
			// The URL and method strings become local references. The int timeout is passed as is,
			// and dataConexion is passed by its existing handle.
			IntPtr native_requestUrl = JNIEnv.NewString (requestUrl);
			IntPtr native_method = JNIEnv.NewString (method);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_requestUrl);
				__args [1] = new JniArgumentValue (native_method);
				__args [2] = new JniArgumentValue (timeout);
				__args [3] = new JniArgumentValue ((dataConexion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataConexion).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getConn.(Ljava/lang/String;Ljava/lang/String;ILcom/melnodex/dobbackend/library/entities/DataConexion;)Ljavax/net/ssl/HttpsURLConnection;", this, __args);
				// GetObject takes ownership of the returned local reference and builds the managed
				// wrapper before the finally deletes the argument references.
				return global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.HttpsURLConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_requestUrl);
				JNIEnv.DeleteLocalRef (native_method);
				// Keeps dataConexion reachable until getConn has returned, since only its raw
				// handle was copied into __args.
				global::System.GC.KeepAlive (dataConexion);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='UrlConnUtil']/method[@name='getTrustAllCerts' and count(parameter)=0]"
		[Register ("getTrustAllCerts", "()[Ljavax/net/ssl/TrustManager;", "")]
		public unsafe global::Javax.Net.Ssl.ITrustManager[] GetTrustAllCerts ()
		{
			return (global::Javax.Net.Ssl.ITrustManager[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTrustAllCerts.()[Ljavax/net/ssl/TrustManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Javax.Net.Ssl.ITrustManager));
		}

	}
}
