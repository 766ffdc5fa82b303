/*
 * Reports whether conditions were accepted; FechaAceptacion is nullable, so it can be null.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class GetContratoCondicionesAceptadasResponse : BaseApiResponse
    {
        public bool Aceptado { get; set; }

        public DateTime? FechaAceptacion { get; set; }
    }
}
