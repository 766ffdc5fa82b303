/*
 * Input for simulating a V2 payment-mode change: the mode, an optional percentage, an optional
 * minimum amount, the Ine document situation and the creator name. Nullable<int> and
 * Nullable<decimal> are the same types as int? and decimal?, so an omitted value is null.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class SimularCambioModalidadPagoV2Request
    {
        public TipoModalidadPagoTarjeta ModalidadPago { get; set; }
        public Nullable<int> Porcentaje { get; set; }
        public Nullable<decimal> ImporteMinimo { get; set; }

        public TipoSituacionDocumentoIne IndicadorDocumentoINE { get; set; }

        public string NombreCreador { get; set; }
    }
}
