/*
 * Response with separate limit sets for office sends and home sends, each a ParametrosOperacion.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class GetParametrosEnvioCorreosCashResponse : BaseApiResponse
    {
        public ParametrosOperacion ParametrosEnvioOficina { get; set; }

        public ParametrosOperacion ParametrosEnvioDomicilio { get; set; }
    }

    /// <summary>
    /// Limits for one kind of operation: a minimum and maximum amount per operation, daily and
    /// monthly caps on amount and count, and a maximum commission.
    /// </summary>
    public class ParametrosOperacion 
    {
        public decimal ImporteMinimoOperacion { get; set; }

        public decimal ImporteMaximoOperacion { get; set; }

        public decimal ImporteMaximoDia { get; set; }

        public int OperacionesMaximasDia { get; set; }

        public decimal ImporteMaximoMes { get; set; }

        public int OperacionesMaximasMes { get; set; }

        public decimal ComisionMaxima { get; set; }
    }
}
