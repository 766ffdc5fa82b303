/*
 * Error information: numeric code, technical message, user-friendly message and severity level.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class InfoError
    {
		public int Code { get; set; }
        public string Message { get; set; }
        public string MessageFriendly { get; set; }
        public InfoErrorSeverityLevel Severity { get; set; }
	}
}
