/*
 * Returns registration and signature results twice, once for the precontract and once for the
 * draft, each as a RegistroFirmaDto and FirmaPrecontratoDto pair.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class RegistrarFirmaPrecontratoPrestamoResponse
    {
        public RegistroFirmaDto RegistroFirma { get; set; }
        public FirmaPrecontratoDto FirmaPrecontrato { get; set; }
        public RegistroFirmaDto RegistroFirmaBorrador { get; set; }
        public FirmaPrecontratoDto FirmaBorrador { get; set; }
    }
}
