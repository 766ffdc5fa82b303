/*
 * One alias: its value string, a TipoAlias kind and a verification flag that defaults to false.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario
{
    public class AliasUsuarioDto
    {
        public string ValorAlias { get; set; }
        public TipoAlias TipoAlias { get; set; }
        public bool ValidezAliasVerificada { get; set; }
    }
}
