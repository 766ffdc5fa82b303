/*
 * Data-only class describing one contract tied to the user. It holds the holder's identity and
 * name, two ordering numbers, business and conditions flags, an optional alias and a selection
 * flag, all as plain auto-properties with no validation.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class Contrato
    {
        public string Numero { get; set; }

        public string IdentidadTitular { get; set; }

        public int OrdenUsuario { get; set; }

        public int OrdenTitularidad { get; set; }

        public bool Negocio { get; set; }

        public bool CondicionesServicio { get; set; }

        public string NiciTitular { get; set; }

        public string NombreTitular { get; set; }

        /// <summary>
        /// Nullable, so a missing acceptance date is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? FechaAceptacionCondiciones { get; set; }

        public string Alias { get; set; }

        public bool Seleccionado { get; set; }
    }
}
