/*
 * Holds the full state record of one onboarding process and the response that returns it.
 * OnBoardingIbdEstado is a flat set of settable properties covering contact data, identity,
 * address, office, professional activity, contract references and account numbers. Nothing in it
 * computes or validates. OnBoardingIbdEstadoProcesoResponse adds that record to the BackendResult
 * base, so one reply carries both.
 */
using System;

namespace TorteZa.Core.Models
{
    public class OnBoardingIbdEstado
    {
        public int Id { set; get; }
        public string IdProceso { get; set; }
        public string IdDispositivo { get; set; }
        public string Estado { get; set; }
        /// <summary>
        /// DateTime is not nullable, so an unset date reads as DateTime.MinValue rather than null.
        /// The same holds for every DateTime property here.
        /// </summary>
        public DateTime FechaEstado { get; set; }
        public bool EsCliente { get; set; }
        public string Alias { get; set; }
        public string TelefonoMovil { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Three states: null when no value has been recorded, otherwise true or false.
        /// </summary>
        public bool? ValidacionUsuario { get; set; }
        public DateTime FechaValidacionUsuario { get; set; }
        /// <summary>
        /// Starts at 0 on a new instance. No upper limit is enforced here.
        /// </summary>
        public int IntentosValidacionUsuario { get; set; }
        public string TokenMelnodex { get; set; }
        public string UserIdMelnodex { get; set; }
        public DateTime FechaInicioIdentificacion { get; set; }
        public DateTime FechaFinIdentificacion { get; set; }
        public int EstadoIdentificacion { get; set; }
        public string Dni { get; set; }
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        public DateTime FechaNacimiento { get; set; }
        public string Sexo { get; set; }
        public string Nacionalidad { get; set; }
        public string PaisResidencia { get; set; }
        public string Provincia { get; set; }
        public string Municipio { get; set; }
        public string Calle { get; set; }
        public string Numero { get; set; }
        public string CodigoPostal { get; set; }
        /// <summary>
        /// Nullable doubles, unlike the string-typed LatitudModificada and LongitudModificada
        /// below, so moving values between them needs a conversion.
        /// </summary>
        public double? Latitud { get; set; }
        public double? Longitud { get; set; }
        public string PaisNacimiento { get; set; }
        public string PaisNacimientoCodigo { get; set; }
        /// <summary>
        /// Each Modificado or Modificada field is a separate string beside its base field. Nothing
        /// here links or syncs the two.
        /// </summary>
        public string PaisNacimientoCodigoModificado { get; set; }
        public string NombreModificado { get; set; }
        public string ApellidosModificado { get; set; }
        public string ProvinciaModificada { get; set; }
        public string MunicipioModificado { get; set; }
        public string CalleModificada { get; set; }
        public string CodigoPostalModificado { get; set; }
        public string LatitudModificada { get; set; }
        public string LongitudModificada { get; set; }
        /// <summary>
        /// A second set of address fields with the Domicilio prefix, kept apart from Provincia,
        /// Municipio, Calle and CodigoPostal above.
        /// </summary>
        public string DomicilioTipoVia { get; set; }
        public string DomicilioProvincia { get; set; }
        public string DomicilioMunicipio { get; set; }
        public string DomicilioCalle { get; set; }
        public string DomicilioNumero { get; set; }
        public string DomicilioCodigoPostal { get; set; }
        public DateTime FechaInicioDomicilio { get; set; }
        public double? DomicilioLatitud { get; set; }
        public double? DomicilioLongitud { get; set; }
        public string Oficina { get; set; }
        public double? OficinaLatitud { get; set; }
        public double? OficinaLongitud { get; set; }
        public string TipoActividad { get; set; }
        public string ActividadProfesional { get; set; }
        /// <summary>
        /// Kept as a string, not a DateTime, so its format is whatever the sender supplies.
        /// </summary>
        public string InicioActividadProfesional { get; set; }
        public string SectorActividad { get; set; }
        public string SubSectorActividad { get; set; }
        public string IngresosAnuales { get; set; }
        public string ActividadGeneraIngresos { get; set; }
        public string ProcedenciaFondosTalvotix { get; set; }
        public string IdDeclaracionDatos { get; set; }
        public string IdPrecontractualCuenta { get; set; }
        public string IdPrecontractualTarjeta { get; set; }
        public string IdPrecontractualIBD { get; set; }
        public string IdPrecontractualCuentaAnexo { get; set; }
        public string Cuenta { get; set; }
        public string Tarjeta { get; set; }
        public string NumeroContrato { get; set; }
        public string LoginIBD { get; set; }
        public string IdHistoricoContratoCuenta { get; set; }
        public string IdHistoricoContratoTarjeta { get; set; }
        public string IdHistoricoContratoIBD { get; set; }
        public string IdHistoricoContratoCuentaAnexo { get; set; }
        public string EndPoint { get; set; }
        public string CuentaCCC { get; set; }
        public string CuentaIban { get; set; }
        public string IdContratoPaqueteNomina { get; set; }
        /// <summary>
        /// Nullable, so an absent amount is null rather than 0.
        /// </summary>
        public double? NominaDomiciliar { get; set; }
        public string DniInicial { get; set; }
        public string CodigoPromocion { get; set; }
    }

    /// <summary>
    /// Response type: the BackendResult base plus InfoEstado, which stays null until it is
    /// assigned.
    /// </summary>
    public class OnBoardingIbdEstadoProcesoResponse : BackendResult
    {
        public OnBoardingIbdEstado InfoEstado { get; set; }
    }
}
