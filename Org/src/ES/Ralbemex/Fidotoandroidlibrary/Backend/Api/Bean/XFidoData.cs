/*
 * Gives managed code a Java object with four String fields, read and written directly through JNI
 * field access rather than through Java methods. Each getter fetches a field as a local reference
 * and turns it into a managed string, taking ownership so the reference is freed. Each setter
 * makes a temporary Java string, stores it in the field, then deletes its own reference. The
 * parameterless constructor creates a new Java object, and the protected one wraps an existing
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean;

[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/XFidoData", DoNotGenerateAcw=true)]
public class XFidoData : global::Java.Lang.Object {
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by [Register]. But widening check needs PreserveAttribute; see https://github.com/dotnet/android/issues/7915")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by [Register]. But widening check needs PreserveAttribute; see https://github.com/dotnet/android/issues/7915")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by [Register]. But widening check needs PreserveAttribute; see https://github.com/dotnet/android/issues/7915")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Shared table for the Java class named here; all four properties look up field IDs through
	/// it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/XFidoData", typeof (XFidoData));

	[global::Android.Runtime.Register ("idProceso")]
	public string? IdProceso {
		get {
			// Field key format is "name.type": the Java field idProceso holding a
			// java.lang.String.
			const string __id = "idProceso.Ljava/lang/String;";
			// Reads the field as a new local reference; a null field gives a zero handle.
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// TransferLocalRef lets GetString free the local reference after copying it; a Java
			// null becomes a null string.
			return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "idProceso.Ljava/lang/String;";
			// A null value yields a zero handle, so the setter stores Java null into the field.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				var __dest = new global::Java.Interop.JniObjectReference (native_value);
				// The Java field now refers to the string object itself, so deleting the local
				// reference afterwards leaves the field's value intact.
				_members.InstanceFields.SetValue (__id, this, __dest);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[global::Android.Runtime.Register ("payload")]
	public string? Payload {
		get {
			const string __id = "payload.Ljava/lang/String;";
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// Same read-and-free step as IdProceso, for the payload field.
			return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "payload.Ljava/lang/String;";
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				var __dest = new global::Java.Interop.JniObjectReference (native_value);
				// Stores the new string in payload; the local reference is released in the finally
				// block.
				_members.InstanceFields.SetValue (__id, this, __dest);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[global::Android.Runtime.Register ("source")]
	public string? Source {
		get {
			const string __id = "source.Ljava/lang/String;";
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// Same read-and-free step, for the source field.
			return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "source.Ljava/lang/String;";
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				var __dest = new global::Java.Interop.JniObjectReference (native_value);
				// Stores the new string in source; the local reference is released in the finally
				// block.
				_members.InstanceFields.SetValue (__id, this, __dest);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[global::Android.Runtime.Register ("state")]
	public string? State {
		get {
			const string __id = "state.Ljava/lang/String;";
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// Same read-and-free step, for the state field.
			return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "state.Ljava/lang/String;";
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				var __dest = new global::Java.Interop.JniObjectReference (native_value);
				// Stores the new string in state; the local reference is released in the finally
				// block.
				_members.InstanceFields.SetValue (__id, this, __dest);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Wraps an existing Java object; transfer says whether this instance takes over the reference.
	/// </summary>
	protected XFidoData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='XFidoData']/constructor[@name='XFidoData' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe XFidoData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creation when a Java object is already bound to this instance.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		{
			global::Java.Interop.JniObjectReference o;
			// The ()V descriptor is the no-argument constructor; null arguments follow from it.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Binds the new reference to this instance before FinishCreateInstance, transferring
			// the local reference to it.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
