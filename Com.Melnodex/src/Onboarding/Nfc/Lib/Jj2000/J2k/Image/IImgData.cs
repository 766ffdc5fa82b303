/*
 * Declares the image-geometry and tiling queries of the Java ImgData interface as .NET members.
 * Each member is tied by a Register attribute to its Java method and JNI signature. Getters
 * without arguments appear as read-only int properties: for example, ImgWidth maps to getImgWidth
 * with signature ()I, and calls taking one int map to methods with (I)I. SetTile and NextTile,
 * with signatures (II)V and ()V, are the only calls here that return nothing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgDataInvoker")]
	public partial interface IImgData : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		int ImgHeight {
			[Register ("getImgHeight", "()I", "")] get;
		}

		int ImgULX {
			[Register ("getImgULX", "()I", "")] get;
		}

		int ImgULY {
			[Register ("getImgULY", "()I", "")] get;
		}

		int ImgWidth {
			[Register ("getImgWidth", "()I", "")] get;
		}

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

		int TileHeight {
			[Register ("getTileHeight", "()I", "")] get;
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

		int TileWidth {
			[Register ("getTileWidth", "()I", "")] get;
		}

		[Register ("getCompImgHeight", "(I)I", "")]
		int GetCompImgHeight (int c);

		[Register ("getCompImgWidth", "(I)I", "")]
		int GetCompImgWidth (int c);

		[Register ("getCompSubsX", "(I)I", "")]
		int GetCompSubsX (int c);

		[Register ("getCompSubsY", "(I)I", "")]
		int GetCompSubsY (int c);

		[Register ("getCompULX", "(I)I", "")]
		int GetCompULX (int c);

		[Register ("getCompULY", "(I)I", "")]
		int GetCompULY (int c);

		[Register ("getNomRangeBits", "(I)I", "")]
		int GetNomRangeBits (int c);

		/// <summary>
		/// co is passed to Java and a Coord comes back. Both are nullable in this binding.
		/// </summary>
		[Register ("getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co);

		[Register ("getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co);

		[Register ("getTileCompHeight", "(II)I", "")]
		int GetTileCompHeight (int t, int c);

		[Register ("getTileCompWidth", "(II)I", "")]
		int GetTileCompWidth (int t, int c);

		[Register ("nextTile", "()V", "")]
		void NextTile ();

		/// <summary>
		/// Signature (II)V: x then y, with no return value.
		/// </summary>
		[Register ("setTile", "(II)V", "")]
		void SetTile (int x, int y);
	}
}
