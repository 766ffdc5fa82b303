/*
 * Identity document types for user data queries, with values 0 to 2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Models.ConsultaDatosUsuario
{
    public enum DocumentoIdentidadTipo
    {
        NIF = 0,

        NIE = 1,

        PASS = 2
    }
}
