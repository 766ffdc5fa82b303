/*
 * Three plain strings name the creator, the source IBAN and the loan; nothing is validated here.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Amortizacion
{
    public class SimularAmortizacionTotalV2Request
    {
        public string NombreCreador { get; set; }

        public string IBAN_Origen { get; set; }

        public string Prestamo { get; set; }
    }
}
