/*
 * Request pairing an Importe with a CodigoUsuario for limits validation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class PostValidarLimitesRequest
    {
        public decimal Importe { get; set; }

        public string CodigoUsuario { get; set; }
    }

}
