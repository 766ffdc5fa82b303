/*
 * User statuses valued 0 to 3; Baja aliases BAJA, sharing value 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Models.ConsultaDatosUsuario
{
    public enum EstadoConsultaUsuarios
    {
        REGT = 0,

        ACTV = 1,

        BLOQ = 2,

        BAJA = 3,
        Baja = BAJA,
    }
}
