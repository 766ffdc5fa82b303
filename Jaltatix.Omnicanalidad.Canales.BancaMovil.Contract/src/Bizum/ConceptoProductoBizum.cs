/*
 * Product concepts numbered from 1, so the default value 0 matches no member.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public enum ConceptoProductoBizum
    {
        Traspasos = 1,
        Transferncias = 2,
        Bizum = 3,
        Operar = 4
    }
}
