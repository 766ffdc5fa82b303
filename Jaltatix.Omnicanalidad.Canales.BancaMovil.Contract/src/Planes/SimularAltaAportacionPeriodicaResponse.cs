using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class SimularAltaAportacionPeriodicaResponse : BaseApiResponse
    {
        public DateTime FechaOrden { get; set; }
        public Guid IdOperacion { get; set; }
        public string NIFTitular { get; set; }
        public string NombreTitular { get; set; }
    }
}
