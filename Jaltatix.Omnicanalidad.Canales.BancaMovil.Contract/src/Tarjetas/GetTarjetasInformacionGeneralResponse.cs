/*
 * General information on one card: names, holder and account, expiry, payment mode, three
 * operating modes, the on and active flags, situation texts, a set of capability flags and three
 * limits.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetTarjetasInformacionGeneralResponse
    {
        public string NombreTarjeta { get; set; }
        public string NombreEstampacion { get; set; }
        public string NifTitular { get; set; }
        public string CuentaAsociada { get; set; }
        /// <summary>
        /// FechaCaducidad is the only nullable value-type field, while the bool and decimal fields
        /// read false and 0 when unset.
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }
        public string ModalidadPago { get; set; }
        public string Moneda { get; set; }
        /// <summary>
        /// These operating modes use service-response enum types, not the TipoOperatoriaTarjeta
        /// enums that IniciarCambiarEstadoTarjetaRequest sends to change them.
        /// </summary>
        public EnumOperatoriaCajeroServiceResponse OperatoriaCajero { get; set; }
        public EnumOperatoriaComercioServiceResponse OperatoriaComercio { get; set; }
        public EnumOperatoriaInternetServiceResponse OperatoriaInternet { get; set; }
        public string TarjetaPrincipalAsociada { get; set; }
        public string AmpliacionModalidadPago { get; set; }
        public string ReferenciaPropuestaContractual { get; set; }
        public bool Encendida { get; set; }
        public bool Activa { get; set; }
        public string SituacionSimplificada { get; set; }
        public string Situacion { get; set; }
        public bool PendienteActivar { get; set; }
        /// <summary>
        /// The Permite flags are independent booleans, and nothing in this type ties them to
        /// Activa, Encendida or PendienteActivar.
        /// </summary>
        public bool PermiteActivar { get; set; }
        public bool PermiteApagar { get; set; }
        public bool PermiteBloquear { get; set; }
        public bool PermiteCambioLimites { get; set; }
        public bool PermiteCambioModalidad { get; set; }
        public bool PermiteConsultaPin { get; set; }
        /// <summary>
        /// The limits are non-nullable decimals, so a missing limit reads 0 rather than null.
        /// </summary>
        public decimal LimiteMensual { get; set; }
        public decimal LimiteDiarioCompras { get; set; }
        public decimal LimiteDiarioCajero { get; set; }
    }
}
