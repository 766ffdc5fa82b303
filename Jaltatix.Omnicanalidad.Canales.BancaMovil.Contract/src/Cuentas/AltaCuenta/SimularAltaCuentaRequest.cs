/*
 * Request holding the creator's name and the general account type chosen.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta
{
    public class SimularAltaCuentaRequest
    {
        public string NombreCreador { get; set; }
        public TipoCuentaGeneral TipoCuenta { get; set; }
    }
}
