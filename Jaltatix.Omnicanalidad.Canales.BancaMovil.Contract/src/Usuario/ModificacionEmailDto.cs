/*
 * One email change, pairing old and new address and old and new principal flags, keyed by
 * ClaveIntMailIndicadorEmail.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class ModificacionEmailDto
    {
        public int ClaveIntMailIndicadorEmail { get; set; }
        public string EmailViejo { get; set; }
        public string EmailNuevo { get; set; }
        public bool PrincipalViejo { get; set; }
        public bool PrincipalNuevo { get; set; }
    }
}
