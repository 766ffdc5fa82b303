/*
 * Returns the details of one plan contribution order: account, state, four dates, signers and
 * accepted signatures, amount and currency, orderer, plan, operation type, original operation,
 * action and holder.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetDetalleOrdenAportacionPlanResponse
    {
        /// <summary>
        /// All four dates are non-nullable and read DateTime.MinValue when not set.
        /// </summary>
        public DateTime ComunicacionGestor { get; set; }
        public string Cuenta { get; set; }
        public EstadoOperacionPlanesEnum Estado { get; set; }
        public DateTime FechaAplicacion { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaOperacion { get; set; }
        /// <summary>
        /// Not initialised, so it may be null; FirmasAceptadas is a separate count and nothing here
        /// ties it to the length of this list.
        /// </summary>
        public List<string> Firmantes { get; set; }
        public int FirmasAceptadas { get; set; }
        public string IdOperacion { get; set; }
        public decimal Importe { get; set; }
        public string Moneda { get; set; }
        public string NombreOrdenante { get; set; }
        public string NombrePlan { get; set; }
        public string NumeroPlan { get; set; }
        public TipoOperacionPlanesEnum Operacion { get; set; }
        public string OperacionOriginal { get; set; }
        public TipoAccionPlanesEnum TipoAccion { get; set; }
        public string Titular { get; set; }
    }
}
