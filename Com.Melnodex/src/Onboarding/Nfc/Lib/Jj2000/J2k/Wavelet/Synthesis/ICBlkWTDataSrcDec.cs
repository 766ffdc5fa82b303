/*
 * Binds the Java CBlkWTDataSrcDec type for C#: the interface takes everything from IInvWTData, and
 * ICBlkWTDataSrcDecInvoker wraps a Java object of that type so managed code can call it. Many
 * members take an extra int rl that the analysis wrappers do not have, so image and tile sizes and
 * origins are queried through methods carrying that argument instead of through properties. Every
 * member packs its arguments into a stack array in Java signature order, calls through the shared
 * _members table, and returns the int or a managed wrapper for the Java object; nothing is kept
 * between calls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/CBlkWTDataSrcDec", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.ICBlkWTDataSrcDecInvoker")]
	public partial interface ICBlkWTDataSrcDec : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData {
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/CBlkWTDataSrcDec", DoNotGenerateAcw=true)]
	internal partial class ICBlkWTDataSrcDecInvoker : global::Java.Lang.Object, ICBlkWTDataSrcDec {
		/// <summary>
		/// Shared lookup table for CBlkWTDataSrcDec; every key below is resolved against this
		/// class, so a key string that does not match a Java method fails at lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/CBlkWTDataSrcDec", typeof (ICBlkWTDataSrcDecInvoker));

		/// <summary>
		/// JNI class handle for CBlkWTDataSrcDec, taken from the same table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		public ICBlkWTDataSrcDecInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Calls getCbULX with no arguments, so the argument pointer is null.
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
		/// Nominal tile sizes stay properties with no rl argument, unlike GetTileWidth and
		/// GetTileHeight further down.
		/// </summary>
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

		public unsafe int NumTiles {
			[Register ("getNumTiles", "()I", "")]
			get {
				const string __id = "getNumTiles.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Read from Java on every access, so it follows any NextTile or SetTile call made earlier.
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

		/// <summary>
		/// The first argument is named n here while GetCompImgWidth names it c; in both, it goes in
		/// slot 0 with rl in slot 1, matching "(II)I".
		/// </summary>
		[Register ("getCompImgHeight", "(II)I", "")]
		public unsafe int GetCompImgHeight (int n, int rl)
		{
			const string __id = "getCompImgHeight.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (n);
			__args [1] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// c then rl; swapping them would send each value to the other Java parameter without any
		/// error.
		/// </summary>
		[Register ("getCompImgWidth", "(II)I", "")]
		public unsafe int GetCompImgWidth (int c, int rl)
		{
			const string __id = "getCompImgWidth.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Takes only c, with no rl, like its counterpart in the analysis wrappers.
		/// </summary>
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

		/// <summary>
		/// A method here and not a property, because the Java getter takes rl: one int in, one int
		/// out.
		/// </summary>
		[Register ("getImgHeight", "(I)I", "")]
		public unsafe int GetImgHeight (int rl)
		{
			const string __id = "getImgHeight.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getImgULX", "(I)I", "")]
		public unsafe int GetImgULX (int rl)
		{
			const string __id = "getImgULX.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getImgULY", "(I)I", "")]
		public unsafe int GetImgULY (int rl)
		{
			const string __id = "getImgULY.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getImgWidth", "(I)I", "")]
		public unsafe int GetImgWidth (int rl)
		{
			const string __id = "getImgWidth.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// The Coord parameter and result carry no nullable marks here, yet a null co is still sent
		/// as a Java null and a null result still comes back as null.
		/// </summary>
		[Register ("getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
		{
			const string __id = "getNumTiles.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// IntPtr.Zero for a null co; otherwise the handle of the peer.
				__args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The local reference from the call passes to the wrapper, which releases it, so
				// no JNI references build up.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps co reachable until the Java call has returned, so its handle stays valid
				// throughout.
				GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// c then rl, in the order "(II)I" expects.
		/// </summary>
		[Register ("getResULX", "(II)I", "")]
		public unsafe int GetResULX (int c, int rl)
		{
			const string __id = "getResULX.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getResULY", "(II)I", "")]
		public unsafe int GetResULY (int c, int rl)
		{
			const string __id = "getResULY.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Counterpart of GetAnSubbandTree in IForwWTDataProps, returning a SubbandSyn; the
		/// arguments are plain ints, so there is no managed object to keep alive.
		/// </summary>
		[Register ("getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn GetSynSubbandTree (int t, int c)
		{
			const string __id = "getSynSubbandTree.(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// Wraps the returned handle and releases its local reference; a null Java result gives
			// null.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same argument and result handling as GetNumTiles above.
		/// </summary>
		[Register ("getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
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
		/// Three-slot array holding t, c and rl in that order; "(III)I" takes three ints and
		/// returns one.
		/// </summary>
		[Register ("getTileCompHeight", "(III)I", "")]
		public unsafe int GetTileCompHeight (int t, int c, int rl)
		{
			const string __id = "getTileCompHeight.(III)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getTileCompWidth", "(III)I", "")]
		public unsafe int GetTileCompWidth (int t, int c, int rl)
		{
			const string __id = "getTileCompWidth.(III)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Tile height depends on rl here, unlike NomTileHeight, which takes no argument.
		/// </summary>
		[Register ("getTileHeight", "(I)I", "")]
		public unsafe int GetTileHeight (int rl)
		{
			const string __id = "getTileHeight.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getTileWidth", "(I)I", "")]
		public unsafe int GetTileWidth (int rl)
		{
			const string __id = "getTileWidth.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// No arguments and no result; any effect stays in the Java object.
		/// </summary>
		[Register ("nextTile", "()V", "")]
		public unsafe void NextTile ()
		{
			const string __id = "nextTile.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// x in slot 0 and y in slot 1, passed through without bounds checks.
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
