/*
 * Declares, for C#, the Java interface registered below. It covers image, tile and component size
 * and offset queries, most of which take an extra int rl, plus tile movement through SetTile and
 * NextTile. Each member's Register attribute names the Java method and its JNI descriptor, and
 * these must stay in step with the C# signature or the call cannot be resolved.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgDataInvoker")]
	public partial interface IMultiResImgData : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		int NomTileHeight {
			[Register ("getNomTileHeight", "()I", "")] get;
		}

		int NomTileWidth {
			[Register ("getNomTileWidth", "()I", "")] get;
		}

		int NumComps {
			[Register ("getNumComps", "()I", "")] get;
		}

		int NumTiles {
			[Register ("getNumTiles", "()I", "")] get;
		}

		int TileIdx {
			[Register ("getTileIdx", "()I", "")] get;
		}

		int TilePartULX {
			[Register ("getTilePartULX", "()I", "")] get;
		}

		int TilePartULY {
			[Register ("getTilePartULY", "()I", "")] get;
		}

		/// <summary>
		/// Both getCompImgHeight and getCompImgWidth here take two ints, (II)I, so they bind
		/// different Java methods from the one-int forms in IInvWTInvoker. The first parameter is
		/// named n here but c in the width method; only its position matters to Java.
		/// </summary>
		[Register ("getCompImgHeight", "(II)I", "")]
		int GetCompImgHeight (int n, int rl);

		[Register ("getCompImgWidth", "(II)I", "")]
		int GetCompImgWidth (int c, int rl);

		[Register ("getCompSubsX", "(I)I", "")]
		int GetCompSubsX (int c);

		[Register ("getCompSubsY", "(I)I", "")]
		int GetCompSubsY (int c);

		[Register ("getImgHeight", "(I)I", "")]
		int GetImgHeight (int rl);

		[Register ("getImgULX", "(I)I", "")]
		int GetImgULX (int rl);

		[Register ("getImgULY", "(I)I", "")]
		int GetImgULY (int rl);

		[Register ("getImgWidth", "(I)I", "")]
		int GetImgWidth (int rl);

		[Register ("getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co);

		[Register ("getResULX", "(II)I", "")]
		int GetResULX (int c, int rl);

		[Register ("getResULY", "(II)I", "")]
		int GetResULY (int c, int rl);

		/// <summary>
		/// Returns a SubbandSyn object for t and c, passed in that order as the descriptor (II)
		/// requires.
		/// </summary>
		[Register ("getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn GetSynSubbandTree (int t, int c);

		[Register ("getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co);

		/// <summary>
		/// Three ints go in the order t, c, rl, matching (III)I.
		/// </summary>
		[Register ("getTileCompHeight", "(III)I", "")]
		int GetTileCompHeight (int t, int c, int rl);

		[Register ("getTileCompWidth", "(III)I", "")]
		int GetTileCompWidth (int t, int c, int rl);

		[Register ("getTileHeight", "(I)I", "")]
		int GetTileHeight (int rl);

		[Register ("getTileWidth", "(I)I", "")]
		int GetTileWidth (int rl);

		[Register ("nextTile", "()V", "")]
		void NextTile ();

		[Register ("setTile", "(II)V", "")]
		void SetTile (int x, int y);
	}
}
