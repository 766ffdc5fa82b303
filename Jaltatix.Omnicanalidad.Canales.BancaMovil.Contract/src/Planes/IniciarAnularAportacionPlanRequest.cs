/*
 * Starts cancelling a contribution by operation Guid, with the creator and ordering party names.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class IniciarAnularAportacionPlanRequest
    {
        public Guid IdOperacion { get; set; }
        public string NombreCreador { get; set; }
        public string NombreOrdenante { get; set; }
    }
}
