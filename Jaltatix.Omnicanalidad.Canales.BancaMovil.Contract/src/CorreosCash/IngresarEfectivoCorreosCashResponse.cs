/*
 * Response for a new deposit: operation id, optional commission, and the monthly operation count
 * with its limit.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class IngresarEfectivoCorreosCashResponse : BaseApiResponse
    {
        public int NumeroOperacionesMensuales { get; set; }

        public string IdOperacion { get; set; }

        public decimal? Comision { get; set; }

        public double LimiteOperacionesMensuales { get; set; }
    }
}
