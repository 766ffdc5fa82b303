using System;

namespace Com.Melnodex.Onboarding.Nfc {

	/// <summary>
	/// The event data that INFCResultListenerImplementor hands its OnNFCFailed handlers: the error
	/// code exactly as received from Java.
	/// </summary>
	public class NFCFailedEventArgs : EventArgs {
		public NFCFailedEventArgs (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode errorCode)
		{
			this.errorCode = errorCode;
		}

		global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode errorCode;
		public global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode ErrorCode {
			get { return errorCode; }
		}
	}

	/// <summary>
	/// The event data that INFCResultListenerImplementor hands its OnNFCSuccess handlers: the data
	/// request read from the chip.
	/// </summary>
	public class NFCSuccessEventArgs : EventArgs {
		public NFCSuccessEventArgs (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCDataRequest request)
		{
			this.request = request;
		}

		global::Com.Melnodex.Onboarding.Nfc.Entity.NFCDataRequest request;
		public global::Com.Melnodex.Onboarding.Nfc.Entity.NFCDataRequest Request {
			get { return request; }
		}
	}
}
