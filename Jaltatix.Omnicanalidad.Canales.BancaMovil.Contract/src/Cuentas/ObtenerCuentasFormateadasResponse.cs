using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// IBAN-formatted versions of the requested accounts.
    /// </summary>
    public class ObtenerCuentasFormateadasResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de cuentas en formato IBAN asociadas a una persona
        /// </summary>
        public List<CuentaFormateadaDto> CuentasFormateadas { get; set; }
    }
}
