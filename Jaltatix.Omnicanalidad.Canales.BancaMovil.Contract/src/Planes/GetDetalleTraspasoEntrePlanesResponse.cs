/*
 * Returns the details of a transfer between two plans: state, creation date, signers, amount,
 * orderer, origin and destination plan ids and names, whether the destination is a new plan,
 * transfer kind, action and holder.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetDetalleTraspasoEntrePlanesResponse
    {
        public string Cuenta { get; set; }
        public EstadoOperacionPlanesEnum Estado { get; set; }
        public DateTime FechaCreacion { get; set; }
        /// <summary>
        /// Not initialised, so it may be null; FirmasAceptadas is counted separately from it.
        /// </summary>
        public List<string> Firmantes { get; set; }
        public int FirmasAceptadas { get; set; }
        public string IdOperacion { get; set; }
        public decimal Importe { get; set; }
        public string NombreOrdenante { get; set; }
        public TipoOperacionPlanesEnum Operacion { get; set; }
        /// <summary>
        /// Kept as a flag next to IdPlanDestino; nothing in this class requires the destination id
        /// to be present or absent when the flag is true.
        /// </summary>
        public bool EsNuevoPlan { get; set; }
        public string IdPlanDestino { get; set; }
        public string IdPlanOrigen { get; set; }
        public string NiciOrdenante { get; set; }
        public string NombrePlanDestino { get; set; }
        public string NombrePlanOrigen { get; set; }
        public TipoTraspasoPlanesEnum TipoTraspaso { get; set; }
        public TipoAccionPlanesEnum TipoAccion { get; set; }
        public string Titular { get; set; }
    }
}
