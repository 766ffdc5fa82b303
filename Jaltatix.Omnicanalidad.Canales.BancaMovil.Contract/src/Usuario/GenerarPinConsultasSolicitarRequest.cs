/*
 * Requests a query PIN with a name, current PIN and a birth date that may be null.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GenerarPinConsultasSolicitarRequest
    {
        public string Nombre { get; set; }
        public string Pin { get; set; }
        public DateTime? FechaNacimiento { get; set; }
    }
}
