/*
 * Holds the same onboarding snapshot as OnboardingInfoEstado, field for field as far as
 * CodigoPromocion, but with an int Id and without the six fields that follow CodigoPromocion
 * there. Any conversion between the two types has to turn the string Id into an int. A string Id
 * that is not a number cannot be carried over, and the six extra values have no place here.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    public class OnBoardingIbdEstado
    {
        /// <summary>
        /// Atributos Proceso Onboarding
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Id is an int that defaults to 0, while IdProceso and IdDispositivo are strings.
        /// </summary>
        public String IdProceso { get; set; }
        public String IdDispositivo { get; set; }
        /// <summary>
        /// Estado del proceso: Registrado, Datos validados, Identificado, Finalizado
        /// </summary>
        public String Estado { get; set; }
        /// <summary>
        /// Non-nullable date; an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime FechaEstado { get; set; }
        public bool EsCliente { get; set; }
        public String Alias { get; set; }
        public String TelefonoMovil { get; set; }
        public String Email { get; set; }
        /// <summary>
        /// Nullable flag: null before any validation result, then true or false.
        /// </summary>
        public bool? ValidacionUsuario { get; set; }
        public DateTime FechaValidacionUsuario { get; set; }
        /// <summary>
        /// Attempt count, 0 on a new instance, with no limit enforced here.
        /// </summary>
        public int IntentosValidacionUsuario { get; set; }
        /// <summary>
        /// Proceso de identificación
        /// </summary>
        public String TokenMelnodex { get; set; }
        public String UserIdMelnodex { get; set; }
        /// <summary>
        /// The start and end of identification are plain DateTime values, and this type does not
        /// check their order.
        /// </summary>
        public DateTime FechaInicioIdentificacion { get; set; }
        public DateTime FechaFinIdentificacion { get; set; }
        /// <summary>
        /// 0 Pendiente/Error, 1 - Éxito
        /// </summary>
        public int EstadoIdentificacion { get; set; }
        /// <summary>
        /// Información del cliente
        /// </summary>
        public String Dni { get; set; }
        public String Nombre { get; set; }
        public String Apellidos { get; set; }
        /// <summary>
        /// A missing birth date can only appear as DateTime.MinValue.
        /// </summary>
        public DateTime FechaNacimiento { get; set; }
        public String Sexo { get; set; }
        public String Nacionalidad { get; set; }
        public String PaisResidencia { get; set; }
        public String Provincia { get; set; }
        public String Municipio { get; set; }
        public String Calle { get; set; }
        public String Numero { get; set; }
        public String CodigoPostal { get; set; }
        /// <summary>
        /// Coordinates are double? here, but the modified versions are strings, so converting them
        /// needs parsing, which can fail on malformed text.
        /// </summary>
        public double? Latitud { get; set; }
        public double? Longitud { get; set; }
        public String PaisNacimiento { get; set; }
        public String PaisNacimientoCodigo { get; set; }
        
        /// <summary>
        /// Información modificada del cliente
        /// </summary>
        public String PaisNacimientoCodigoModificado { get; set; }
        /// <summary>
        /// Edited fields sit next to the originals, so both the original and the corrected values
        /// are kept.
        /// </summary>
        public String NombreModificado { get; set; }
        public String ApellidosModificado { get; set; }
        public String ProvinciaModificada { get; set; }
        public String MunicipioModificado { get; set; }
        public String CalleModificada { get; set; }
        public String CodigoPostalModificado { get; set; }
        public String LatitudModificada { get; set; }
        public String LongitudModificada { get; set; }

        /// <summary>
        /// Domicilio actual (habitual) del cliente
        /// </summary>
        public string DomicilioTipoVia { get; set; }
        /// <summary>
        /// Current-address block, independent of the Provincia, Municipio, Calle and CodigoPostal
        /// fields above.
        /// </summary>
        public string DomicilioProvincia { get; set; }
        public string DomicilioMunicipio { get; set; }
        public string DomicilioCalle { get; set; }
        public string DomicilioNumero { get; set; }
        public string DomicilioCodigoPostal { get; set; }
        /// <summary>
        /// Non-nullable start date; an absent date has no representation except DateTime.MinValue.
        /// </summary>
        public DateTime FechaInicioDomicilio { get; set; }
        public double? DomicilioLatitud { get; set; }
        public double? DomicilioLongitud { get; set; }

        /// <summary>
        /// Oficina y geolocalización (no editable)
        /// </summary>
        public string Oficina { get; set; }
        /// <summary>
        /// The branch position is optional even when Oficina holds a code.
        /// </summary>
        public double? OficinaLatitud { get; set; }
        public double? OficinaLongitud { get; set; }

        /// <summary>
        /// Información laboral
        /// </summary>
        public String TipoActividad { get; set; }
        public String ActividadProfesional { get; set; }
        /// <summary>
        /// The start of professional activity is stored as text, so its format depends on whoever
        /// fills it.
        /// </summary>
        public String InicioActividadProfesional { get; set; }
        public String SectorActividad { get; set; }
        public String SubSectorActividad { get; set; }
        public String IngresosAnuales { get; set; }
        public String ActividadGeneraIngresos { get; set; }
        public String ProcedenciaFondosTalvotix { get; set; }

        /// <summary>
        /// Datos adicionales generados
        /// </summary>
        public String IdDeclaracionDatos { get; set; }
        /// <summary>
        /// The precontractual ids and the historic-contract ids below share four slots: account,
        /// card, IBD and account annex.
        /// </summary>
        public String IdPrecontractualCuenta { get; set; }
        public String IdPrecontractualTarjeta { get; set; }
        public String IdPrecontractualIBD { get; set; }
        public String IdPrecontractualCuentaAnexo { get; set; }
        public String Cuenta { get; set; }
        public String Tarjeta { get; set; }
        public String NumeroContrato { get; set; }
        public String LoginIBD { get; set; }
        public String IdHistoricoContratoCuenta { get; set; }
        public String IdHistoricoContratoTarjeta { get; set; }
        public String IdHistoricoContratoIBD { get; set; }
        public String IdHistoricoContratoCuentaAnexo { get; set; }
        public String EndPoint { get; set; }
        public String CuentaCCC { get; set; }
        public String CuentaIban { get; set; }
        public String IdContratoPaqueteNomina { get; set; }
        /// <summary>
        /// Nullable amount, so a missing value is distinct from 0.
        /// </summary>
        public double? NominaDomiciliar { get; set; }
        /// <summary>
        /// DniInicial is kept apart from Dni, so both values can be held.
        /// </summary>
        public String DniInicial { get; set; }
        public String CodigoPromocion { get; set; }
    }
}
