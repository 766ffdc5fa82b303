/*
 * Request to start removing one periodic transfer from a goal. The transfer is identified by the
 * goal id and the transfer id, together with the creator's name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarEliminacionTransferenciaPeriodicaRequest
    {
        /// <summary>
        /// Nombre de la persona creadora
        /// </summary>
        public string NombreCreador { get; set; }
        public Guid IdMeta { get; set; }
        public Guid IdTransferenciasPeriodica { get; set; }
    }
}
