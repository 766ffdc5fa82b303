
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta
{
    /// <summary>
    /// Response del servicio de simulación de alta de cuenta.
    /// </summary> 
    public class SimularAltaCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// Guid used by the later start and sign steps of the account opening.
        /// </summary>
        public System.Guid IdOperacion { get; set; }
    }
}
