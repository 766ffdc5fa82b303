/*
 * Order states where most values carry several names; for example, 4 is COMPLETADA, Recogida,
 * Finalizado and Completada.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public enum EstadoOrden
    {
        NO_INFORMADO = 0,
        EN_ADMISION = 1,
        /// <summary>
        /// For an aliased value, Enum.ToString may return any of its names, so compare values
        /// rather than names.
        /// </summary>
        Pendiente = EN_ADMISION,
        EnAdmision = EN_ADMISION,
        EN_PROCESO = 2,
        EN_REPARTO = 3,
        EnReparto = EN_REPARTO,
        COMPLETADA = 4,
        Recogida = COMPLETADA,
        Finalizado = COMPLETADA,
        Completada = COMPLETADA,
        DEVUELTO_POR_OTRAS_CAUSAS = 5,
        CANCELADA = 6,
        Cancelada = CANCELADA,
        CADUCADA = 7,
        Caducado = CADUCADA,
        Caducada = CADUCADA,
        AVISADO = 8,
        Disponible = AVISADO,
        Avisado = AVISADO,
        NO_VISIBLE = 9,
        ERROR = 10,
        DEVUELTO_POR_CANCELACION = 11,
        DEVUELTO_POR_CADUCIDAD = 12,
        /// <summary>
        /// Implicit members continue after DEVUELTO_POR_CADUCIDAD (12): Aceptada 13,
        /// CanceladaOperador 14, Modelo 15, Eliminado 16, EnModificacion 17.
        /// </summary>
        Aceptada,
        CanceladaOperador,
        Modelo,
        Eliminado,
        EnModificacion
    }
}
