/*
 * Suspension simulation result extending BaseApiResponse: operation Guid, account, holder NIF and
 * name, and optional dates for when the suspension takes effect and for reactivation.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class SimularSuspensionAportacionPeriodicaResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public string Cuenta { get; set; }
        public string NIFTitular { get; set; }
        public string NombreTitular { get; set; }
        public DateTime? FechaEfectoSuspension { get; set; }
        public DateTime? FechaReactivacion { get; set; }
    }
}
