/*
 * Formalization conditions of a loan in the Its model: commissions, compensations, rates and the
 * linked account. Every figure is a double. The decimal-based CondicionesFormalizacion in the
 * parent Prestamos namespace is a separate type with different members. Each DataMember Name
 * repeats the property name, so a serializer that honours these attributes keeps the wire name as
 * written even if the property is renamed.
 */
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Its
{
    public class CondicionesFormalizacion
    {
        [DataMember(Name = "ComisionAmortizacionAnticipada")]
        public double ComisionAmortizacionAnticipada { get; set; }

        [DataMember(Name = "CompensacionDesistimientoAmortizacion5Annos")]
        public double CompensacionDesistimientoAmortizacion5Annos { get; set; }

        [DataMember(Name = "CompensacionDesistimientoCancelacion5Annos")]
        public double CompensacionDesistimientoCancelacion5Annos { get; set; }

        [DataMember(Name = "CompensacionRiesgoTipoInteres")]
        public double CompensacionRiesgoTipoInteres { get; set; }

        [DataMember(Name = "ComisionCancelacionAnticipada")]
        public double ComisionCancelacionAnticipada { get; set; }

        [DataMember(Name = "CompensacionDesistimientoAmortizacionSigAnnos")]
        public double CompensacionDesistimientoAmortizacionSigAnnos { get; set; }

        [DataMember(Name = "CompensacionDesistimientoCancelacionSigAnnos")]
        public double CompensacionDesistimientoCancelacionSigAnnos { get; set; }

        [DataMember(Name = "TipoInteresDemora")]
        public double TipoInteresDemora { get; set; }

        /// <summary>
        /// The only string member, and declared nullable; the double fields hold 0 when not set.
        /// </summary>
        [DataMember(Name = "CuentaAsociada")]
        public string? CuentaAsociada { get; set; }

        [DataMember(Name = "TaeFormalizacion")]
        public double TaeFormalizacion { get; set; }

        [DataMember(Name = "ComisionReclamacionCuotasImpagadas")]
        public double ComisionReclamacionCuotasImpagadas { get; set; }
    }
}
