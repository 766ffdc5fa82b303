/*
 * Numbers consent states 0 to 7 explicitly, with Activo and CADUCADO as aliases of 1 and 4; the
 * last two members take 8 and 9 implicitly.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public enum EstadoConsentimientoBizumID
    {
        Pendiente = 0,
        Aceptado = 1,
        Activo = Aceptado,
        Rechazado = 2,
        Cancelado = 3,
        Caducado = 4,
        CADUCADO = Caducado,
        PendienteRegistro = 5,
        PendienteLogin = 6,
        Todos = 7,
        AUTO_REVOCADO_AUTENTURA_DESACTIVADA,
        EXPIRADO_AUTENTURA_CADUCADA
    }
}
