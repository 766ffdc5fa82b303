/*
 * Response for the last account-opening step, carrying the signature status plus a title and a
 * message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public class FinalizarAltaCuentaConTuCasaResponse : BaseApiResponse
    {
        public EstadoFirmaAltaCuentaConTuCasa EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
