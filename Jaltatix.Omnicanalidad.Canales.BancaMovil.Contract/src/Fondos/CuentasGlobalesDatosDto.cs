/*
 * Carries a fund's global-account information as text only. Every field is a string, including the
 * date in FechaDatos, so nothing here is parsed or checked and any field may be null. FondoDetalle
 * holds one of these in InformacionCuentasGlobales.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class CuentasGlobalesDatosDto
    {
        public string DiferenciacionInstrumentosFinancieros { get; set; }
        public string Entidad { get; set; }
        public string FechaDatos { get; set; }
        public string Pais { get; set; }
        public string Rating { get; set; }
        public string RiesgosResultantes { get; set; }
        public string TextoInversis { get; set; }
        public string TitularCuentaGlobal { get; set; }
    }
}
