/*
 * Refit contract with a single POST that sends an EnviarMensajeInsurbotRequest body and returns
 * the reply object.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Insurbot;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IInsurbotService
    {
        [Post("/api/Insurbot")]
        Task<EnviarMensajeInsurbotResponse> EnviarMensajeInsurbot(EnviarMensajeInsurbotRequest request);
    }
}
