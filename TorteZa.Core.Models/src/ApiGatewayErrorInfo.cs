using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.Models
{
    /// <summary>
    /// Error details returned by the API gateway. It is the input to the Jaltatix backend
    /// exceptions.
    /// </summary>
    public class ApiGatewayErrorInfo : IApiGatewayErrorInfo
    {
        public string CorrelationId { get; set; }

        public string Message { get; set; }

        public string FriendlyMessage { get; set; }

        public string Code { get; set; }
    }
}
