/*
 * Carries the name and string content of the V2 activation pre-contract.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetPrecontratoActivacionTarjetaV2Response
    {        
        public string NombreDocumento { get; set; }
        public string Documento { get; set; }
    }
}
