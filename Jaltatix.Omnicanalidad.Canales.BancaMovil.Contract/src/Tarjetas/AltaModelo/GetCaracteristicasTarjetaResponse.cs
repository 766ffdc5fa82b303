/*
 * Card characteristics for a model registration: indicator and contract strings, several INE
 * settings, EMV profile data and product and substitution values.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
    public class GetCaracteristicasTarjetaResponse
    {
        public string IndicadorINE { get; set; }
        public string ReferenciaContrato { get; set; }
        public TipoSituacionINE INECambioModalidadPago { get; set; }
        public bool INEAltaModelo { get; set; }
        public string INEProductoAltaModelo { get; set; }
        public TipoSituacionINE INEActivacion { get; set; }
        /// <summary>
        /// Nested EMV profile data; a reference, so null if absent.
        /// </summary>
        public PerfilesEMVSolicitud PerfilesEMVSolicitud { get; set; }
        public string ProductoTJ { get; set; }

        public string IndicadorSustitucion { get; set; }
    }
}
