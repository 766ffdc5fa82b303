/*
 * Serves fixed MiFID data for demo mode without any network call: each method builds a canned
 * response in memory, awaits the PreExecute inherited from BaseServiceDemo, and then returns that
 * same object. The parameters that Refit attributes mark on the interface methods are never read.
 * Repeated calls therefore give the same content, apart from dates taken from DateTime.Now. No
 * state is kept between calls, so FinalizarFirmaDocumentosMifid reports success even if
 * IniciarFirmaDocumentosMifid was never called.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid;
using TorteZa.Core.Models.Jaltatix;
using static TorteZa.Core.Services.Jaltatix.DemoConstants;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Canned MiFID data for demo mode; every method builds its response first, then awaits
    /// PreExecute before returning.
    /// </summary>
    public class MifidServiceDemo : BaseServiceDemo, IMifidService
    {
        /// <summary>
        /// Returns two documents for the same contract, whose dates are fixed relative to the time
        /// of the call. A call made on day D gives both entries an AddDate of D minus 30 days, so
        /// the dates move forward each day rather than staying constant.
        /// </summary>
        public async Task<ConsultarIdDocumentosMifidResponse> ConsultarIdDocumentosMifid()
        {
            // Estado holds the enum cast to int, so the list carries the numeric value of Firmado
            // or Por_Firmar, not its name.
            var response = new ConsultarIdDocumentosMifidResponse()
            {
                Documentos = new System.Collections.Generic.List<Documentos>()
                {
                   new Documentos()
                   {
                       // One signed document and one pending one, so both states show in the list.
                       IdUProfile = 17552,
                       Usuario = "0005300036800",
                       AddDate = DateTime.Now.AddDays(-30),
                       DescProfile = null,
                       Estado = (int)EstadoDocumentosMifid.Firmado,
                       DescripcionDocumento = "Contrato Marco DEMO",
                       PlantillaDocumento = null,
                       IdDocumento = 200508,
                       UsuarioHost = "0 0053000368 00",
                       NCont = "0005300036800",
                   },
                   new Documentos()
                   {
                       IdUProfile = 17553,
                       Usuario = "0005300036800",
                       AddDate = DateTime.Now.AddDays(-30),
                       DescProfile = null,
                       Estado = (int)EstadoDocumentosMifid.Por_Firmar,
                       DescripcionDocumento = "Test de Conveniencia DEMO",
                       PlantillaDocumento = null,
                       IdDocumento = 200509,
                       UsuarioHost = "0 0053000368 00",
                       NCont = "0005300036800",
                   }
                }
            };

            // The response is finished before this await, so if building it throws, PreExecute
            // never runs. PreExecute's work does not touch the object that is returned.
            await PreExecute();
            // Task.FromResult only wraps an already built value; awaiting it returns the response
            // unchanged.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The id is ignored; every request gets the same demo file content.
        /// </summary>
        public async Task<GetMifidDocumentoResponse> GetMifidDocumento([AliasAs("id")] string id)
        {
            // FicheroDemoBase64 must be valid Base64, or Convert.FromBase64String throws a
            // FormatException on every call.
            var response = new GetMifidDocumentoResponse()
            {
                Contenido = Convert.FromBase64String(FicheroDemoBase64),
                NombreFichero = "200508.pdf",
                TipoContenido = "unknown/unknown"
            };

            // Contenido is decoded before this await, so a malformed FicheroDemoBase64 fails the
            // call before PreExecute runs. NombreFichero stays "200508.pdf" whatever id is passed.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Takes no input and sets no properties, so any identifier a caller reads from the
        /// response is that property's default value.
        /// </summary>
        public async Task<CrearProcesoMifidResponse> CrearProcesoMifid()
        {
            // Empty response: all properties keep their defaults.
            var response = new CrearProcesoMifidResponse()
            {
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Mensaje is an empty string, not null, and Error is false, so a caller that checks either
        /// field sees a call that started without problems.
        /// </summary>
        public async Task<IniciarFirmaDocumentosMifidResponse> IniciarFirmaDocumentosMifid()
        {
            // new Guid() is the all-zero Guid, so IdOperacion is the same on every call.
            var response = new IniciarFirmaDocumentosMifidResponse()
            {
                UrlFirma = "https://www.dummy.com/dummyurl",                
                Mensaje = "",
                Error = false,
                IdOperacion = new Guid().ToString(),
                TipoOperacion="Firma_Mifid_CM"
            };
           
            // The operation id and signing URL are not stored anywhere, so nothing later checks
            // them against the id that comes back in the finalize request.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request is ignored; the demo always reports an accepted signature.
        /// </summary>
        public async Task<FinalizarFirmaDocumentosMifidResponse> FinalizarFirmaDocumentosMifid([Body] FinalizarFirmaDocumentosMifidRequest request)
        {
            // EstadoFirma Aceptado, Rejected false and an empty RejectedMessage all agree. A
            // caller that looks at any one of these status fields sees a successful signature.
            var response = new FinalizarFirmaDocumentosMifidResponse()
            {
                EstadoFirma = EstadoFirmaMifid.Aceptado,
                Mensaje = "¡Hecho! Ha firmado operacion documentos mifid",
                Rejected = false,
                RejectedMessage = string.Empty,
                Titulo = "Operación Aceptada Correctamente"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Two pre-sign documents, each a link with a title.
        /// </summary>
        public async Task<ObtenerDocumentosPrefirmaMifidResponse> ObtenerDocumentosPrefirmaMifid()
        {
            // The target-typed new() builds whatever list type DocumentosPrefirma declares.
            // Entries keep their written order, with the precontract information first and the
            // general conditions second.
            var response = new ObtenerDocumentosPrefirmaMifidResponse()
            {
                DocumentosPrefirma = new()
                {
                    new DocumentoPrefirma()
                    {
                        Documento = "https://docs.bank.example/htmanuncio/GD001018ES.pdf",
                        Titulo = "InformacionPrecontractual"
                    },
                    new DocumentoPrefirma()
                    {
                        Documento = "https://docs.bank.example/htmanuncio/GD001019ES.pdf",
                        Titulo = "CondicionesGenerales"
                    }
                },
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns one framework contract. FechaRealizacion and FechaTacita each read DateTime.Now
        /// separately, so the two values can differ by a few ticks.
        /// </summary>
        public async Task<ObtenerContratosMarcoMifidResponse> ObtenerContratosMarcoMifid()
        {
            // The same NICI value is used in both the framework contract list and the history.
            var nici = 123456;
            // Estado here is a string code ("01"), unlike the int Estado in
            // ConsultarIdDocumentosMifid. Simulacion is 1 here but null in the history entry.
            var response = new ObtenerContratosMarcoMifidResponse()
            {
                ListaContratosMarco = new()
                {
                    new DocumentoContratoMarcoMifid()
                    {
                        // One framework contract that can be cancelled, dated now.
                        Anulable = true,
                        ClalfVinculado = string.Empty,
                        Estado = "01",
                        FechaRealizacion = DateTime.Now,
                        FechaTacita = DateTime.Now,
                        IdDocumento = 12,
                        IdTest = 13,
                        MostrarMotivoEnEstado = false,
                        MotivoAnulacion = string.Empty,
                        Nici = nici,
                        PerfilAsesoramiento = null,
                        PerfilCoberturas = null,
                        PerfilGDC = null,
                        Simulacion = 1,
                        Test = string.Empty,
                        Usuario = string.Empty,
                        UsuarioConveniencia = string.Empty,
                    }
                }
            };

            // As in the other methods, the dates are set when the response is built, before
            // PreExecute, so any delay in PreExecute makes them slightly earlier than the moment
            // the response is returned.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request filter is ignored; the same single history entry is always returned.
        /// </summary>
        public async Task<ObtenerHistoricoDocumentosMifidResponse> ObtenerHistoricoDocumentosMifid([Query] ObtenerHistoricoDocumentosMifidRequest request)
        {
            // This local is separate from the one in ObtenerContratosMarcoMifid. The history entry
            // and the framework contract share the same Nici only while both literals hold the
            // same number.
            var nici = 123456;
            // FechaTacita, Simulacion and ClalfVinculado are null here, so consumers of the
            // history must handle null for these fields. In the framework contract, FechaTacita
            // and Simulacion have values.
            var response = new ObtenerHistoricoDocumentosMifidResponse()
            {
                DocumentosHistorico = new System.Collections.Generic.List<DocumentoHistoricoMifid>()
                {
                     new DocumentoHistoricoMifid()
                     {
                         // One history entry whose state code "04" is paired with the description
                         // "No vigente".
                         IdTest = 1,
                         FechaRealizacion = DateTime.Now,
                         Usuario = "Juan",
                         UsuarioConveniencia = "Juan Segundo",
                         PerfilAsesoramiento = "N/D",
                         PerfilGDC = "N/D",
                         PerfilCoberturas = "N/D",
                         Simulacion = null,
                         Estado = "04",
                         Test = "TE01",
                         TipoTest = "TS22",
                         Anulable = false,
                         MotivoAnulacion = "",
                         IdDocumento = 109920,
                         FechaTacita = null,
                         MostrarMotivoEnEstado = false,
                         Nici = nici,
                         ClalfVinculado = null,
                         PerfilSostenibilidad = "N/D",
                         DescripcionTest = "Test de Conveniencia",
                         DescripcionEstado = "No vigente",
                         DescripcionPerfilAsesoramiento = "N/D",
                         DescripcionPerfilGDC = "N/D",
                         DescripcionPerfilSostenibilidad = "N/D"
                     }
                }
            };

            // The returned list always holds exactly one entry, whatever filter the query request
            // carries.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Each test type pairs a code with a TipoTestMifid value; the code list has gaps (no
        /// TS04).
        /// </summary>
        public async Task<ObtenerTipoTestMifidResponse> ObtenerTipoTestMifid()
        {
            // Five test types are returned in ascending code order. The history entry's TipoTest
            // "TS22" is not among these codes, so looking it up here by code finds no description.
            var response = new ObtenerTipoTestMifidResponse()
            {
                TiposTest = new System.Collections.Generic.List<TipoTests>()
                {
                    new TipoTests()
                    {
                        // Each TipoTest code is paired with exactly one TipoTestMifid value and
                        // one description. Changing a code here does not update references to that
                        // code elsewhere, such as the Test and TipoTest fields of the history
                        // entry.
                        TipoTest = "TS01",
                        TipoTestMifid = TipoTestMifid.Conveniencia,
                        DescripcionTipoTest = "Test de Conveniencia",
                    },
                    new TipoTests()
                    {
                        TipoTest = "TS02",
                        TipoTestMifid = TipoTestMifid.IdoneidadPersonaFisica,
                        DescripcionTipoTest = "Test de Idoneidad - Persona Física",
                    },
                    new TipoTests()
                    {
                        TipoTest = "TS03",
                        TipoTestMifid = TipoTestMifid.IdoneidadPersonaJuridica,
                        DescripcionTipoTest = "Test de Idoneidad - Persona Jurídica",
                    },
                    new TipoTests()
                    {
                        TipoTest = "TS05",
                        TipoTestMifid = TipoTestMifid.Coberturas,
                        DescripcionTipoTest = "Test de Coberturas",
                    },
                    new TipoTests()
                    {
                        TipoTest = "TS25",
                        TipoTestMifid = TipoTestMifid.ExigenciasNecesidades,
                        DescripcionTipoTest = "Test de Exigencias y Necesidades",
                    },

                }
            };

            // Like every method in this class, this one ends with PreExecute followed by an
            // already completed Task.FromResult, so the response reaches the caller after
            // PreExecute finishes.
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
