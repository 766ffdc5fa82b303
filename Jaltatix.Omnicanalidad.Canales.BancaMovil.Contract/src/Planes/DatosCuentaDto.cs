/*
 * Summary of a plans account: its number, linked account, balance, maximum yearly contribution,
 * holder details, covered contingency and situation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class DatosCuentaDto
    {
        public string Cuenta { get; set; }
        public string CuentaAsociada { get; set; }
        public decimal SaldoCuenta { get; set; }
        public decimal AportacionMaximaAnual { get; set; }
        public TitularDto Titular { get; set; }
        public TipoContingenciaCubiertaEnum ContingenciaCubierta { get; set; }
        public TipoSituacionPlanEnum Situacion { get; set; }
    }
}
