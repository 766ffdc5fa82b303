/*
 * Turns the backend's sign-up state response into a client model with nested blocks for contact,
 * credentials, personal, address, office, job, document and account data. Create copies fields
 * from response.InfoEstado one block at a time; some blocks are always built, while the updated
 * address, office and job blocks stay null unless their source fields are present, so readers must
 * null-check those three. Process states are plain strings that match the Estado* constants by
 * exact text.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding;
using System;
using System.Globalization;

namespace TorteZa.Core.Models
{
    /// <summary>
    /// Client-side snapshot of a sign-up process, built from the backend state response through
    /// Create; setters are private, so only Create fills it.
    /// </summary>
    public class EstadoOnboarding
    {
        /// <summary>
        /// NumeroDocumento is filled from the document number entered at the start (DniInicial),
        /// not from the Dni of the personal block, so the two can hold different values.
        /// </summary>
        public class DatosContacto
        {
            public string Alias { set; get; }
            public string Telefono { get; set; }
            public string Email { get; set; }
            public string NumeroDocumento { get; set; }
        }

        public class DatosPersonales
        {
            public string Dni { get; set; }
            public string Nombre { get; set; }
            public string Apellidos { get; set; }
            /// <summary>
            /// Not nullable, unlike the dates in the address and job blocks, so this block always
            /// carries a birth date value.
            /// </summary>
            public DateTime Nacimiento { get; set; }
            public string Sexo { get; set; }
            public string Nacionalidad { get; set; }
            public string PaisResidencia { get; set; }
            public string PaisNacimientoId { get; set; }
            public string PaisNacimiento { get; set; }
        }

        /// <summary>
        /// Used twice: once for the address read from the identity document and once for the
        /// address the user updated; both take DesdeCuando from the same FechaInicioDomicilio
        /// field.
        /// </summary>
        public class DatosDomicilio
        {
            public string Provincia { get; set; }
            public string Municipio { get; set; }
            public string CodigoPostal { get; set; }
            public string Direccion { get; set; }
            public DateTime? DesdeCuando { get; set; }
            /// <summary>
            /// Nullable coordinates here, while the office block holds plain doubles and is only
            /// built when both are present.
            /// </summary>
            public double? Latitud { get; set; }
            public double? Longitud { get; set; }
        }

        /// <summary>
        /// The int ids are produced by Convert.ToInt32 from backend fields, so a null source
        /// becomes 0; SubsectorActividadId alone is kept as the backend text.
        /// </summary>
        public class DatosLaborales
        {
            public int TipoActividadId { get; set; }
            public int ActividadProfesionalId { get; set; }
            /// <summary>
            /// Null when the backend value is empty; otherwise always the first day of a month.
            /// </summary>
            public DateTime? InicioActividadProfesional { get; set; }
            public int SectorActividadId { get; set; }
            public string SubsectorActividadId { get; set; }
            public int IngresosAnualesId { get; set; }
            public int ActividadGeneradoraIngresosId { get; set; }
            public int ProcedenciaFondosId { get; set; }
            /// <summary>
            /// NominaDomiciliada and ConsentimientoTGSS fall back to 0 and false when the backend
            /// sends null.
            /// </summary>
            public double NominaDomiciliada { get; set; }
            public string NombreEmpresa { get; set; }
            public bool ConsentimientoTGSS { get; set; }
        }

        /// <summary>
        /// Created only with a code and both coordinates, so Latitud and Longitud are never
        /// defaulted from a null.
        /// </summary>
        public class DatosOficina
        {
            public string Codigo { get; set; }
            public double Latitud { get; set; }
            public double Longitud { get; set; }
        }

        /// <summary>
        /// Ids of signed documents: the Precontractual fields come from the IdPrecontractual*
        /// fields and the Contrato fields from IdHistoricoContrato*, with IBD mapping to
        /// BancaElectronica.
        /// </summary>
        public class DatosDocumentacion
        {
            public string DeclaracionDatosId { get; set; }
            public string PrecontractualCuentaCorrienteId { get; set; }
            public string PrecontractualTarjetaId { get; set; }
            public string PrecontractualBancaElectronicaId { get; set; }
            public string PrecontractualCuentaAnexoId { get; set; }
            public string ContratoCuentaCorrienteId { get; set; }
            public string ContratoTarjetaId { get; set; }
            public string ContratoBancaElectronicaId { get; set; }
            public string ContratoCuentaAnexoId { get; set; }
        }

        public class DatosCliente
        {
            public string ClienteId { get; set; }
            public string Cuenta { get; set; }
            public string CuentaCCC { get; set; }
            public string CuentaIBAN { get; set; }
            public string Tarjeta { get; set; }
        }

        /// <summary>
        /// Process states are compared as strings, not numbers, so "3" and "03" are different
        /// states. The values jump from 22 to 30.
        /// </summary>
        public const string EstadoCancelado = "0";
        public const string EstadoCompletado = "1";
        public const string EstadoSinIniciar = "2";
        public const string EstadoIniciado = "3";
        public const string EstadoPendienteSMSDatos = "4";
        public const string EstadoSMSDatosEnviado = "5";
        public const string EstadoSMSDatosValidado = "6";
        public const string EstadoSMSDatosNoValidado = "7";
        public const string EstadoIniciandoMELNODEX = "8";
        public const string EstadoIniciadoMELNODEX = "9";
        public const string EstadoFinalizadoMELNODEX = "10";
        public const string EstadoOCRLeido = "11";
        public const string EstadoOCRConfirmado = "12";
        public const string EstadoDomicilioConfirmado = "13";
        public const string EstadoOficinaConfirmada = "14";
        public const string EstadoConfirmadoMelnodexOK = "15";
        public const string EstadoConfirmadoMelnodexNoOk = "16";
        public const string EstadoConfirmadoMelnodexPendiente = "17";
        public const string EstadoAltaClienteOk = "18";
        public const string EstadoFirmadoDeclaracionDatos = "19";
        public const string EstadoSMSFirmaPrecontractualEnviado = "20";
        public const string EstadoSMSFirmaPrecontractualValidado = "21";
        public const string EstadoSMSFirmaPrecontractualNoValidado = "22";
        public const string EstadoPendienteCodigoPromocional = "30";
        public const string EstadoCNAEdeRiesgo = "31";
        public const string EstadoYaEsClienteYTieneProductos = "32";
        /// <summary>
        /// Compared as text like the Estado* values, although its name lacks that prefix.
        /// </summary>
        public const string ActimizeNoSuperado = "33";

        /// <summary>
        /// Holds one of the Estado* constants above, as sent by the backend.
        /// </summary>
        public string IdProceso { get; private set; }
        public string IdDispositivo { get; private set; }
        public bool EsCliente { get; private set; }
        public string Estado { get; private set; }
        public string CodigoPromocional { get; private set; }
        /// <summary>
        /// False both when the backend says false and when it sends nothing, so the two cases
        /// cannot be told apart here.
        /// </summary>
        public bool EsClienteHipotecas { get; private set; }

        public DatosContacto Contacto { get; private set; }
        /// <summary>
        /// Token and user id for the external recognition service, copied from the backend state.
        /// </summary>
        public CredencialesServicioExternoReconocimiento CredencialesServicioExterno { get; private set; }
        public DatosPersonales SobreMiDatosPersonales { get; private set; }
        /// <summary>
        /// The address taken from the identity document; the updated address below is kept apart
        /// and may be null.
        /// </summary>
        public DatosDomicilio SobreMiDomicilioDni { get; private set; }
        public DatosDomicilio SobreMiDomicilioActualizado { get; private set; }
        public DatosOficina SobreMiOficinaSeleccionada { get; private set; }
        public DatosLaborales SobreMiInformacionLaboral { get; private set; }
        public DatosDocumentacion Documentacion { get; private set; }
        public DatosCliente InfoCliente { get; private set; }
        public bool EsAdministradorComunidad { get; private set; }
        public bool EsSoloHipotecario { get; private set; }
        /// <summary>
        /// Copied from the backend with no null fallback, unlike the other flags.
        /// </summary>
        public bool EsAltaParcial { get; private set; }
        /// <summary>
        /// Maps the backend state into the client model. Nested blocks for contact, credentials,
        /// personal data, document address, documents and client data are always created. The
        /// updated address, office and job blocks are left null when their source data is missing.
        /// </summary>
        public static EstadoOnboarding Create(OnboardingEstadoProcesoResponse response)
        {
            // Every field below is read through response.InfoEstado, so a null response or a null
            // InfoEstado throws NullReferenceException on this first read. The nullable flags use
            // ?? false, so a null EsClienteHipoteca reads as false.
            EstadoOnboarding estado = new EstadoOnboarding
            {
                IdDispositivo = response.InfoEstado.IdDispositivo,
                IdProceso = response.InfoEstado.IdProceso,
                EsCliente = response.InfoEstado.EsCliente,
                Estado = response.InfoEstado.Estado,
                CodigoPromocional = response.InfoEstado.CodigoPromocion,
                EsClienteHipotecas = response.InfoEstado.EsClienteHipoteca ?? false,
                EsAdministradorComunidad = response.InfoEstado.EsAdministradorComunidad ?? false,
                EsSoloHipotecario = response.InfoEstado.EsSoloHipotecario ?? false,
                EsAltaParcial = response.InfoEstado.EsAltaParcial
            };

            // Created even when the token and user id are null, so CredencialesServicioExterno is
            // never null after Create.
            estado.CredencialesServicioExterno = new CredencialesServicioExternoReconocimiento()
            {
                Token = response.InfoEstado.TokenMelnodex,
                UserId = response.InfoEstado.UserIdMelnodex
            };

            estado.Contacto = new DatosContacto
            {
                Alias = response.InfoEstado.Alias,
                Telefono = response.InfoEstado.TelefonoMovil,
                Email = response.InfoEstado.Email,
                NumeroDocumento = response.InfoEstado.DniInicial
            };

            // A modified value wins only when it holds text: NombreModificado "" with Nombre "A"
            // gives "A", while NombreModificado "B" gives "B". PaisNacimiento has no such override
            // and always takes the unmodified field.
            estado.SobreMiDatosPersonales = new DatosPersonales
            {
                Dni = response.InfoEstado.Dni,
                Nombre = !string.IsNullOrEmpty(response.InfoEstado.NombreModificado) ? response.InfoEstado.NombreModificado : response.InfoEstado.Nombre,
                Apellidos = !string.IsNullOrEmpty(response.InfoEstado.ApellidosModificado) ? response.InfoEstado.ApellidosModificado : response.InfoEstado.Apellidos,
                Sexo = response.InfoEstado.Sexo,
                Nacionalidad = response.InfoEstado.Nacionalidad,
                PaisResidencia = response.InfoEstado.PaisResidencia,
                Nacimiento = response.InfoEstado.FechaNacimiento,
                PaisNacimientoId = !string.IsNullOrEmpty(response.InfoEstado.PaisNacimientoCodigoModificado) ? response.InfoEstado.PaisNacimientoCodigoModificado : response.InfoEstado.PaisNacimientoCodigo,
                PaisNacimiento = response.InfoEstado.PaisNacimiento,
            };

            // Always built, even with every source field empty; its coordinates come from the
            // general Latitud and Longitud fields, not the Domicilio* ones used for the updated
            // address.
            estado.SobreMiDomicilioDni = new DatosDomicilio
            {
                Provincia = response.InfoEstado.Provincia,
                Municipio = response.InfoEstado.Municipio,
                Direccion = response.InfoEstado.Calle,
                CodigoPostal = response.InfoEstado.CodigoPostal,
                DesdeCuando = response.InfoEstado.FechaInicioDomicilio,
                Latitud = response.InfoEstado.Latitud,
                Longitud = response.InfoEstado.Longitud,
            };

            // Always built; any id the backend does not send stays null in this block.
            estado.Documentacion = new DatosDocumentacion()
            {
                DeclaracionDatosId = response.InfoEstado.IdDeclaracionDatos,
                PrecontractualCuentaCorrienteId = response.InfoEstado.IdPrecontractualCuenta,
                PrecontractualTarjetaId = response.InfoEstado.IdPrecontractualTarjeta,
                PrecontractualBancaElectronicaId = response.InfoEstado.IdPrecontractualIBD,
                PrecontractualCuentaAnexoId = response.InfoEstado.IdPrecontractualCuentaAnexo,
                ContratoCuentaCorrienteId = response.InfoEstado.IdHistoricoContratoCuenta,
                ContratoTarjetaId = response.InfoEstado.IdHistoricoContratoTarjeta,
                ContratoBancaElectronicaId = response.InfoEstado.IdHistoricoContratoIBD,
                ContratoCuentaAnexoId = response.InfoEstado.IdHistoricoContratoCuentaAnexo
            };

            // The updated address is built only when at least one of street, postcode,
            // municipality or province has text; otherwise SobreMiDomicilioActualizado stays null.
            if (response.InfoEstado != null &&
                (!string.IsNullOrEmpty(response.InfoEstado.DomicilioCalle) ||
                !string.IsNullOrEmpty(response.InfoEstado.DomicilioCodigoPostal) ||
                !string.IsNullOrEmpty(response.InfoEstado.DomicilioMunicipio) ||
                !string.IsNullOrEmpty(response.InfoEstado.DomicilioProvincia)))
            {
                // Example: only DomicilioCodigoPostal set to "28001" still builds this block, with
                // the other text fields null; DesdeCuando reuses the start date of the document
                // address.
                estado.SobreMiDomicilioActualizado = new DatosDomicilio
                {
                    Provincia = response.InfoEstado.DomicilioProvincia,
                    Municipio = response.InfoEstado.DomicilioMunicipio,
                    CodigoPostal = response.InfoEstado.DomicilioCodigoPostal,
                    Direccion = response.InfoEstado.DomicilioCalle,
                    DesdeCuando = response.InfoEstado.FechaInicioDomicilio,
                    Latitud = response.InfoEstado.DomicilioLatitud,
                    Longitud = response.InfoEstado.DomicilioLongitud
                };
            }

            // An office is kept only with a code and both coordinates. The checks make the casts
            // to double below unable to fail on null.
            if (!string.IsNullOrEmpty(response.InfoEstado.Oficina) && response.InfoEstado.OficinaLatitud != null && response.InfoEstado.OficinaLongitud != null)
            {
                // Example: code "0123" with OficinaLatitud null leaves SobreMiOficinaSeleccionada
                // null.
                estado.SobreMiOficinaSeleccionada = new DatosOficina
                {
                    Codigo = response.InfoEstado.Oficina,
                    Latitud = (double)response.InfoEstado.OficinaLatitud,
                    Longitud = (double)response.InfoEstado.OficinaLongitud
                };
            }

            // Always built, whatever the process state; ClienteId takes the LoginIBD value rather
            // than an id field.
            estado.InfoCliente = new DatosCliente
            {
                Cuenta = response.InfoEstado.Cuenta,
                CuentaCCC = response.InfoEstado.CuentaCCC,
                CuentaIBAN = response.InfoEstado.CuentaIban,
                Tarjeta = response.InfoEstado.Tarjeta,
                ClienteId = response.InfoEstado.LoginIBD
            };

            // The job block exists only when an activity type was sent; otherwise
            // SobreMiInformacionLaboral stays null.
            if (!string.IsNullOrEmpty(response.InfoEstado.TipoActividad))
            {
                // Convert.ToInt32 turns a null id into 0 and throws FormatException on non-numeric
                // text. The start date expects the month, then a four-digit year: "032019" becomes
                // "01/03/2019", that is 1 March 2019. Fewer than six characters throws
                // ArgumentOutOfRangeException from Substring, a month outside 01 to 12 throws
                // FormatException, and characters after the sixth are ignored.
                estado.SobreMiInformacionLaboral = new DatosLaborales
                {
                    TipoActividadId = Convert.ToInt32(response.InfoEstado.TipoActividad),
                    ActividadProfesionalId = Convert.ToInt32(response.InfoEstado.ActividadProfesional),
                    InicioActividadProfesional = String.IsNullOrEmpty(response.InfoEstado.InicioActividadProfesional) ? null : DateTime.ParseExact("01/" + response.InfoEstado.InicioActividadProfesional.Substring(0, 2) + "/" + response.InfoEstado.InicioActividadProfesional.Substring(2, 4), "dd/MM/yyyy", CultureInfo.InvariantCulture),
                    SectorActividadId = Convert.ToInt32(response.InfoEstado.SectorActividad),
                    SubsectorActividadId = response.InfoEstado.SubSectorActividad,
                    IngresosAnualesId = Convert.ToInt32(response.InfoEstado.IngresosAnuales),
                    ActividadGeneradoraIngresosId = Convert.ToInt32(response.InfoEstado.ActividadGeneraIngresos),
                    ProcedenciaFondosId = Convert.ToInt32(response.InfoEstado.ProcedenciaFondosTalvotix),
                    NominaDomiciliada = response.InfoEstado.NominaDomiciliar == null ? 0 : (double)response.InfoEstado.NominaDomiciliar,
                    NombreEmpresa = response.InfoEstado.NombreEmpresa,
                    ConsentimientoTGSS = response.InfoEstado.ConsentimientoTGSS == null ? false : (bool)response.InfoEstado.ConsentimientoTGSS
                };
            }

            // Returned with the three optional blocks possibly null; no other field is validated.
            return estado;
        }
    }
}
