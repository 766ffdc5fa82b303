/*
 * Account reference used in GetCorrespondenciaRequest.Cuentas, holding an account code and an
 * account number.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.Models;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class CuentasCorrespondenciaGetDto
    {
        public string CodigoCuenta { get; set; }

        public string NumeroCuenta { get; set; }
    }
}
