/*
 * Binds the Java ForwWTDataProps type to C#: the interface adds CbULX, CbULY and GetAnSubbandTree
 * on top of IImgData, and IForwWTDataPropsInvoker wraps any Java object of that type so managed
 * code can call all of those members. Each invoker member builds a JNI argument array on the
 * stack, forwards it through the shared _members table to the Java method named by its
 * name-plus-signature key, and converts the int or object result back. No values are kept in the
 * wrapper, so every property read goes to the Java object, and GetAnSubbandTree returns a managed
 * wrapper around whatever SubbandAn the Java side hands back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/ForwWTDataProps", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.IForwWTDataPropsInvoker")]
	public partial interface IForwWTDataProps : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData {

		/// <summary>
		/// Read-only on the managed side; the Register attribute on the getter maps it to the Java
		/// method getCbULX with signature "()I", a no-argument int getter.
		/// </summary>
		int CbULX {
			[Register ("getCbULX", "()I", "")] get;
		}

		/// <summary>
		/// Paired with CbULX and bound to getCbULY in the same way.
		/// </summary>
		int CbULY {
			[Register ("getCbULY", "()I", "")] get;
		}

		/// <summary>
		/// Takes two ints, t then c, and returns a SubbandAn; through the invoker, a null Java
		/// result comes back as null even though the return type carries no nullable mark.
		/// </summary>
		[Register ("getAnSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn GetAnSubbandTree (int t, int c);
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/ForwWTDataProps", DoNotGenerateAcw=true)]
	internal partial class IForwWTDataPropsInvoker : global::Java.Lang.Object, IForwWTDataProps {
		/// <summary>
		/// Own lookup table for ForwWTDataProps, separate from the table in IForwWTInvoker even
		/// where member names match, because each key is resolved against this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/ForwWTDataProps", typeof (IForwWTDataPropsInvoker));

		/// <summary>
		/// JNI class handle for ForwWTDataProps, taken from this type's table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points base-class calls on the wrapper at this type's table.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type both come from _members, so they agree with the Java type the
		/// methods resolve against.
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
		/// Wraps an existing Java reference; transfer decides whether the handle is copied or taken
		/// over.
		/// </summary>
		public IForwWTDataPropsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Calls getCbULX with no arguments, hence the null argument pointer.
		/// </summary>
		public unsafe int CbULX {
			[Register ("getCbULX", "()I", "")]
			get {
				const string __id = "getCbULX.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int CbULY {
			[Register ("getCbULY", "()I", "")]
			get {
				const string __id = "getCbULY.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Unlike the Coord methods there is no try/finally here, since both arguments are plain
		/// ints and no managed object has to be kept alive during the call.
		/// </summary>
		[Register ("getAnSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn GetAnSubbandTree (int t, int c)
		{
			const string __id = "getAnSubbandTree.(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
			// Two slots, t first and c second, in the order of "(II)L…SubbandAn;".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// TransferLocalRef passes the returned local reference into the wrapper, which
			// releases it; a null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The IImgData members from here down repeat the pattern used in IForwWTInvoker, each
		/// resolved against this type's table; no-argument getters pass null for the argument
		/// array.
		/// </summary>
		public unsafe int ImgHeight {
			[Register ("getImgHeight", "()I", "")]
			get {
				const string __id = "getImgHeight.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int ImgULX {
			[Register ("getImgULX", "()I", "")]
			get {
				const string __id = "getImgULX.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int ImgULY {
			[Register ("getImgULY", "()I", "")]
			get {
				const string __id = "getImgULY.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int ImgWidth {
			[Register ("getImgWidth", "()I", "")]
			get {
				const string __id = "getImgWidth.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int NomTileHeight {
			[Register ("getNomTileHeight", "()I", "")]
			get {
				const string __id = "getNomTileHeight.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int NomTileWidth {
			[Register ("getNomTileWidth", "()I", "")]
			get {
				const string __id = "getNomTileWidth.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int NumComps {
			[Register ("getNumComps", "()I", "")]
			get {
				const string __id = "getNumComps.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Property form with no argument; the Coord form is the GetNumTiles method further down.
		/// </summary>
		public unsafe int NumTiles {
			[Register ("getNumTiles", "()I", "")]
			get {
				const string __id = "getNumTiles.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int TileHeight {
			[Register ("getTileHeight", "()I", "")]
			get {
				const string __id = "getTileHeight.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Fetched from Java on each read, so it reflects any NextTile or SetTile call made before
		/// it.
		/// </summary>
		public unsafe int TileIdx {
			[Register ("getTileIdx", "()I", "")]
			get {
				const string __id = "getTileIdx.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int TilePartULX {
			[Register ("getTilePartULX", "()I", "")]
			get {
				const string __id = "getTilePartULX.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int TilePartULY {
			[Register ("getTilePartULY", "()I", "")]
			get {
				const string __id = "getTilePartULY.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int TileWidth {
			[Register ("getTileWidth", "()I", "")]
			get {
				const string __id = "getTileWidth.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// c is forwarded as the single int argument, with no check against NumComps.
		/// </summary>
		[Register ("getCompImgHeight", "(I)I", "")]
		public unsafe int GetCompImgHeight (int c)
		{
			const string __id = "getCompImgHeight.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getCompImgWidth", "(I)I", "")]
		public unsafe int GetCompImgWidth (int c)
		{
			const string __id = "getCompImgWidth.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getCompSubsX", "(I)I", "")]
		public unsafe int GetCompSubsX (int c)
		{
			const string __id = "getCompSubsX.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getCompSubsY", "(I)I", "")]
		public unsafe int GetCompSubsY (int c)
		{
			const string __id = "getCompSubsY.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getCompULX", "(I)I", "")]
		public unsafe int GetCompULX (int c)
		{
			const string __id = "getCompULX.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getCompULY", "(I)I", "")]
		public unsafe int GetCompULY (int c)
		{
			const string __id = "getCompULY.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getNomRangeBits", "(I)I", "")]
		public unsafe int GetNomRangeBits (int c)
		{
			const string __id = "getNomRangeBits.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// A null co is sent as a Java null; the returned Coord is wrapped from the handle Java
		/// gives back.
		/// </summary>
		[Register ("getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			const string __id = "getNumTiles.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// IntPtr.Zero stands for a null co; otherwise the JNI handle of the peer is
				// passed.
				__args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The local reference from the call is handed to the wrapper, so repeated calls
				// leave no JNI references behind; a zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds co alive until Java has finished with its handle, even if the caller drops
				// it.
				GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// Same null handling and reference transfer as GetNumTiles above.
		/// </summary>
		[Register ("getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			const string __id = "getTile.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// t in slot 0, c in slot 1, as "(II)I" requires.
		/// </summary>
		[Register ("getTileCompHeight", "(II)I", "")]
		public unsafe int GetTileCompHeight (int t, int c)
		{
			const string __id = "getTileCompHeight.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getTileCompWidth", "(II)I", "")]
		public unsafe int GetTileCompWidth (int t, int c)
		{
			const string __id = "getTileCompWidth.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Calls the Java method with no arguments and discards nothing, since "()V" returns no
		/// value.
		/// </summary>
		[Register ("nextTile", "()V", "")]
		public unsafe void NextTile ()
		{
			const string __id = "nextTile.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// x then y, in that order; values are passed through without bounds checks.
		/// </summary>
		[Register ("setTile", "(II)V", "")]
		public unsafe void SetTile (int x, int y)
		{
			const string __id = "setTile.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}
	}
}
