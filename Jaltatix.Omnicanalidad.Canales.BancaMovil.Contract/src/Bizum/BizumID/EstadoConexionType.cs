/*
 * Connection states: OK and its alias Activo are 0, PEND 1, KO 2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public enum EstadoConexionType
    {
        OK,
        Activo = OK,
        PEND,
        KO
    }
}
