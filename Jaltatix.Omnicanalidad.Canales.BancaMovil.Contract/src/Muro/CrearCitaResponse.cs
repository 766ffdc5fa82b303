/*
 * Returns the Guid assigned to the newly created appointment.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class CrearCitaResponse
    {
        public Guid IdCita { get; set; }
    }
}
