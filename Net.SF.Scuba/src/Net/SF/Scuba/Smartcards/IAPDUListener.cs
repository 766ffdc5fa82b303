#pragma warning disable 1591

namespace Net.SF.Scuba.Smartcards {
	/// <summary>
	/// <para>Listener class for smart card events </para>
	/// </summary>
	/// <java-name>
	/// net/sf/scuba/smartcards/APDUListener
	/// </java-name>
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/APDUListener", "", "Net.SF.Scuba.Smartcards.IAPDUListenerInvoker")]
	public partial interface IAPDUListener : global::Java.Util.IEventListener {

		/// <java-name>
		/// exchangedAPDU
		/// </java-name>
		[global::Android.Runtime.Register ("exchangedAPDU", "(Lnet/sf/scuba/smartcards/APDUEvent;)V", "GetExchangedAPDU_Lnet_sf_scuba_smartcards_APDUEvent_Handler:Net.SF.Scuba.Smartcards.IAPDUListenerInvoker, SCUBABinding")]
		void ExchangedAPDU (global::Net.SF.Scuba.Smartcards.APDUEvent p0);
	}

	/// <java-name>
	/// net/sf/scuba/smartcards/APDUWrapper
	/// </java-name>
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/APDUWrapper", "", "Net.SF.Scuba.Smartcards.IAPDUWrapperInvoker")]
	public partial interface IAPDUWrapper : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <java-name>
		/// unwrap
		/// </java-name>
		[global::Android.Runtime.Register ("unwrap", "(Lnet/sf/scuba/smartcards/ResponseAPDU;)Lnet/sf/scuba/smartcards/ResponseAPDU;", "GetUnwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_Handler:Net.SF.Scuba.Smartcards.IAPDUWrapperInvoker, SCUBABinding")]
		global::Net.SF.Scuba.Smartcards.ResponseAPDU Unwrap (global::Net.SF.Scuba.Smartcards.ResponseAPDU p0);

		/// <java-name>
		/// wrap
		/// </java-name>
		[global::Android.Runtime.Register ("wrap", "(Lnet/sf/scuba/smartcards/CommandAPDU;)Lnet/sf/scuba/smartcards/CommandAPDU;", "GetWrap_Lnet_sf_scuba_smartcards_CommandAPDU_Handler:Net.SF.Scuba.Smartcards.IAPDUWrapperInvoker, SCUBABinding")]
		global::Net.SF.Scuba.Smartcards.CommandAPDU Wrap (global::Net.SF.Scuba.Smartcards.CommandAPDU p0);
	}

	/// <summary>
	/// <para>Listener for events from a CardTerminal. </para>
	/// </summary>
	/// <java-name>
	/// net/sf/scuba/smartcards/CardTerminalListener
	/// </java-name>
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/CardTerminalListener", "", "Net.SF.Scuba.Smartcards.ICardTerminalListenerInvoker")]
	public partial interface ICardTerminalListener : global::Java.Util.IEventListener {

		/// <java-name>
		/// cardInserted
		/// </java-name>
		[global::Android.Runtime.Register ("cardInserted", "(Lnet/sf/scuba/smartcards/CardEvent;)V", "GetCardInserted_Lnet_sf_scuba_smartcards_CardEvent_Handler:Net.SF.Scuba.Smartcards.ICardTerminalListenerInvoker, SCUBABinding")]
		void CardInserted (global::Net.SF.Scuba.Smartcards.CardEvent p0);

		/// <java-name>
		/// cardRemoved
		/// </java-name>
		[global::Android.Runtime.Register ("cardRemoved", "(Lnet/sf/scuba/smartcards/CardEvent;)V", "GetCardRemoved_Lnet_sf_scuba_smartcards_CardEvent_Handler:Net.SF.Scuba.Smartcards.ICardTerminalListenerInvoker, SCUBABinding")]
		void CardRemoved (global::Net.SF.Scuba.Smartcards.CardEvent p0);
	}

	/// <summary>
	/// <para>Generic interface that exposes a file system on a JavaCard that uses a structure similar to the one used in the EMV specification. </para><para>This is the model for eMRTD's, described in ICAO-9303 part 10 (MRTD-only), and various other card types.</para><para> This is the file system for the Java Card 2.1.1 framework, using ISO 7816-4 file and APDU commands.</para>
	/// </summary>
	/// <java-name>
	/// net/sf/scuba/smartcards/FileSystemStructured
	/// </java-name>
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/FileSystemStructured", "", "Net.SF.Scuba.Smartcards.IFileSystemStructuredInvoker")]
	public partial interface IFileSystemStructured : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <java-name>
		/// getSelectedPath
		/// </java-name>
		[global::Android.Runtime.Register ("getSelectedPath", "()[Lnet/sf/scuba/smartcards/FileInfo;", "GetGetSelectedPathHandler:Net.SF.Scuba.Smartcards.IFileSystemStructuredInvoker, SCUBABinding")]
		global::Net.SF.Scuba.Smartcards.FileInfo[] GetSelectedPath ();

		/// <summary>
		/// <para>Reads a contiguous sequence of bytes from the currently selected file.</para>
		/// </summary>
		/// <returns>
		/// <para>the data in the file. The number of bytes returned is lower than the number requested if end of file occurs first.</para>
		/// </returns>
		/// <java-name>
		/// readBinary
		/// </java-name>
		[global::Android.Runtime.Register ("readBinary", "(II)[B", "GetReadBinary_IIHandler:Net.SF.Scuba.Smartcards.IFileSystemStructuredInvoker, SCUBABinding")]
		byte[] ReadBinary (int p0, int p1);

		/// <summary>
		/// <para>Selects a file by its identifier on the card. If negative, it will be interpreted as an unsigned short.</para>
		/// </summary>
		/// <java-name>
		/// selectFile
		/// </java-name>
		[global::Android.Runtime.Register ("selectFile", "(S)V", "GetSelectFile_SHandler:Net.SF.Scuba.Smartcards.IFileSystemStructuredInvoker, SCUBABinding")]
		void SelectFile (short p0);
	}

	/// <summary>
	/// <para>Constants from ISO 7816-3, ISO 7816-4, and other status word and commands from various
	/// applications.  The source of information is in [OpenCard].</para><para>This is the ISO7816 class described in http://www.openscdp.org/scripts/tutorial/emv/.</para>
	/// </summary>
	/// <java-name>
	/// net/sf/scuba/smartcards/ISO7816
	/// </java-name>
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/ISO7816", "", "Net.SF.Scuba.Smartcards.ISO7816Invoker")]
	public partial interface ISO7816 : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <java-name>
		/// CLA_COMMAND_CHAINING
		/// </java-name>
		[global::Android.Runtime.Register ("CLA_COMMAND_CHAINING")]
		public const sbyte ClaCommandChaining = (sbyte) 16;

		/// <java-name>
		/// CLA_ISO7816
		/// </java-name>
		[global::Android.Runtime.Register ("CLA_ISO7816")]
		public const sbyte ClaIso7816 = (sbyte) 0;

		/// <java-name>
		/// INS_APPEND_RECORD
		/// </java-name>
		[global::Android.Runtime.Register ("INS_APPEND_RECORD")]
		public const sbyte InsAppendRecord = (sbyte) -30;

		/// <java-name>
		/// INS_ASK_RANDOM
		/// </java-name>
		[global::Android.Runtime.Register ("INS_ASK_RANDOM")]
		public const sbyte InsAskRandom = (sbyte) -124;

		/// <java-name>
		/// INS_CHANGE_CHV
		/// </java-name>
		[global::Android.Runtime.Register ("INS_CHANGE_CHV")]
		public const sbyte InsChangeChv = (sbyte) 36;

		/// <java-name>
		/// INS_CLOSE_APPLICATION
		/// </java-name>
		[global::Android.Runtime.Register ("INS_CLOSE_APPLICATION")]
		public const sbyte InsCloseApplication = (sbyte) -84;

		/// <java-name>
		/// INS_CREATE_FILE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_CREATE_FILE")]
		public const sbyte InsCreateFile = (sbyte) -32;

		/// <java-name>
		/// INS_DECREASE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_DECREASE")]
		public const sbyte InsDecrease = (sbyte) 48;

		/// <java-name>
		/// INS_DECREASE_STAMPED
		/// </java-name>
		[global::Android.Runtime.Register ("INS_DECREASE_STAMPED")]
		public const sbyte InsDecreaseStamped = (sbyte) 52;

		/// <java-name>
		/// INS_DELETE_FILE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_DELETE_FILE")]
		public const sbyte InsDeleteFile = (sbyte) -28;

		/// <java-name>
		/// INS_ENVELOPE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_ENVELOPE")]
		public const sbyte InsEnvelope = (sbyte) -62;

		/// <java-name>
		/// INS_ERASE_BINARY
		/// </java-name>
		[global::Android.Runtime.Register ("INS_ERASE_BINARY")]
		public const sbyte InsEraseBinary = (sbyte) 14;

		/// <java-name>
		/// INS_EXTERNAL_AUTHENTICATE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_EXTERNAL_AUTHENTICATE")]
		public const sbyte InsExternalAuthenticate = (sbyte) -126;

		/// <java-name>
		/// INS_GET_CHALLENGE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_GET_CHALLENGE")]
		public const sbyte InsGetChallenge = (sbyte) -124;

		/// <java-name>
		/// INS_GET_DATA
		/// </java-name>
		[global::Android.Runtime.Register ("INS_GET_DATA")]
		public const sbyte InsGetData = (sbyte) -54;

		/// <java-name>
		/// INS_GET_RESPONSE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_GET_RESPONSE")]
		public const sbyte InsGetResponse = (sbyte) -64;

		/// <java-name>
		/// INS_GIVE_RANDOM
		/// </java-name>
		[global::Android.Runtime.Register ("INS_GIVE_RANDOM")]
		public const sbyte InsGiveRandom = (sbyte) -122;

		/// <java-name>
		/// INS_INCREASE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_INCREASE")]
		public const sbyte InsIncrease = (sbyte) 50;

		/// <java-name>
		/// INS_INTERNAL_AUTHENTICATE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_INTERNAL_AUTHENTICATE")]
		public const sbyte InsInternalAuthenticate = (sbyte) -120;

		/// <java-name>
		/// INS_LOAD_KEY_FILE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_LOAD_KEY_FILE")]
		public const sbyte InsLoadKeyFile = (sbyte) -40;

		/// <java-name>
		/// INS_MANAGE_CHANNEL
		/// </java-name>
		[global::Android.Runtime.Register ("INS_MANAGE_CHANNEL")]
		public const sbyte InsManageChannel = (sbyte) 112;

		/// <java-name>
		/// INS_MSE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_MSE")]
		public const sbyte InsMse = (sbyte) 34;

		/// <java-name>
		/// INS_MUTUAL_AUTHENTICATE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_MUTUAL_AUTHENTICATE")]
		public const sbyte InsMutualAuthenticate = (sbyte) -126;

		/// <java-name>
		/// INS_PSO
		/// </java-name>
		[global::Android.Runtime.Register ("INS_PSO")]
		public const sbyte InsPso = (sbyte) 42;

		/// <java-name>
		/// INS_PUT_DATA
		/// </java-name>
		[global::Android.Runtime.Register ("INS_PUT_DATA")]
		public const sbyte InsPutData = (sbyte) -38;

		/// <java-name>
		/// INS_READ_BINARY
		/// </java-name>
		[global::Android.Runtime.Register ("INS_READ_BINARY")]
		public const sbyte InsReadBinary = (sbyte) -80;

		/// <java-name>
		/// INS_READ_BINARY2
		/// </java-name>
		[global::Android.Runtime.Register ("INS_READ_BINARY2")]
		public const sbyte InsReadBinary2 = (sbyte) -79;

		/// <java-name>
		/// INS_READ_BINARY_STAMPED
		/// </java-name>
		[global::Android.Runtime.Register ("INS_READ_BINARY_STAMPED")]
		public const sbyte InsReadBinaryStamped = (sbyte) -76;

		/// <java-name>
		/// INS_READ_RECORD
		/// </java-name>
		[global::Android.Runtime.Register ("INS_READ_RECORD")]
		public const sbyte InsReadRecord = (sbyte) -78;

		/// <java-name>
		/// INS_READ_RECORD2
		/// </java-name>
		[global::Android.Runtime.Register ("INS_READ_RECORD2")]
		public const sbyte InsReadRecord2 = (sbyte) -77;

		/// <java-name>
		/// INS_READ_RECORDS
		/// </java-name>
		[global::Android.Runtime.Register ("INS_READ_RECORDS")]
		public const sbyte InsReadRecords = (sbyte) -78;

		/// <java-name>
		/// INS_READ_RECORD_STAMPED
		/// </java-name>
		[global::Android.Runtime.Register ("INS_READ_RECORD_STAMPED")]
		public const sbyte InsReadRecordStamped = (sbyte) -74;

		/// <java-name>
		/// INS_REHABILITATE_CHV
		/// </java-name>
		[global::Android.Runtime.Register ("INS_REHABILITATE_CHV")]
		public const sbyte InsRehabilitateChv = (sbyte) 68;

		/// <java-name>
		/// INS_SEEK
		/// </java-name>
		[global::Android.Runtime.Register ("INS_SEEK")]
		public const sbyte InsSeek = (sbyte) -94;

		/// <java-name>
		/// INS_SELECT
		/// </java-name>
		[global::Android.Runtime.Register ("INS_SELECT")]
		public const sbyte InsSelect = (sbyte) -92;

		/// <java-name>
		/// INS_SELECT_FILE
		/// </java-name>
		[global::Android.Runtime.Register ("INS_SELECT_FILE")]
		public const sbyte InsSelectFile = (sbyte) -92;

		/// <java-name>
		/// INS_UNBLOCK_CHV
		/// </java-name>
		[global::Android.Runtime.Register ("INS_UNBLOCK_CHV")]
		public const sbyte InsUnblockChv = (sbyte) 44;

		/// <java-name>
		/// INS_UPDATE_BINARY
		/// </java-name>
		[global::Android.Runtime.Register ("INS_UPDATE_BINARY")]
		public const sbyte InsUpdateBinary = (sbyte) -42;

		/// <java-name>
		/// INS_UPDATE_RECORD
		/// </java-name>
		[global::Android.Runtime.Register ("INS_UPDATE_RECORD")]
		public const sbyte InsUpdateRecord = (sbyte) -36;

		/// <java-name>
		/// INS_VERIFY
		/// </java-name>
		[global::Android.Runtime.Register ("INS_VERIFY")]
		public const sbyte InsVerify = (sbyte) 32;

		/// <java-name>
		/// INS_WRITE_BINARY
		/// </java-name>
		[global::Android.Runtime.Register ("INS_WRITE_BINARY")]
		public const sbyte InsWriteBinary = (sbyte) -48;

		/// <java-name>
		/// INS_WRITE_RECORD
		/// </java-name>
		[global::Android.Runtime.Register ("INS_WRITE_RECORD")]
		public const sbyte InsWriteRecord = (sbyte) -46;

		/// <java-name>
		/// INVALIDATE_CHV
		/// </java-name>
		[global::Android.Runtime.Register ("INVALIDATE_CHV")]
		public const sbyte InvalidateChv = (sbyte) 4;

		/// <java-name>
		/// OFFSET_CDATA
		/// </java-name>
		[global::Android.Runtime.Register ("OFFSET_CDATA")]
		public const sbyte OffsetCdata = (sbyte) 5;

		/// <java-name>
		/// OFFSET_CLA
		/// </java-name>
		[global::Android.Runtime.Register ("OFFSET_CLA")]
		public const sbyte OffsetCla = (sbyte) 0;

		/// <java-name>
		/// OFFSET_INS
		/// </java-name>
		[global::Android.Runtime.Register ("OFFSET_INS")]
		public const sbyte OffsetIns = (sbyte) 1;

		/// <java-name>
		/// OFFSET_LC
		/// </java-name>
		[global::Android.Runtime.Register ("OFFSET_LC")]
		public const sbyte OffsetLc = (sbyte) 4;

		/// <java-name>
		/// OFFSET_P1
		/// </java-name>
		[global::Android.Runtime.Register ("OFFSET_P1")]
		public const sbyte OffsetP1 = (sbyte) 2;

		/// <java-name>
		/// OFFSET_P2
		/// </java-name>
		[global::Android.Runtime.Register ("OFFSET_P2")]
		public const sbyte OffsetP2 = (sbyte) 3;

		/// <java-name>
		/// SW_APPLET_SELECT_FAILED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_APPLET_SELECT_FAILED")]
		public const short SwAppletSelectFailed = (short) 27033;

		/// <java-name>
		/// SW_BYTES_REMAINING_00
		/// </java-name>
		[global::Android.Runtime.Register ("SW_BYTES_REMAINING_00")]
		public const short SwBytesRemaining00 = (short) 24832;

		/// <java-name>
		/// SW_CARD_TERMINATED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_CARD_TERMINATED")]
		public const short SwCardTerminated = (short) 28671;

		/// <java-name>
		/// SW_CLA_NOT_SUPPORTED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_CLA_NOT_SUPPORTED")]
		public const short SwClaNotSupported = (short) 28160;

		/// <java-name>
		/// SW_COMMAND_NOT_ALLOWED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_COMMAND_NOT_ALLOWED")]
		public const short SwCommandNotAllowed = (short) 27014;

		/// <java-name>
		/// SW_CONDITIONS_NOT_SATISFIED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_CONDITIONS_NOT_SATISFIED")]
		public const short SwConditionsNotSatisfied = (short) 27013;

		/// <java-name>
		/// SW_CORRECT_LENGTH_00
		/// </java-name>
		[global::Android.Runtime.Register ("SW_CORRECT_LENGTH_00")]
		public const short SwCorrectLength00 = (short) 27648;

		/// <java-name>
		/// SW_DATA_INVALID
		/// </java-name>
		[global::Android.Runtime.Register ("SW_DATA_INVALID")]
		public const short SwDataInvalid = (short) 27012;

		/// <java-name>
		/// SW_END_OF_FILE
		/// </java-name>
		[global::Android.Runtime.Register ("SW_END_OF_FILE")]
		public const short SwEndOfFile = (short) 25218;

		/// <java-name>
		/// SW_EXPECTED_SM_DATA_OBJECTS_MISSING
		/// </java-name>
		[global::Android.Runtime.Register ("SW_EXPECTED_SM_DATA_OBJECTS_MISSING")]
		public const short SwExpectedSmDataObjectsMissing = (short) 27015;

		/// <java-name>
		/// SW_FILEHEADER_INCONSISTENT
		/// </java-name>
		[global::Android.Runtime.Register ("SW_FILEHEADER_INCONSISTENT")]
		public const short SwFileheaderInconsistent = (short) 27264;

		/// <java-name>
		/// SW_FILE_FULL
		/// </java-name>
		[global::Android.Runtime.Register ("SW_FILE_FULL")]
		public const short SwFileFull = (short) 27268;

		/// <java-name>
		/// SW_FILE_INVALID
		/// </java-name>
		[global::Android.Runtime.Register ("SW_FILE_INVALID")]
		public const short SwFileInvalid = (short) 27011;

		/// <java-name>
		/// SW_FILE_NOT_FOUND
		/// </java-name>
		[global::Android.Runtime.Register ("SW_FILE_NOT_FOUND")]
		public const short SwFileNotFound = (short) 27266;

		/// <java-name>
		/// SW_FUNC_NOT_SUPPORTED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_FUNC_NOT_SUPPORTED")]
		public const short SwFuncNotSupported = (short) 27265;

		/// <java-name>
		/// SW_INCORRECT_P1P2
		/// </java-name>
		[global::Android.Runtime.Register ("SW_INCORRECT_P1P2")]
		public const short SwIncorrectP1p2 = (short) 27270;

		/// <java-name>
		/// SW_INS_NOT_SUPPORTED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_INS_NOT_SUPPORTED")]
		public const short SwInsNotSupported = (short) 27904;

		/// <java-name>
		/// SW_KEY_NOT_FOUND
		/// </java-name>
		[global::Android.Runtime.Register ("SW_KEY_NOT_FOUND")]
		public const short SwKeyNotFound = (short) 27272;

		/// <java-name>
		/// SW_KEY_USAGE_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("SW_KEY_USAGE_ERROR")]
		public const short SwKeyUsageError = (short) 27073;

		/// <java-name>
		/// SW_LAST_COMMAND_EXPECTED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_LAST_COMMAND_EXPECTED")]
		public const short SwLastCommandExpected = (short) 26755;

		/// <java-name>
		/// SW_LESS_DATA_RESPONDED_THAN_REQUESTED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_LESS_DATA_RESPONDED_THAN_REQUESTED")]
		public const short SwLessDataRespondedThanRequested = (short) 25223;

		/// <java-name>
		/// SW_LOGICAL_CHANNEL_NOT_SUPPORTED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_LOGICAL_CHANNEL_NOT_SUPPORTED")]
		public const short SwLogicalChannelNotSupported = (short) 26753;

		/// <java-name>
		/// SW_NON_VOLATILE_MEMORY_CHANGED_COUNTER_0
		/// </java-name>
		[global::Android.Runtime.Register ("SW_NON_VOLATILE_MEMORY_CHANGED_COUNTER_0")]
		public const short SwNonVolatileMemoryChangedCounter0 = (short) 25536;

		/// <java-name>
		/// SW_NON_VOLATILE_MEMORY_CHANGED_FILE_FILLED_UP_BY_LAST_WRITE
		/// </java-name>
		[global::Android.Runtime.Register ("SW_NON_VOLATILE_MEMORY_CHANGED_FILE_FILLED_UP_BY_LAST_WRITE")]
		public const short SwNonVolatileMemoryChangedFileFilledUpByLastWrite = (short) 25473;

		/// <java-name>
		/// SW_NON_VOLATILE_MEMORY_CHANGED_NO_INFORMATION_GIVEN
		/// </java-name>
		[global::Android.Runtime.Register ("SW_NON_VOLATILE_MEMORY_CHANGED_NO_INFORMATION_GIVEN")]
		public const short SwNonVolatileMemoryChangedNoInformationGiven = (short) 25344;

		/// <java-name>
		/// SW_NO_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("SW_NO_ERROR")]
		public const short SwNoError = (short) -28672;

		/// <java-name>
		/// SW_OUT_OF_MEMORY
		/// </java-name>
		[global::Android.Runtime.Register ("SW_OUT_OF_MEMORY")]
		public const short SwOutOfMemory = (short) 27268;

		/// <java-name>
		/// SW_RECORD_NOT_FOUND
		/// </java-name>
		[global::Android.Runtime.Register ("SW_RECORD_NOT_FOUND")]
		public const short SwRecordNotFound = (short) 27267;

		/// <java-name>
		/// SW_SECURE_MESSAGING_NOT_SUPPORTED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_SECURE_MESSAGING_NOT_SUPPORTED")]
		public const short SwSecureMessagingNotSupported = (short) 26754;

		/// <java-name>
		/// SW_SECURITY_STATUS_NOT_SATISFIED
		/// </java-name>
		[global::Android.Runtime.Register ("SW_SECURITY_STATUS_NOT_SATISFIED")]
		public const short SwSecurityStatusNotSatisfied = (short) 27010;

		/// <java-name>
		/// SW_SM_DATA_OBJECTS_INCORRECT
		/// </java-name>
		[global::Android.Runtime.Register ("SW_SM_DATA_OBJECTS_INCORRECT")]
		public const short SwSmDataObjectsIncorrect = (short) 27016;

		/// <java-name>
		/// SW_STATE_NON_VOLATILE_MEMORY_UNCHANGED_NO_INFORMATION_GIVEN
		/// </java-name>
		[global::Android.Runtime.Register ("SW_STATE_NON_VOLATILE_MEMORY_UNCHANGED_NO_INFORMATION_GIVEN")]
		public const short SwStateNonVolatileMemoryUnchangedNoInformationGiven = (short) 25088;

		/// <java-name>
		/// SW_UNKNOWN
		/// </java-name>
		[global::Android.Runtime.Register ("SW_UNKNOWN")]
		public const short SwUnknown = (short) 28416;

		/// <java-name>
		/// SW_WRONG_DATA
		/// </java-name>
		[global::Android.Runtime.Register ("SW_WRONG_DATA")]
		public const short SwWrongData = (short) 27264;

		/// <java-name>
		/// SW_WRONG_LENGTH
		/// </java-name>
		[global::Android.Runtime.Register ("SW_WRONG_LENGTH")]
		public const short SwWrongLength = (short) 26368;

		/// <java-name>
		/// SW_WRONG_P1P2
		/// </java-name>
		[global::Android.Runtime.Register ("SW_WRONG_P1P2")]
		public const short SwWrongP1p2 = (short) 27392;
	}
}

#pragma warning restore 1591
