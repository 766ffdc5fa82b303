/*
 * Input for simulating card contracting: creator, product, account, holder and disponente,
 * delivery options, addresses, INE flag, card type and agreement.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class SimularContratacionTarjetaRequest
    {
        public string NombreCreador { get; set; }
        public string Producto { get; set; }
        public string CuentaAsociada { get; set; }
        public string NifTitular { get; set; }
        /// <summary>
        /// Same name and type as the flag in GetDatosBasicosTarjetaResponse.
        /// </summary>
        public bool RequiereTitular { get; set; }
        public string Disponente { get; set; }
        public IndicadorEnvioDto IndicadorEnvio { get; set; }
        public string OficinaDestino { get; set; }
        public string NombreDireccion { get; set; }
        /// <summary>
        /// Separate address choices for titular and disponente; either may be null.
        /// </summary>
        public DomicilioTarjetaDto DomicilioTitular { get; set; }
        public DomicilioTarjetaDto DomicilioDisponente { get; set; }
        public bool IndicadorDocumentoINE { get; set; }

        public string TipoTarjeta { get; set; }

        public string Convenio { get; set; }
    }
}
