/*
 * Holds ISO 7816 command and response constants as C# consts, each registered against the matching
 * field name of the Java ISO7816 interface. The class is abstract and its only constructor is
 * internal, so nothing outside this assembly can create or derive from it. Callers only read the
 * constants, which the compiler copies into their code. Class and instruction bytes are sbyte and
 * status words are short, so any value at or above 0x80 or 0x8000 is stored as a negative number.
 * Several names share one value.
 */
using Java.Interop;
using System;

namespace Net.SF.Scuba.Smartcards {

	/// <summary>
	/// Registered under the same Java name as the ISO7816 interface. DoNotGenerateAcw stops an
	/// Android callable wrapper being generated for this type, so no Java class is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/ISO7816", DoNotGenerateAcw=true)]
	[Obsolete ("Use the 'Net.SF.Scuba.Smartcards.ISO7816' type. This class will be removed in a future release.")]
	public abstract class SO7816 : Java.Lang.Object {
		
		
		/// <summary>
		/// 16 is 0x10, the command-chaining bit of the CLA byte. In C#, ClaIso7816 |
		/// ClaCommandChaining is an int (0x10), so it must be cast back to sbyte before it is
		/// stored in a command byte.
		/// </summary>
		[global::Android.Runtime.Register ("CLA_COMMAND_CHAINING")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.ClaCommandChaining'. This class will be removed in a future release.")]
		public const sbyte ClaCommandChaining = (sbyte) 16;

		/// <summary>
		/// Zero is the plain interindustry class byte, with no chaining, secure messaging or
		/// logical channel bits set.
		/// </summary>
		[global::Android.Runtime.Register ("CLA_ISO7816")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.ClaIso7816'. This class will be removed in a future release.")]
		public const sbyte ClaIso7816 = (sbyte) 0;

		/// <summary>
		/// Instruction bytes are stored signed: -30 stands for 0xE2, since 256 - 30 = 226. A raw
		/// byte 0xE2 read as an unsigned byte is 226 and only equals this after a cast to sbyte.
		/// </summary>
		[global::Android.Runtime.Register ("INS_APPEND_RECORD")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsAppendRecord'. This class will be removed in a future release.")]
		public const sbyte InsAppendRecord = (sbyte) -30;

		/// <summary>
		/// -124 is 0x84, the same byte as InsGetChallenge. A switch over instruction bytes cannot
		/// list both as case labels, because C# rejects duplicate case values.
		/// </summary>
		[global::Android.Runtime.Register ("INS_ASK_RANDOM")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsAskRandom'. This class will be removed in a future release.")]
		public const sbyte InsAskRandom = unchecked ((sbyte) -124);

		[global::Android.Runtime.Register ("INS_CHANGE_CHV")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsChangeChv'. This class will be removed in a future release.")]
		public const sbyte InsChangeChv = (sbyte) 36;

		/// <summary>
		/// -84 is 0xAC (256 - 84 = 172).
		/// </summary>
		[global::Android.Runtime.Register ("INS_CLOSE_APPLICATION")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsCloseApplication'. This class will be removed in a future release.")]
		public const sbyte InsCloseApplication = unchecked ((sbyte) -84);

		/// <summary>
		/// -32 is 0xE0, and InsDeleteFile (-28) is 0xE4.
		/// </summary>
		[global::Android.Runtime.Register ("INS_CREATE_FILE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsCreateFile'. This class will be removed in a future release.")]
		public const sbyte InsCreateFile = (sbyte) -32;

		[global::Android.Runtime.Register ("INS_DECREASE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsDecrease'. This class will be removed in a future release.")]
		public const sbyte InsDecrease = (sbyte) 48;

		[global::Android.Runtime.Register ("INS_DECREASE_STAMPED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsDecreaseStamped'. This class will be removed in a future release.")]
		public const sbyte InsDecreaseStamped = (sbyte) 52;

		[global::Android.Runtime.Register ("INS_DELETE_FILE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsDeleteFile'. This class will be removed in a future release.")]
		public const sbyte InsDeleteFile = unchecked ((sbyte) -28);

		[global::Android.Runtime.Register ("INS_ENVELOPE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsEnvelope'. This class will be removed in a future release.")]
		public const sbyte InsEnvelope = unchecked ((sbyte) -62);

		/// <summary>
		/// Positive values below 0x80 need no cast: 14 is 0x0E.
		/// </summary>
		[global::Android.Runtime.Register ("INS_ERASE_BINARY")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsEraseBinary'. This class will be removed in a future release.")]
		public const sbyte InsEraseBinary = (sbyte) 14;

		/// <summary>
		/// -126 is 0x82, the same byte as InsMutualAuthenticate. The two names cannot be told apart
		/// from the byte alone.
		/// </summary>
		[global::Android.Runtime.Register ("INS_EXTERNAL_AUTHENTICATE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsExternalAuthenticate'. This class will be removed in a future release.")]
		public const sbyte InsExternalAuthenticate = unchecked ((sbyte) -126);

		[global::Android.Runtime.Register ("INS_GET_CHALLENGE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsGetChallenge'. This class will be removed in a future release.")]
		public const sbyte InsGetChallenge = unchecked ((sbyte) -124);

		[global::Android.Runtime.Register ("INS_GET_DATA")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsGetData'. This class will be removed in a future release.")]
		public const sbyte InsGetData = unchecked ((sbyte) -54);

		/// <summary>
		/// -64 is 0xC0 (256 - 64 = 192). In ISO 7816, a 0x61XX status is followed by GET RESPONSE
		/// asking for XX bytes.
		/// </summary>
		[global::Android.Runtime.Register ("INS_GET_RESPONSE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsGetResponse'. This class will be removed in a future release.")]
		public const sbyte InsGetResponse = unchecked ((sbyte) -64);

		/// <summary>
		/// -122 is 0x86, and InsInternalAuthenticate (-120) is 0x88.
		/// </summary>
		[global::Android.Runtime.Register ("INS_GIVE_RANDOM")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsGiveRandom'. This class will be removed in a future release.")]
		public const sbyte InsGiveRandom = unchecked ((sbyte) -122);

		[global::Android.Runtime.Register ("INS_INCREASE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsIncrease'. This class will be removed in a future release.")]
		public const sbyte InsIncrease = (sbyte) 50;

		[global::Android.Runtime.Register ("INS_INTERNAL_AUTHENTICATE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsInternalAuthenticate'. This class will be removed in a future release.")]
		public const sbyte InsInternalAuthenticate = unchecked ((sbyte) -120);

		[global::Android.Runtime.Register ("INS_LOAD_KEY_FILE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsLoadKeyFile'. This class will be removed in a future release.")]
		public const sbyte InsLoadKeyFile = unchecked ((sbyte) -40);

		/// <summary>
		/// 112 is 0x70 and fits in a signed byte, so no unchecked cast is needed.
		/// </summary>
		[global::Android.Runtime.Register ("INS_MANAGE_CHANNEL")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsManageChannel'. This class will be removed in a future release.")]
		public const sbyte InsManageChannel = (sbyte) 112;

		[global::Android.Runtime.Register ("INS_MSE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsMse'. This class will be removed in a future release.")]
		public const sbyte InsMse = (sbyte) 34;

		[global::Android.Runtime.Register ("INS_MUTUAL_AUTHENTICATE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsMutualAuthenticate'. This class will be removed in a future release.")]
		public const sbyte InsMutualAuthenticate = unchecked ((sbyte) -126);

		[global::Android.Runtime.Register ("INS_PSO")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsPso'. This class will be removed in a future release.")]
		public const sbyte InsPso = (sbyte) 42;

		[global::Android.Runtime.Register ("INS_PUT_DATA")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsPutData'. This class will be removed in a future release.")]
		public const sbyte InsPutData = unchecked ((sbyte) -38);

		/// <summary>
		/// -80 is 0xB0. The next entry, -79, is 0xB1, one higher.
		/// </summary>
		[global::Android.Runtime.Register ("INS_READ_BINARY")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsReadBinary'. This class will be removed in a future release.")]
		public const sbyte InsReadBinary = unchecked ((sbyte) -80);

		[global::Android.Runtime.Register ("INS_READ_BINARY2")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsReadBinary2'. This class will be removed in a future release.")]
		public const sbyte InsReadBinary2 = unchecked ((sbyte) -79);

		[global::Android.Runtime.Register ("INS_READ_BINARY_STAMPED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsReadBinaryStamped'. This class will be removed in a future release.")]
		public const sbyte InsReadBinaryStamped = unchecked ((sbyte) -76);

		/// <summary>
		/// -78 is 0xB2, the same byte as InsReadRecords, and -77 for InsReadRecord2 is 0xB3.
		/// </summary>
		[global::Android.Runtime.Register ("INS_READ_RECORD")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsReadRecord'. This class will be removed in a future release.")]
		public const sbyte InsReadRecord = unchecked ((sbyte) -78);

		[global::Android.Runtime.Register ("INS_READ_RECORD2")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsReadRecord2'. This class will be removed in a future release.")]
		public const sbyte InsReadRecord2 = unchecked ((sbyte) -77);

		[global::Android.Runtime.Register ("INS_READ_RECORDS")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsReadRecords'. This class will be removed in a future release.")]
		public const sbyte InsReadRecords = unchecked ((sbyte) -78);

		[global::Android.Runtime.Register ("INS_READ_RECORD_STAMPED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsReadRecordStamped'. This class will be removed in a future release.")]
		public const sbyte InsReadRecordStamped = unchecked ((sbyte) -74);

		[global::Android.Runtime.Register ("INS_REHABILITATE_CHV")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsRehabilitateChv'. This class will be removed in a future release.")]
		public const sbyte InsRehabilitateChv = (sbyte) 68;

		/// <summary>
		/// -94 is 0xA2.
		/// </summary>
		[global::Android.Runtime.Register ("INS_SEEK")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsSeek'. This class will be removed in a future release.")]
		public const sbyte InsSeek = unchecked ((sbyte) -94);

		/// <summary>
		/// -92 is 0xA4, shared with InsSelectFile, so both names build the same SELECT command.
		/// </summary>
		[global::Android.Runtime.Register ("INS_SELECT")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsSelect'. This class will be removed in a future release.")]
		public const sbyte InsSelect = unchecked ((sbyte) -92);

		[global::Android.Runtime.Register ("INS_SELECT_FILE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsSelectFile'. This class will be removed in a future release.")]
		public const sbyte InsSelectFile = unchecked ((sbyte) -92);

		[global::Android.Runtime.Register ("INS_UNBLOCK_CHV")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsUnblockChv'. This class will be removed in a future release.")]
		public const sbyte InsUnblockChv = (sbyte) 44;

		/// <summary>
		/// -42 is 0xD6, InsUpdateRecord (-36) is 0xDC, InsWriteBinary (-48) is 0xD0 and
		/// InsWriteRecord (-46) is 0xD2.
		/// </summary>
		[global::Android.Runtime.Register ("INS_UPDATE_BINARY")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsUpdateBinary'. This class will be removed in a future release.")]
		public const sbyte InsUpdateBinary = unchecked ((sbyte) -42);

		[global::Android.Runtime.Register ("INS_UPDATE_RECORD")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsUpdateRecord'. This class will be removed in a future release.")]
		public const sbyte InsUpdateRecord = unchecked ((sbyte) -36);

		[global::Android.Runtime.Register ("INS_VERIFY")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsVerify'. This class will be removed in a future release.")]
		public const sbyte InsVerify = (sbyte) 32;

		[global::Android.Runtime.Register ("INS_WRITE_BINARY")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsWriteBinary'. This class will be removed in a future release.")]
		public const sbyte InsWriteBinary = unchecked ((sbyte) -48);

		[global::Android.Runtime.Register ("INS_WRITE_RECORD")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InsWriteRecord'. This class will be removed in a future release.")]
		public const sbyte InsWriteRecord = unchecked ((sbyte) -46);

		[global::Android.Runtime.Register ("INVALIDATE_CHV")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.InvalidateChv'. This class will be removed in a future release.")]
		public const sbyte InvalidateChv = (sbyte) 4;

		/// <summary>
		/// Offsets into a short command APDU laid out as CLA, INS, P1, P2, Lc, then data. Command
		/// data starts at 5 because Lc is one byte there. In an extended-length APDU, Lc takes
		/// three bytes and these offsets no longer locate the data.
		/// </summary>
		[global::Android.Runtime.Register ("OFFSET_CDATA")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.OffsetCdata'. This class will be removed in a future release.")]
		public const sbyte OffsetCdata = (sbyte) 5;

		[global::Android.Runtime.Register ("OFFSET_CLA")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.OffsetCla'. This class will be removed in a future release.")]
		public const sbyte OffsetCla = (sbyte) 0;

		[global::Android.Runtime.Register ("OFFSET_INS")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.OffsetIns'. This class will be removed in a future release.")]
		public const sbyte OffsetIns = (sbyte) 1;

		/// <summary>
		/// Example: in 00 A4 04 00 07 followed by seven data bytes, byte 4 holds 0x07, and the data
		/// fills bytes 5 to 11.
		/// </summary>
		[global::Android.Runtime.Register ("OFFSET_LC")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.OffsetLc'. This class will be removed in a future release.")]
		public const sbyte OffsetLc = (sbyte) 4;

		[global::Android.Runtime.Register ("OFFSET_P1")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.OffsetP1'. This class will be removed in a future release.")]
		public const sbyte OffsetP1 = (sbyte) 2;

		[global::Android.Runtime.Register ("OFFSET_P2")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.OffsetP2'. This class will be removed in a future release.")]
		public const sbyte OffsetP2 = (sbyte) 3;

		/// <summary>
		/// Status words are the two trailing response bytes SW1 and SW2 held as one short. For
		/// example, 27033 is 0x6999, that is SW1 0x69 and SW2 0x99. An int built as (sw1 &lt;&lt;
		/// 8) | sw2 matches these constants only while it stays below 0x8000; see SwNoError.
		/// </summary>
		[global::Android.Runtime.Register ("SW_APPLET_SELECT_FAILED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwAppletSelectFailed'. This class will be removed in a future release.")]
		public const short SwAppletSelectFailed = (short) 27033;

		/// <summary>
		/// 0x6100: SW1 0x61 with SW2 zero. Cards report the count of bytes still waiting in SW2, so
		/// equality matches only a count of 00. Other counts need a test on the high byte, e.g. (sw
		/// &amp; 0xFF00) == SwBytesRemaining00, which is true for 0x6110.
		/// </summary>
		[global::Android.Runtime.Register ("SW_BYTES_REMAINING_00")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwBytesRemaining00'. This class will be removed in a future release.")]
		public const short SwBytesRemaining00 = (short) 24832;

		/// <summary>
		/// 0x6FFF, while SwUnknown is 0x6F00. Both share SW1 0x6F, so a test on SW1 alone cannot
		/// tell them apart.
		/// </summary>
		[global::Android.Runtime.Register ("SW_CARD_TERMINATED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwCardTerminated'. This class will be removed in a future release.")]
		public const short SwCardTerminated = (short) 28671;

		/// <summary>
		/// 0x6E00, and SwInsNotSupported is 0x6D00.
		/// </summary>
		[global::Android.Runtime.Register ("SW_CLA_NOT_SUPPORTED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwClaNotSupported'. This class will be removed in a future release.")]
		public const short SwClaNotSupported = (short) 28160;

		/// <summary>
		/// 0x6986. The 0x698x group here is 0x6982 security status, 0x6983 file invalid, 0x6984
		/// data invalid, 0x6985 conditions, 0x6986 command not allowed, 0x6987 and 0x6988 secure
		/// messaging objects.
		/// </summary>
		[global::Android.Runtime.Register ("SW_COMMAND_NOT_ALLOWED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwCommandNotAllowed'. This class will be removed in a future release.")]
		public const short SwCommandNotAllowed = (short) 27014;

		[global::Android.Runtime.Register ("SW_CONDITIONS_NOT_SATISFIED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwConditionsNotSatisfied'. This class will be removed in a future release.")]
		public const short SwConditionsNotSatisfied = (short) 27013;

		/// <summary>
		/// 0x6C00. SW2 normally carries the exact length the card expects, so equality matches only
		/// a reported 00; test the high byte for the other values.
		/// </summary>
		[global::Android.Runtime.Register ("SW_CORRECT_LENGTH_00")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwCorrectLength00'. This class will be removed in a future release.")]
		public const short SwCorrectLength00 = (short) 27648;

		[global::Android.Runtime.Register ("SW_DATA_INVALID")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwDataInvalid'. This class will be removed in a future release.")]
		public const short SwDataInvalid = (short) 27012;

		/// <summary>
		/// 0x6282. SW1 0x62 is a warning with memory left unchanged: 0x6200 gives no detail and
		/// 0x6287 is the short-data case.
		/// </summary>
		[global::Android.Runtime.Register ("SW_END_OF_FILE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwEndOfFile'. This class will be removed in a future release.")]
		public const short SwEndOfFile = (short) 25218;

		[global::Android.Runtime.Register ("SW_EXPECTED_SM_DATA_OBJECTS_MISSING")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwExpectedSmDataObjectsMissing'. This class will be removed in a future release.")]
		public const short SwExpectedSmDataObjectsMissing = (short) 27015;

		/// <summary>
		/// 0x6A80, the same value as SwWrongData. A status handler cannot distinguish the two
		/// names, and a switch cannot list both.
		/// </summary>
		[global::Android.Runtime.Register ("SW_FILEHEADER_INCONSISTENT")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwFileheaderInconsistent'. This class will be removed in a future release.")]
		public const short SwFileheaderInconsistent = (short) 27264;

		/// <summary>
		/// 0x6A84, the same value as SwOutOfMemory.
		/// </summary>
		[global::Android.Runtime.Register ("SW_FILE_FULL")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwFileFull'. This class will be removed in a future release.")]
		public const short SwFileFull = (short) 27268;

		[global::Android.Runtime.Register ("SW_FILE_INVALID")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwFileInvalid'. This class will be removed in a future release.")]
		public const short SwFileInvalid = (short) 27011;

		/// <summary>
		/// 0x6A82. In the 0x6A8x group, 0x6A81 is function, 0x6A83 record, 0x6A86 P1-P2 and 0x6A88
		/// key.
		/// </summary>
		[global::Android.Runtime.Register ("SW_FILE_NOT_FOUND")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwFileNotFound'. This class will be removed in a future release.")]
		public const short SwFileNotFound = (short) 27266;

		[global::Android.Runtime.Register ("SW_FUNC_NOT_SUPPORTED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwFuncNotSupported'. This class will be removed in a future release.")]
		public const short SwFuncNotSupported = (short) 27265;

		[global::Android.Runtime.Register ("SW_INCORRECT_P1P2")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwIncorrectP1p2'. This class will be removed in a future release.")]
		public const short SwIncorrectP1p2 = (short) 27270;

		[global::Android.Runtime.Register ("SW_INS_NOT_SUPPORTED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwInsNotSupported'. This class will be removed in a future release.")]
		public const short SwInsNotSupported = (short) 27904;

		[global::Android.Runtime.Register ("SW_KEY_NOT_FOUND")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwKeyNotFound'. This class will be removed in a future release.")]
		public const short SwKeyNotFound = (short) 27272;

		/// <summary>
		/// 0x69C1, outside the 0x698x run above.
		/// </summary>
		[global::Android.Runtime.Register ("SW_KEY_USAGE_ERROR")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwKeyUsageError'. This class will be removed in a future release.")]
		public const short SwKeyUsageError = (short) 27073;

		/// <summary>
		/// 0x6883. The 0x688x group is 0x6881 logical channel, 0x6882 secure messaging and 0x6883
		/// last command expected.
		/// </summary>
		[global::Android.Runtime.Register ("SW_LAST_COMMAND_EXPECTED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwLastCommandExpected'. This class will be removed in a future release.")]
		public const short SwLastCommandExpected = (short) 26755;

		[global::Android.Runtime.Register ("SW_LESS_DATA_RESPONDED_THAN_REQUESTED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwLessDataRespondedThanRequested'. This class will be removed in a future release.")]
		public const short SwLessDataRespondedThanRequested = (short) 25223;

		[global::Android.Runtime.Register ("SW_LOGICAL_CHANNEL_NOT_SUPPORTED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwLogicalChannelNotSupported'. This class will be removed in a future release.")]
		public const short SwLogicalChannelNotSupported = (short) 26753;

		/// <summary>
		/// 0x63C0. Cards may report a counter in the low four bits of SW2, so equality matches only
		/// a count of zero, while 0x63C3, for example, does not match.
		/// </summary>
		[global::Android.Runtime.Register ("SW_NON_VOLATILE_MEMORY_CHANGED_COUNTER_0")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwNonVolatileMemoryChangedCounter0'. This class will be removed in a future release.")]
		public const short SwNonVolatileMemoryChangedCounter0 = (short) 25536;

		/// <summary>
		/// 0x6381, while the next constant, 0x6300, is the same SW1 with no detail in SW2.
		/// </summary>
		[global::Android.Runtime.Register ("SW_NON_VOLATILE_MEMORY_CHANGED_FILE_FILLED_UP_BY_LAST_WRITE")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwNonVolatileMemoryChangedFileFilledUpByLastWrite'. This class will be removed in a future release.")]
		public const short SwNonVolatileMemoryChangedFileFilledUpByLastWrite = (short) 25473;

		[global::Android.Runtime.Register ("SW_NON_VOLATILE_MEMORY_CHANGED_NO_INFORMATION_GIVEN")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwNonVolatileMemoryChangedNoInformationGiven'. This class will be removed in a future release.")]
		public const short SwNonVolatileMemoryChangedNoInformationGiven = (short) 25344;

		/// <summary>
		/// -28672 is 0x9000, since 65536 - 28672 = 36864. An int built from SW1 0x90 and SW2 0x00
		/// is 36864, which does not equal this short. Cast that int to short first, or compare it
		/// with SwNoError &amp; 0xFFFF, which is 36864.
		/// </summary>
		[global::Android.Runtime.Register ("SW_NO_ERROR")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwNoError'. This class will be removed in a future release.")]
		public const short SwNoError = unchecked ((short) -28672);

		/// <summary>
		/// 27268 is 0x6A84, identical to SwFileFull.
		/// </summary>
		[global::Android.Runtime.Register ("SW_OUT_OF_MEMORY")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwOutOfMemory'. This class will be removed in a future release.")]
		public const short SwOutOfMemory = (short) 27268;

		/// <summary>
		/// 0x6A83.
		/// </summary>
		[global::Android.Runtime.Register ("SW_RECORD_NOT_FOUND")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwRecordNotFound'. This class will be removed in a future release.")]
		public const short SwRecordNotFound = (short) 27267;

		[global::Android.Runtime.Register ("SW_SECURE_MESSAGING_NOT_SUPPORTED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwSecureMessagingNotSupported'. This class will be removed in a future release.")]
		public const short SwSecureMessagingNotSupported = (short) 26754;

		/// <summary>
		/// 0x6982.
		/// </summary>
		[global::Android.Runtime.Register ("SW_SECURITY_STATUS_NOT_SATISFIED")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwSecurityStatusNotSatisfied'. This class will be removed in a future release.")]
		public const short SwSecurityStatusNotSatisfied = (short) 27010;

		[global::Android.Runtime.Register ("SW_SM_DATA_OBJECTS_INCORRECT")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwSmDataObjectsIncorrect'. This class will be removed in a future release.")]
		public const short SwSmDataObjectsIncorrect = (short) 27016;

		[global::Android.Runtime.Register ("SW_STATE_NON_VOLATILE_MEMORY_UNCHANGED_NO_INFORMATION_GIVEN")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwStateNonVolatileMemoryUnchangedNoInformationGiven'. This class will be removed in a future release.")]
		public const short SwStateNonVolatileMemoryUnchangedNoInformationGiven = (short) 25088;

		[global::Android.Runtime.Register ("SW_UNKNOWN")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwUnknown'. This class will be removed in a future release.")]
		public const short SwUnknown = (short) 28416;

		/// <summary>
		/// 0x6A80, identical to SwFileheaderInconsistent.
		/// </summary>
		[global::Android.Runtime.Register ("SW_WRONG_DATA")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwWrongData'. This class will be removed in a future release.")]
		public const short SwWrongData = (short) 27264;

		/// <summary>
		/// 0x6700, and SwWrongP1p2 below is 0x6B00. Both carry a zero SW2, so a plain equality test
		/// is enough for them.
		/// </summary>
		[global::Android.Runtime.Register ("SW_WRONG_LENGTH")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwWrongLength'. This class will be removed in a future release.")]
		public const short SwWrongLength = (short) 26368;

		[global::Android.Runtime.Register ("SW_WRONG_P1P2")]
		[Obsolete ("Use 'Net.SF.Scuba.Smartcards.ISO7816.SwWrongP1p2'. This class will be removed in a future release.")]
		public const short SwWrongP1p2 = (short) 27392;

		/// <summary>
		/// Being internal, this constructor limits subclassing to this assembly. Being abstract,
		/// the class is never instantiated directly.
		/// </summary>
		internal SO7816 () {}
	}
}
