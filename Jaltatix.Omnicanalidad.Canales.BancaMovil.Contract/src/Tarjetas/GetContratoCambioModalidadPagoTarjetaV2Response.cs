/*
 * Carries the name and string content of the contract for a V2 payment-mode change.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetContratoCambioModalidadPagoTarjetaV2Response
    {       
        public string NombreDocumento { get; set; }
        public string Documento { get; set; }
    }
}
