/*
 * Exposes a Java palette box class to .NET through JNI, with each member forwarding to the Java
 * method named in its Register attribute and returning that result as is. The public constructor
 * creates the Java object from an IRandomAccessIO stream and a box start offset. NumColumns,
 * NumEntries, GetBitDepth, GetEntry, IsSigned and IsUnSigned then read from that Java object.
 * Every member reaches Java through the shared static _members table, so a wrapper must hold a
 * live Java handle, from either constructor, before any reader is used.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO;
using Java.Interop;


namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/PaletteBox", DoNotGenerateAcw=true)]
	public  sealed class PaletteBox : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes.JP2Box {
		/// <summary>
		/// Binds this managed type to its Java class name, and every method lookup below goes
		/// through it by name and JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/PaletteBox", typeof (PaletteBox));

		/// <summary>
		/// Hides the base class's class_ref so that JNI code gets this class's handle rather than
		/// the JP2Box one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns this class's own Java handle, not the base class's, so the runtime resolves
			// calls against PaletteBox.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer decides whether this wrapper takes over the
		/// JNI reference.
		/// </summary>
		internal PaletteBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='PaletteBox']/constructor[@name='PaletteBox' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io.RandomAccessIO'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", "")]
		public unsafe PaletteBox (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO @in, int boxStart) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this wrapper, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null stream reaches Java as a null reference, and the cast requires the
				// IRandomAccessIO implementation to be a Java.Lang.Object.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue (boxStart);
				// Creation is split so that SetHandle can bind the returned local reference to
				// this wrapper before FinishCreateInstance completes construction with the same
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;I)V", this, __args);
			} finally {
				// Keeps the managed stream wrapper alive until the Java call that was given its
				// raw handle has returned.
				global::System.GC.KeepAlive (@in);
			}
		}

		public unsafe int NumColumns {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='PaletteBox']/method[@name='getNumColumns' and count(parameter)=0]"
			[Register ("getNumColumns", "()I", "")]
			get {
				const string __id = "getNumColumns.()I";
				// The int comes straight from the Java getter with no range check on this side.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int NumEntries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='PaletteBox']/method[@name='getNumEntries' and count(parameter)=0]"
			[Register ("getNumEntries", "()I", "")]
			get {
				const string __id = "getNumEntries.()I";
				// Same pattern as NumColumns, reading the entry count from the Java object.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='PaletteBox']/method[@name='getBitDepth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getBitDepth", "(I)S", "")]
		public unsafe short GetBitDepth (int column)
		{
			const string __id = "getBitDepth.(I)S";
			// The (I)S signature gives a Java short, so the bit depth arrives as 16 bits, and
			// column is passed on without a bounds check.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (column);
			var __rm = _members.InstanceMethods.InvokeAbstractInt16Method (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='PaletteBox']/method[@name='getEntry' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getEntry", "(II)I", "")]
		public unsafe int GetEntry (int column, int entry)
		{
			const string __id = "getEntry.(II)I";
			// The order must match (II)I, with column in slot 0 and entry index in slot 1, because
			// swapping them would read a different palette cell.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (column);
			__args [1] = new JniArgumentValue (entry);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='PaletteBox']/method[@name='isSigned' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isSigned", "(I)Z", "")]
		public unsafe bool IsSigned (int column)
		{
			const string __id = "isSigned.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (column);
			// The Java boolean result is returned directly as bool.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.boxes']/class[@name='PaletteBox']/method[@name='isUnSigned' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isUnSigned", "(I)Z", "")]
		public unsafe bool IsUnSigned (int column)
		{
			const string __id = "isUnSigned.(I)Z";
			// This is its own Java call and is not computed here as the negation of IsSigned.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (column);
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

	}
}
