/*
 * Input for simulating a card model registration: card and account, request reason, delivery
 * options, precontract reference, origin, creator and product.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
    public class SimularAltaModeloTarjetaRequest
    {
        public string NumeroTarjeta { get; set; }
        public string CuentaAsociada { get; set; }
        public MotivoSolicitudTarjetaDto MotivoSolicitud { get; set; }
        public IndicadorEnvioAltaModeloDto IndicadorEnvio { get; set; }
        public string IndicadorEnvioDomicilioExe { get; set; }
        public string OficinaDestino { get; set; }
        /// <summary>
        /// Nullable int, unlike the other indicators here, which are DTO or string types.
        /// </summary>
        public int? IndicadorDireccion { get; set; }
        public string NombreDireccion { get; set; }
        public string ReferenciaPreContrato { get; set; }
        public IndicadorOrigenAltaModeloDto IndicadorOrigen { get; set; }
        public string IndicadorOperativa { get; set; }
        public string NombreCreador { get; set; }

        public string Producto { get; set; }

        /// <summary>
        /// Plain bool, so an omitted value reads as false.
        /// </summary>
        public bool INEAltaModelo { get; set; }
    }
}
