/*
 * Binds an abstract Java buffered random-access file so its typed reads and writes can be called
 * from .NET, and it also implements IRandomAccessIO and IEndianType. BufferedRandomAccessFile
 * declares each primitive read and write as abstract. BufferedRandomAccessFileInvoker is the
 * concrete wrapper for Java instances and forwards each call to the Java method of the same name.
 * Reads take no arguments and return the Java primitive as the matching .NET type, while writes
 * pack one value into a one-slot JNI argument array and return nothing. Buffering, position and
 * byte order are handled only on the Java side, because no managed state is kept here.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/io/BufferedRandomAccessFile", DoNotGenerateAcw=true)]
	public abstract partial class BufferedRandomAccessFile : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IEndianType {
		/// <summary>
		/// Static and shared by every wrapper. It resolves the Java class by its JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/io/BufferedRandomAccessFile", typeof (BufferedRandomAccessFile));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime choose virtual dispatch for an exact wrapper and nonvirtual dispatch
		/// for a managed subclass.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer argument decides
		/// ownership of the reference.
		/// </summary>
		protected BufferedRandomAccessFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("readDouble", "()D", "")]
		public abstract double ReadDouble ();

		[Register ("readFloat", "()F", "")]
		public abstract float ReadFloat ();

		[Register ("readInt", "()I", "")]
		public abstract int ReadInt ();

		[Register ("readLong", "()J", "")]
		public abstract long ReadLong ();

		[Register ("readShort", "()S", "")]
		public abstract short ReadShort ();

		/// <summary>
		/// Declared as returning long because the Java method returns a 64-bit value (J). That
		/// makes room for the full unsigned 32-bit range, which a .NET int cannot hold.
		/// </summary>
		[Register ("readUnsignedInt", "()J", "")]
		public abstract long ReadUnsignedInt ();

		/// <summary>
		/// Returns int for the same reason: the unsigned 16-bit range does not fit in a short.
		/// </summary>
		[Register ("readUnsignedShort", "()I", "")]
		public abstract int ReadUnsignedShort ();

		[Register ("writeDouble", "(D)V", "")]
		public abstract void WriteDouble (double v);

		[Register ("writeFloat", "(F)V", "")]
		public abstract void WriteFloat (float v);

		[Register ("writeInt", "(I)V", "")]
		public abstract void WriteInt (int v);

		[Register ("writeLong", "(J)V", "")]
		public abstract void WriteLong (long v);

		/// <summary>
		/// Takes an int, because the Java signature declares an int parameter. The whole 32-bit
		/// value is handed to Java, and any narrowing happens there.
		/// </summary>
		[Register ("writeShort", "(I)V", "")]
		public abstract void WriteShort (int v);
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/io/BufferedRandomAccessFile", DoNotGenerateAcw=true)]
	internal partial class BufferedRandomAccessFileInvoker : BufferedRandomAccessFile {
		/// <summary>
		/// The runtime creates this when a Java object must be seen as the abstract
		/// BufferedRandomAccessFile type.
		/// </summary>
		public BufferedRandomAccessFileInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker type over the same Java class, so method lookups match the Java
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/io/BufferedRandomAccessFile", typeof (BufferedRandomAccessFileInvoker));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("readDouble", "()D", "")]
		public override unsafe double ReadDouble ()
		{
			const string __id = "readDouble.()D";
			// Reads pass null for the argument array, since they take no arguments. Abstract
			// invocation always dispatches virtually to the Java implementation.
			var __rm = _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, null);
			return __rm;
		}

		[Register ("readFloat", "()F", "")]
		public override unsafe float ReadFloat ()
		{
			const string __id = "readFloat.()F";
			// The Java float comes back through the Single invoker as a .NET float.
			var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
			return __rm;
		}

		[Register ("readInt", "()I", "")]
		public override unsafe int ReadInt ()
		{
			const string __id = "readInt.()I";
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		[Register ("readLong", "()J", "")]
		public override unsafe long ReadLong ()
		{
			const string __id = "readLong.()J";
			var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			return __rm;
		}

		[Register ("readShort", "()S", "")]
		public override unsafe short ReadShort ()
		{
			const string __id = "readShort.()S";
			// The Java short maps straight to a .NET short through the Int16 invoker.
			var __rm = _members.InstanceMethods.InvokeAbstractInt16Method (__id, this, null);
			return __rm;
		}

		[Register ("readUnsignedInt", "()J", "")]
		public override unsafe long ReadUnsignedInt ()
		{
			const string __id = "readUnsignedInt.()J";
			// Uses the Int64 invoker, matching the J return in the signature, so values up to
			// 4294967295 come back intact.
			var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			return __rm;
		}

		[Register ("readUnsignedShort", "()I", "")]
		public override unsafe int ReadUnsignedShort ()
		{
			const string __id = "readUnsignedShort.()I";
			// Uses the Int32 invoker, so values up to 65535 arrive as a positive int.
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		[Register ("writeDouble", "(D)V", "")]
		public override unsafe void WriteDouble (double v)
		{
			const string __id = "writeDouble.(D)V";
			// Writes pack their single value into a one-slot stack array. No object references are
			// involved, so no keep-alive is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("writeFloat", "(F)V", "")]
		public override unsafe void WriteFloat (float v)
		{
			const string __id = "writeFloat.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("writeInt", "(I)V", "")]
		public override unsafe void WriteInt (int v)
		{
			const string __id = "writeInt.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("writeLong", "(J)V", "")]
		public override unsafe void WriteLong (long v)
		{
			const string __id = "writeLong.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (v);
			// The 64-bit long is passed whole as a JNI long argument.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("writeShort", "(I)V", "")]
		public override unsafe void WriteShort (int v)
		{
			const string __id = "writeShort.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed as a full JNI int argument, even though the method writes a short.
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}
	}
}
