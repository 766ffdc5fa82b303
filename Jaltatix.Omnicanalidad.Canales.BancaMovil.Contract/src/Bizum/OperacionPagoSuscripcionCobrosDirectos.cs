/*
 * Describes one subscription payment: its own and parent Ceca operation ids, merchant name,
 * optional registration date and Bizum state.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class OperacionPagoSuscripcionCobrosDirectos 
    {
        public string IdOperacionCecaPadre { get; set; }
        public string IdOperacionCeca { get; set; }
        public string NombreComercio { get; set; }
        public DateTime? FechaAlta { get; set; }
        public EstadosOperacionesBizum Estado { get; set; }
    }
}
