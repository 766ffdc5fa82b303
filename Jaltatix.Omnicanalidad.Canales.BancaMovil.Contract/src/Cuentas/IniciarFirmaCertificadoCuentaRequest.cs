/*
 * Request whose only data is the Guid that identifies the certificate operation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public class IniciarFirmaCertificadoCuentaRequest
    {
        public System.Guid IdOperacion { get; set; }
    }
}
