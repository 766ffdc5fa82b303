/*
 * Exposes a Java random-access file class to .NET code by forwarding every call across JNI to a
 * peer Java object. Each read or write method packs its argument, if it has one, into a stack
 * buffer and calls the Java method with the matching signature through the shared `_members`
 * table, returning the Java result unchanged. The four public constructors turn strings into Java
 * strings, create the Java object, bind its handle to this wrapper, and release the temporary
 * references in a `finally` block. The class derives from `BufferedRandomAccessFile` and
 * implements `IEndianType`, sealing its primitive read and write overrides, so the byte layout of
 * each value is settled entirely by the Java implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO;

// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']"
[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/io/BEBufferedRandomAccessFile", DoNotGenerateAcw=true)]
public class BEBufferedRandomAccessFile : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.BufferedRandomAccessFile, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IEndianType {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='readDouble' and count(parameter)=0]"
	[Register ("readDouble", "()D", "")]
	public override sealed unsafe double ReadDouble ()
	{
		// The id is the Java method name joined to its JNI signature; "()D" means no arguments and
		// a double result, and it must match the Java declaration exactly or the method lookup
		// fails at run time.
		const string __id = "readDouble.()D";

		// A nonvirtual call runs this class's own Java `readDouble` even if the Java object's
		// class overrides it; with no arguments the argument pointer is null.
		var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, null);
		return __rm;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='readFloat' and count(parameter)=0]"
	[Register ("readFloat", "()F", "")]
	public override sealed unsafe float ReadFloat ()
	{
		// "()F" means no arguments and a Java float result, which maps directly to a C# `float`.
		const string __id = "readFloat.()F";

		// Same nonvirtual dispatch as `ReadDouble`, so a subclass override on the Java side is
		// bypassed.
		var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
		return __rm;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='readInt' and count(parameter)=0]"
	[Register ("readInt", "()I", "")]
	public override sealed unsafe int ReadInt ()
	{
		// "()I" means no arguments and a 32-bit Java int result.
		const string __id = "readInt.()I";

		var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		return __rm;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='readLong' and count(parameter)=0]"
	[Register ("readLong", "()J", "")]
	public override sealed unsafe long ReadLong ()
	{
		// "()J" means no arguments and a 64-bit Java long result.
		const string __id = "readLong.()J";

		var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		return __rm;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='readShort' and count(parameter)=0]"
	[Register ("readShort", "()S", "")]
	public override sealed unsafe short ReadShort ()
	{
		const string __id = "readShort.()S";

		var __rm = _members.InstanceMethods.InvokeNonvirtualInt16Method (__id, this, null);
		return __rm;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='readUnsignedInt' and count(parameter)=0]"
	[Register ("readUnsignedInt", "()J", "")]
	public override sealed unsafe long ReadUnsignedInt ()
	{
		// The Java method returns a long (J) rather than an int, so the wider `long` type is kept
		// here despite the method's name.
		const string __id = "readUnsignedInt.()J";

		// Uses the same Int64 invoker as `ReadLong`, because the return descriptor is the same.
		var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		return __rm;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='readUnsignedShort' and count(parameter)=0]"
	[Register ("readUnsignedShort", "()I", "")]
	public override sealed unsafe int ReadUnsignedShort ()
	{
		// The Java method returns an int (I), so the C# return type is `int` rather than `short`
		// or `ushort`.
		const string __id = "readUnsignedShort.()I";

		var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		return __rm;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='writeDouble' and count(parameter)=1 and parameter[1][@type='double']]"
	[Register ("writeDouble", "(D)V", "")]
	public override sealed unsafe void WriteDouble (double v)
	{
		const string __id = "writeDouble.(D)V";

		// The argument buffer lives on the stack only for the duration of this call, so nothing
		// needs to be freed after the JNI call returns.
		var __args = stackalloc JniArgumentValue [1];
		// A primitive double is copied by value into the argument, so there is no JNI reference to
		// release afterwards.
		__args [0] = new JniArgumentValue (v);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='writeFloat' and count(parameter)=1 and parameter[1][@type='float']]"
	[Register ("writeFloat", "(F)V", "")]
	public override sealed unsafe void WriteFloat (float v)
	{
		const string __id = "writeFloat.(F)V";

		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (v);
		// Same single-argument nonvirtual pattern as `WriteDouble`, with the descriptor "(F)V" for
		// one float argument and no result.
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='writeInt' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("writeInt", "(I)V", "")]
	public override sealed unsafe void WriteInt (int v)
	{
		const string __id = "writeInt.(I)V";

		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (v);
		// The int is passed by value; "(I)V" means one int argument and no result.
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='writeLong' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("writeLong", "(J)V", "")]
	public override sealed unsafe void WriteLong (long v)
	{
		const string __id = "writeLong.(J)V";

		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (v);
		// "(J)V" takes a 64-bit long, so the full C# `long` passes through without narrowing.
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/method[@name='writeShort' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("writeShort", "(I)V", "")]
	public override sealed unsafe void WriteShort (int v)
	{
		// The Java declaration takes an int, not a short ("(I)V"), so callers pass an `int` and no
		// narrowing happens on the C# side.
		const string __id = "writeShort.(I)V";

		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (v);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// One static member table per class, keyed by the Java class name, which must match the
	/// `Register` attribute; every read, write and constructor call above resolves its method IDs
	/// through it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/io/BEBufferedRandomAccessFile", typeof (BEBufferedRandomAccessFile));

	/// <summary>
	/// Hides the base class's `class_ref` so that code in this class gets the JNI class handle for
	/// this Java class rather than the parent's.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Returning this class's table makes base-class code resolve members against this Java
		// class.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		// Reports this class's Java class handle to the runtime.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		// The managed counterpart of `ThresholdClass`; both come from the same `_members` table,
		// so they stay consistent.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used when the runtime wraps an existing Java object; `transfer` says whether this wrapper
	/// takes over the incoming reference or leaves it with the caller.
	/// </summary>
	protected BEBufferedRandomAccessFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
#pragma warning restore 0169

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/constructor[@name='BEBufferedRandomAccessFile' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.lang.String']]"
	[Register (".ctor", "(Ljava/io/File;Ljava/lang/String;)V", "")]
	public unsafe BEBufferedRandomAccessFile (global::Java.IO.File? file, string? mode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java object is already bound to this wrapper, and creating
		// another one would leave two Java objects behind a single wrapper.
		if (Handle != IntPtr.Zero)
			return;

		// Creates a JNI local reference to a Java copy of `mode`; it is deleted in the `finally`
		// block below.
		IntPtr native_mode = JNIEnv.NewString (mode);
		try {
			const string __id = "(Ljava/io/File;Ljava/lang/String;)V";
			var __args = stackalloc JniArgumentValue [2];
			// A null `file` is passed as a zero handle, i.e. Java null; the cast to `object` keeps
			// any user-defined `==` operator out of the null test.
			__args [0] = new JniArgumentValue ((object) file == null ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
			__args [1] = new JniArgumentValue (native_mode);
			// Passing the runtime type rather than this class lets a managed subclass get an
			// instance of its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// `TransferLocalRef` makes the wrapper take over the local reference returned by
			// creation, so it is not deleted separately here.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Called only after `SetHandle`, so creation completes with this wrapper already bound
			// to the new Java object.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// Runs on success and on exception alike, so the local string reference never leaks
			// even if the Java constructor throws.
			JNIEnv.DeleteLocalRef (native_mode);
			// Keeps the `file` wrapper reachable until the JNI call has finished with its handle.
			GC.KeepAlive (file);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/constructor[@name='BEBufferedRandomAccessFile' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
	[Register (".ctor", "(Ljava/io/File;Ljava/lang/String;I)V", "")]
	public unsafe BEBufferedRandomAccessFile (global::Java.IO.File? file, string? mode, int bufferSize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Same guard as the two-argument constructor: skip creation when a Java object is already
		// bound.
		if (Handle != IntPtr.Zero)
			return;

		IntPtr native_mode = JNIEnv.NewString (mode);
		try {
			const string __id = "(Ljava/io/File;Ljava/lang/String;I)V";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((object) file == null ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
			__args [1] = new JniArgumentValue (native_mode);
			// `bufferSize` is passed as a Java int without any check on this side.
			__args [2] = new JniArgumentValue (bufferSize);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_mode);
			// As in the two-argument form, `file` is kept reachable through the call, while
			// `bufferSize`, a primitive, needs no such step.
			GC.KeepAlive (file);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/constructor[@name='BEBufferedRandomAccessFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe BEBufferedRandomAccessFile (string? name, string? mode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// Both strings are copied into Java strings, which is why the `finally` block frees two
		// local references.
		IntPtr native_name = JNIEnv.NewString (name);
		IntPtr native_mode = JNIEnv.NewString (mode);
		try {
			const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
			var __args = stackalloc JniArgumentValue [2];
			// The name is passed as a Java string, not a `java.io.File`, so this overload matches
			// the "(Ljava/lang/String;Ljava/lang/String;)V" constructor.
			__args [0] = new JniArgumentValue (native_name);
			__args [1] = new JniArgumentValue (native_mode);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// No `GC.KeepAlive` calls are needed here: both arguments were copied into new Java
			// strings, leaving only their local references to delete.
			JNIEnv.DeleteLocalRef (native_name);
			JNIEnv.DeleteLocalRef (native_mode);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io']/class[@name='BEBufferedRandomAccessFile']/constructor[@name='BEBufferedRandomAccessFile' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
	[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;I)V", "")]
	public unsafe BEBufferedRandomAccessFile (string? name, string? mode, int bufferSize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		IntPtr native_name = JNIEnv.NewString (name);
		IntPtr native_mode = JNIEnv.NewString (mode);
		try {
			const string __id = "(Ljava/lang/String;Ljava/lang/String;I)V";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_name);
			__args [1] = new JniArgumentValue (native_mode);
			// The third argument selects the three-parameter Java constructor; its value is
			// otherwise forwarded unchanged.
			__args [2] = new JniArgumentValue (bufferSize);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// Deletion order does not matter, because the two local references are independent.
			JNIEnv.DeleteLocalRef (native_name);
			JNIEnv.DeleteLocalRef (native_mode);
		}
	}

}
