/*
 * Wraps the Java BitstreamReaderAgent abstract class, which also implements the decoder's
 * ICodedCBlkDataSrcDec interface. GetCodeBlock, NextTile and SetTile are abstract and left to a
 * concrete subclass. The size, offset and tile queries forward to the Java object through the
 * cached member table. Each forwarding call builds a key from the Java method name and its JNI
 * signature, packs the arguments in signature order and converts the Java result to a managed
 * value. Object arguments travel as raw handles and are kept alive until the call returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/BitstreamReaderAgent", DoNotGenerateAcw=true)]
	public abstract partial class BitstreamReaderAgent : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.ICodedCBlkDataSrcDec {
		/// <summary>
		/// Shared cache of resolved Java method IDs. Every "name.signature" key below is looked up
		/// here, so a key that differs from the Java method fails at call time, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/BitstreamReaderAgent", typeof (BitstreamReaderAgent));

		/// <summary>
		/// JNI class handle taken from the cache. It is the same handle that ThresholdClass
		/// returns.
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
		/// Protected wrapper constructor only, so instances come from Java references and never
		/// from managed construction.
		/// </summary>
		protected BitstreamReaderAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Abstract, with only the Java name and JNI signature recorded. The signature lists three
		/// ints, a SubbandSyn, two ints and a DecLyrdCBlk, and returns a DecLyrdCBlk.
		/// </summary>
		[Register ("getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;IILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;", "")]
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk GetCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb, int fl, int nl, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk ccb);

		/// <summary>
		/// Abstract with signature ()V, meaning no arguments and no result. The concrete subclass
		/// supplies the body.
		/// </summary>
		[Register ("nextTile", "()V", "")]
		public abstract void NextTile ();

		/// <summary>
		/// Signature (II)V: x and y are passed in that order and nothing is returned.
		/// </summary>
		[Register ("setTile", "(II)V", "")]
		public abstract void SetTile (int x, int y);

		public virtual unsafe int NomTileHeight {
			[Register ("getNomTileHeight", "()I", "")]
			get {
				const string __id = "getNomTileHeight.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe int NomTileWidth {
			[Register ("getNomTileWidth", "()I", "")]
			get {
				const string __id = "getNomTileWidth.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe int NumComps {
			[Register ("getNumComps", "()I", "")]
			get {
				const string __id = "getNumComps.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe int NumTiles {
			[Register ("getNumTiles", "()I", "")]
			get {
				// The key "getNumTiles.()I" differs from the key in GetNumTiles(Coord) only in its
				// signature part, which is how the cache tells the two Java overloads apart.
				const string __id = "getNumTiles.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe int TileIdx {
			[Register ("getTileIdx", "()I", "")]
			get {
				const string __id = "getTileIdx.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe int TilePartULX {
			[Register ("getTilePartULX", "()I", "")]
			get {
				const string __id = "getTilePartULX.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe int TilePartULY {
			[Register ("getTilePartULY", "()I", "")]
			get {
				const string __id = "getTilePartULY.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Arguments go into an array whose length equals the parameter count in (II)I. Slots must
		/// follow the signature order, here n then rl.
		/// </summary>
		[Register ("getCompImgHeight", "(II)I", "")]
		public virtual unsafe int GetCompImgHeight (int n, int rl)
		{
			const string __id = "getCompImgHeight.(II)I";
			// The stack-allocated array lives only for this call. That is enough, because JNI
			// reads the values during the invocation and keeps no pointer to them.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (n);
			__args [1] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Worked example: GetCompImgWidth(c, rl) uses key "getCompImgWidth.(II)I" with args[0] = c
		/// and args[1] = rl. The int from Java is returned unchanged.
		/// </summary>
		[Register ("getCompImgWidth", "(II)I", "")]
		public virtual unsafe int GetCompImgWidth (int c, int rl)
		{
			const string __id = "getCompImgWidth.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getCompSubsX", "(I)I", "")]
		public virtual unsafe int GetCompSubsX (int c)
		{
			const string __id = "getCompSubsX.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getCompSubsY", "(I)I", "")]
		public virtual unsafe int GetCompSubsY (int c)
		{
			const string __id = "getCompSubsY.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// The same one-argument pattern repeats for GetImgHeight, GetImgULX, GetImgULY and
		/// GetImgWidth; only the key changes.
		/// </summary>
		[Register ("getImgHeight", "(I)I", "")]
		public virtual unsafe int GetImgHeight (int rl)
		{
			const string __id = "getImgHeight.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getImgULX", "(I)I", "")]
		public virtual unsafe int GetImgULX (int rl)
		{
			const string __id = "getImgULX.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getImgULY", "(I)I", "")]
		public virtual unsafe int GetImgULY (int rl)
		{
			const string __id = "getImgULY.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getImgWidth", "(I)I", "")]
		public virtual unsafe int GetImgWidth (int rl)
		{
			const string __id = "getImgWidth.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// A null co is sent to Java as a zero handle, which Java sees as null. The returned Coord
		/// is wrapped with TransferLocalRef, so the wrapper takes over the local reference JNI
		/// returned and later releases it.
		/// </summary>
		[Register ("getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
		{
			const string __id = "getNumTiles.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps co reachable until Java has finished with the raw handle taken from it.
				// Without this, the wrapper could be collected and its reference released during
				// the call.
				GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// Signature (II)I, with c in the first slot and rl in the second.
		/// </summary>
		[Register ("getResULX", "(II)I", "")]
		public virtual unsafe int GetResULX (int c, int rl)
		{
			const string __id = "getResULX.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getResULY", "(II)I", "")]
		public virtual unsafe int GetResULY (int c, int rl)
		{
			const string __id = "getResULY.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// No try/finally here, because both arguments are ints and no managed object has to be
		/// kept alive.
		/// </summary>
		[Register ("getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;", "")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn GetSynSubbandTree (int t, int c)
		{
			const string __id = "getSynSubbandTree.(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned handle as a SubbandSyn. A zero handle from Java comes back as
			// null.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same pattern as GetNumTiles(Coord): a null co becomes a Java null, and co stays alive
		/// until the call ends.
		/// </summary>
		[Register ("getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
		{
			const string __id = "getTile.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// Three ints go in the order t, c, rl to match (III)I. Swapping slots would silently pass
		/// the wrong values, since all three are ints.
		/// </summary>
		[Register ("getTileCompHeight", "(III)I", "")]
		public virtual unsafe int GetTileCompHeight (int t, int c, int rl)
		{
			const string __id = "getTileCompHeight.(III)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getTileCompWidth", "(III)I", "")]
		public virtual unsafe int GetTileCompWidth (int t, int c, int rl)
		{
			const string __id = "getTileCompWidth.(III)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getTileHeight", "(I)I", "")]
		public virtual unsafe int GetTileHeight (int rl)
		{
			const string __id = "getTileHeight.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getTileWidth", "(I)I", "")]
		public virtual unsafe int GetTileWidth (int rl)
		{
			const string __id = "getTileWidth.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Like the other getters, this one asks the Java object on every access and caches nothing
		/// on the managed side.
		/// </summary>
		public virtual unsafe int CbULX {
			[Register ("getCbULX", "()I", "")]
			get {
				const string __id = "getCbULX.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe int CbULY {
			[Register ("getCbULY", "()I", "")]
			get {
				const string __id = "getCbULY.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}
	}
}
