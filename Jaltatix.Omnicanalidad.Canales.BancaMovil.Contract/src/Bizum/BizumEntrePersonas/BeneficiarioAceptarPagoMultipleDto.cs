/*
 * Per-beneficiary record that repeats the three operation identifiers for each beneficiary, next
 * to name, mobile and an active flag that defaults to false.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class BeneficiarioAceptarPagoMultipleDto
    {
        public string ReferenciaOperacionAsignada { get; set; }
        public string IdTransaccionExtremoAExtremo { get; set; }
        public string IdTransaccion { get; set; }
        public string Nombre { get; set; }
        public string Movil { get; set; }
        public bool UsuarioActivo { get; set; }
    }
}
