/*
 * Request to leave an Omf transfer pending. It adds a mortgage-loan flag and a loan number to the
 * generic start request over OperacionTransferenciaOmf.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class DejarPendienteTransferenciaOmfRequest : IniciarTransferenciaBaseRequest<OperacionTransferenciaOmf>
    {
        public bool EsPrestamoHipotecario { get; set; }

        public string NumeroPrestamo { get; set; }
    }
}
