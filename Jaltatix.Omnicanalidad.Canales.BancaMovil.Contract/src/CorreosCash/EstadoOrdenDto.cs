/*
 * Order status codes on a sparse scale: 0, then 11-28, then 101 and 103.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public enum EstadoOrdenDto
    {
        NO_INFORMADO = 0,
        INICIADA = 11,
        DENEGADA = 12,
        AUTORIZADA = 13,
        RECHADAZA = 14,
        CONFIRMADA = 15,
        COBRADA = 16,
        ENVIADA = 17,
        ADMISION = 18,
        CANCELADO = 19,
        EN_PROCESO = 20,
        EN_REPARTO = 21,
        DEVUELTO_INCORRECTO = 22,
        DEVUELTO_CADUCIDAD = 23,
        AVISADO = 24,
        PAGADO = 25,
        EFECTUADO_PAGO = 26,
        ABONADA = 27,
        DEVUELTO_TALVOTIX = 28,
        /// <summary>
        /// Values 1-10, 29-100 and 102 have no member, so casting such a number yields an unnamed
        /// value.
        /// </summary>
        ERROR_TALVOTIX = 101,
        ERROR_DEVOLUCION = 103
    }
}
