/*
 * Returns fixed responses for the document signing flow. This covers querying a document and its
 * signature conditions, listing signed and pending documents, downloading a document, and starting
 * and finishing a signature. Every method follows the same order: build the response, await
 * PreExecute from BaseServiceDemo, then return the response through Task.FromResult. The class
 * keeps no fields, so calls do not affect each other. Only ConsultaDocumento and
 * ConsultaDocumentoCondicionesFirma put the id they receive into the result. Both download methods
 * decode DemoConstants.FicheroDemoBase64 anew on each call.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class DocumentosServiceDemo : BaseServiceDemo, IDocumentosService
    {
        /// <summary>
        /// The id is copied into the response as given, so null or empty comes back unchanged.
        /// FechaDocumento is one day before the call.
        /// </summary>
        public async Task<ConsultaDocumentoResponse> ConsultaDocumento(string id)
        {
            var response = new ConsultaDocumentoResponse
            {
                TipoDocumento = "TipoDocumentoDemo",
                Contrato = "12345",
                FechaDocumento = DateTime.Now.AddDays(-1),
                EstadoFirma = EstadoFirmaDocumento.Completada,
                FirmasAceptadas = 1,
                Id = id,
                TextoLegal = "Texto Legal Demo",
                Intervinientes = new List<IntervinienteConsultaDocumentoDto>
                {
                    new IntervinienteConsultaDocumentoDto
                    {
                        // FirmasAceptadas is 1, which matches the one signer set to Aceptado; the
                        // second signer is Pendiente. The count is a literal, so adding or
                        // changing signers needs it updated by hand.
                        Apellidos = "ApellidoDemo1 ApellidoDemo2",
                        EsFirmaFirmada = true,
                        EstadoFirma = IntervinienteEstadoFirma.Aceptado,
                        Nici = "NiciDemo",
                        Nif = "123456789A",
                        Nombre = "NombreDemo1"
                    },
                    new IntervinienteConsultaDocumentoDto
                    {
                        Apellidos = "ApellidoDemo1 ApellidoDemo2",
                        EsFirmaFirmada = true,
                        EstadoFirma = IntervinienteEstadoFirma.Pendiente,
                        Nici = "NiciDemo",
                        Nif = "123456790B",
                        Nombre = "NombreDemo2"
                    }
                },
                EsFirmado = true
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The id is copied into IdDocumento as given. FechaCreacion is one day before the call.
        /// </summary>
        public async Task<ConsultaDetalleFirmaDocumentoResponse> ConsultaDocumentoCondicionesFirma(string id)
        {
            var response =  new ConsultaDetalleFirmaDocumentoResponse
            {
                IdDocumento = id,
                FechaCreacion = DateTime.Now.AddDays(-1),
                Detalle = "DetalleDemo",
                Intervinientes = new List<IntervinienteConsultaDetalleFirmaDocumento>
                {
                    new IntervinienteConsultaDetalleFirmaDocumento
                    {
                        // Both signers share Nif and Nombre and are both EsOrdenante; only
                        // Apellidos and Situacion tell them apart, so code that matches signers by
                        // Nif finds the first one.
                        Apellidos = "ApellidoDemo1 ApellidoDemo2",
                        EsOrdenante = true,
                        Nif = "123456789A",
                        Nombre = "NombreDemo1",
                        Situacion = IntervinienteSituacionDocumentos.Aceptado
                    },
                    new IntervinienteConsultaDetalleFirmaDocumento
                    {
                        Apellidos = "ApellidoDemo3 ApellidoDemo4",
                        EsOrdenante = true,
                        Nif = "123456789A",
                        Nombre = "NombreDemo1",
                        Situacion = IntervinienteSituacionDocumentos.Pendiente
                    }
                },
                NumeroContrato = "123456",
                TextoLegal = "TextoLegalDemo",
                TipoDocumento = "TipoDocumento"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns two signed entries dated one day back, both with EsFirmaCompletada true; their
        /// Id values differ.
        /// </summary>
        public async Task<ConsultaDocumentosFirmadosResponse> ConsultaDocumentosFirmados()
        {
            var response = new ConsultaDocumentosFirmadosResponse
            {
                Documentos = new List<DocumentoFirmadoDto>
                {
                    new DocumentoFirmadoDto
                    {
                        Concepto = "ConceptoDemo1",
                        EsFirmaCompletada = true,
                        FechaDocumento = DateTime.Now.AddDays(-1),
                        Id = "IdentificadorDocumento1"
                    },
                    new DocumentoFirmadoDto
                    {
                        Concepto = "ConceptoDemo2",
                        EsFirmaCompletada = true,
                        FechaDocumento = DateTime.Now.AddDays(-1),
                        Id = "IdentificadorDocumento2"
                    }
                }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<ConsultaDocumentosPendientesResponse> ConsultaDocumentosPendientes()
        {
            var response = new ConsultaDocumentosPendientesResponse
            {
                Documentos = new List<DocumentoPendienteDto>
                {
                    new DocumentoPendienteDto
                    {
                        // The two pending entries carry the same Concepto and Id, so code that
                        // keys them by Id, such as a dictionary, gets a duplicate key.
                        Concepto = "DocumentoPendienteDemo1",
                        FechaDocumento = DateTime.Now.AddDays(-1),
                        Id = "IdDocumentoPendienteDemo1"
                    },
                    new DocumentoPendienteDto
                    {
                        Concepto = "DocumentoPendienteDemo1",
                        FechaDocumento = DateTime.Now.AddDays(-1),
                        Id = "IdDocumentoPendienteDemo1"
                    }
                }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The file name uses the local date in yyyy-MM-dd form followed by _Documento.pdf, so two
        /// calls on the same day return the same name.
        /// </summary>
        public async Task<DescargaDetalleDocumentoResponse> DescargaDetalleDocumento(string id)
        {
            // MessageError and RejectedMessage are empty strings, not null, and Rejected is false;
            // callers checking for an error by null will see none.
            var response = new DescargaDetalleDocumentoResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = DateTime.Now.ToString("yyyy-MM-dd") + "_Documento.pdf",
                MessageError = string.Empty,
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The body matches DescargaDetalleDocumento field for field, so a change to one download
        /// response has to be copied to the other to keep them alike.
        /// </summary>
        public async Task<DescargaDocumentoResponse> DescargaDocumento(string id)
        {
            var response = new DescargaDocumentoResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = DateTime.Now.ToString("yyyy-MM-dd") + "_Documento.pdf",
                MessageError = string.Empty,
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns a Completada outcome with Rejected false whatever the request holds; Titulo and
        /// Mensaje are the user-facing texts.
        /// </summary>
        public async Task<FinalizarFirmaDocumentoResponse> FinalizarFirmaDocumento([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarFirmaDocumentoResponse
            {
                EstadoFirma = EstadoFirma.Completada,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "¡Hecho! Ha firmado operacion de firmar documento pendiente",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Each call puts a newly generated Guid string in IdOperacion, so separate calls get
        /// separate operation ids; Error and Rejected are false and Mensaje is empty.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarFirmaDocumento([Body] IniciarFirmaDocumentoRequest request)
        {
            var response = new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The new IdOperacion is not stored anywhere, so FinalizarFirmaDocumento gets no link
            // to it.
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
