/*
 * Implicit values give ALTA 0, MODIFICACION 1, BAJA 2, Manual 3 and BizumUsuarioRecuperarEcheckout
 * 4; Alta and Baja alias 0 and 2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario
{
    /// <summary>
    /// TipoOperacionCeca
    /// </summary>
    public enum TipoOperacionCeca
    {
        //Alta
        ALTA,
        Alta = ALTA,

        //Modificación
        MODIFICACION,

        //Baja
        BAJA,
        Baja = BAJA,
        Manual,
        BizumUsuarioRecuperarEcheckout
    }
}
