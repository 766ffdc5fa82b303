/*
 * Same shape as PostValidarLimitesRequest: an Importe paired with a CodigoUsuario.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class PostValidarLimitesAcumularRequest
    {
        public decimal Importe { get; set; }

        public string CodigoUsuario { get; set; }
    }

}
