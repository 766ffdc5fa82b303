/*
 * Reasons valued 0 to 5; BAJA is 4 here but 3 in EstadoConsultaUsuarios.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Models.ConsultaDatosUsuario
{
    public enum MotivoBaja
    {
        REGT = 0,

        ACTV = 1,

        BQSI = 2,

        BJSI = 3,

        BAJA = 4,

        BPRT = 5
    }
}
