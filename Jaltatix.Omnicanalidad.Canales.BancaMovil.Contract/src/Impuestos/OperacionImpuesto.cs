/*
 * One row of the tax operations list: the operation and parent ids, dates, state, model and tax
 * name, amount, action and tax types, and three flags for the actions the row allows.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class OperacionImpuesto
    {
        public Guid IdOperacion { get; set; }
        /// <summary>
        /// Not nullable, so when unset it holds Guid.Empty rather than null.
        /// </summary>
        public Guid IdOperacionPadre { get; set; }
        public DateTime FechaOperacion { get; set; }
        public EstadoOperacionConsultaImpuestoEnum EstadoConsulta { get; set; }
        public string Modelo { get; set; }
        public string DenominacionImpuesto { get; set; }
        public decimal Importe { get; set; }
        public TipoAccionImpuestosEnum TipoAccion { get; set; }
        public TipoImpuestoEnum TipoImpuestoOperacion { get; set; }
        public DateTime FechaOperacionAlta { get; set; }
        /// <summary>
        /// PermiteAnulacion, PermiteBorrar and PermiteFirmar are separate flags, so a row may allow
        /// any mix of cancelling, deleting and signing.
        /// </summary>
        public bool PermiteAnulacion { get; set; }
        public bool PermiteBorrar { get; set; }
        public bool PermiteFirmar { get; set; }
    }
}
