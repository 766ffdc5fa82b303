/*
 * Response returning the Guid operation identifier from the simulation.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public class SimularAltaCuentaConTuCasaResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
    }
}
