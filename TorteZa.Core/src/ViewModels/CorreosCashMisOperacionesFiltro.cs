/*
 * Holds the criteria for filtering the list of cash orders: order type, status, name parts,
 * account, a date range and three preset periods. Each property is a plain auto-property with no
 * checks, and Activo is worked out again from all of them on every read.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using System;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashMisOperacionesFiltro
    {
        /// <summary>
        /// Null means no type was chosen.
        /// </summary>
        public TipoOrden? TipoOperacion { get; set; }
        public EstadoOrden? Estado { get; set; }
        public string Nombre { get; set; }
        public string PrimerApellido { get; set; }
        public string SegundoApellido { get; set; }
        public string Cuenta { get; set; }
        /// <summary>
        /// Either bound may be set without the other, and either one alone makes Activo true.
        /// </summary>
        public DateTime? FechaDesde { get; set; }
        public DateTime? FechaHasta { get; set; }
        /// <summary>
        /// The three period flags are independent, and this class does not stop more than one being
        /// true.
        /// </summary>
        public bool Ultimos90DiasSeleccionado { get; set; }
        public bool MesAnteriorSeleccionado { get; set; }
        public bool AñoActualSeleccionado { get; set; }

        /// <summary>
        /// EnviarOficinaEfectivoCorreosCash is not in the list, so choosing that type alone leaves the filter
        /// inactive. Any status, text field, date or preset period makes it active.
        /// </summary>
        public bool Activo => TipoOperacion == TipoOrden.DepositarSucursal ||
            TipoOperacion == TipoOrden.EnviarDomicilioEfectivoCorreosCash ||
            Estado != null ||
            !string.IsNullOrEmpty(Nombre) ||
            !string.IsNullOrEmpty(PrimerApellido) ||
            !string.IsNullOrEmpty(SegundoApellido) ||
            !string.IsNullOrEmpty(Cuenta) ||
            FechaDesde != null ||
            FechaHasta != null ||
            Ultimos90DiasSeleccionado ||
            MesAnteriorSeleccionado ||
            AñoActualSeleccionado;
    }
}
