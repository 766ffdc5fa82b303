using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// What signing an operation gave back: the token that closes it on the backend, or the
    /// error the signature ended with.
    /// </summary>
    public class OperacionFirmaFinalizar
    {
        public string FirmaToken { get; set; }
        public string RedirectUrl { get; set; }
        public string OperacionId { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorText { get; set; }
        public bool SegundoFactor { get; set; }
        /// <summary>True when the signature went through: the answer carries no error code.</summary>
        public bool OperacionOk => string.IsNullOrEmpty(ErrorCode);

        /// <summary>The request that finishes the operation with this signature.</summary>
        public FinalizarOperacionRequest ToServiceRequest()
        {
            return new FinalizarOperacionRequest
            {
                Token = FirmaToken,
                OperacionId = OperacionId,
                ErrorCode = ErrorCode,
                ErrorText = ErrorText,
                SegundoFactor = SegundoFactor,
            };
        }
    }
}
