namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    /// <summary>
    /// Error contract for responses: the flag and a message.
    /// </summary>
    public interface IBaseFriendlyApiResponse
    {
        /// <summary>
        /// Flag que indica si hay error en la operacion
        /// </summary>
        bool Error { get; set; }

        string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Error details for a call through the API gateway.
    /// </summary>
    public interface IApiGatewayErrorInfo {
        /// <summary>
        /// Id referente a un operacion de invocación dentro del apigateway
        /// </summary>
        string CorrelationId { get; set; }

        /// <summary>
        /// Error de la llamada al apigateway
        /// </summary>
        string Message { get; set; }


        /// <summary>
        /// A message for the user, kept apart from the raw Message.
        /// </summary>
        string FriendlyMessage { get; set; }

    }
}
