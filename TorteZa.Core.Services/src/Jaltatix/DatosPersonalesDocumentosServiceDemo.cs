/*
 * Returns one fixed GetMisContratosDocumentosResponse with four contract documents and reads no
 * input. Two entries point to remote PDFs by URI. The other two carry their bytes inline, decoded
 * from DemoConstants.FicheroDemoBase64 on every call. The response is built first and returned
 * only after PreExecute from BaseServiceDemo has been awaited.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos;

namespace TorteZa.Core.Services.Jaltatix {
    public class DatosPersonalesDocumentosServiceDemo : BaseServiceDemo, IDatosPersonalesDocumentosService {

        public async Task<GetMisContratosDocumentosResponse> ObtenerDocumentos() {
            // Alertas and Especialistas each decode the same constant separately, so they get two
            // distinct arrays with equal content; invalid Base64 throws FormatException here,
            // before PreExecute is reached.
            var response = new GetMisContratosDocumentosResponse()
            {
                DocumentoTalvotixDirecto = new ContratoDocumento()
                {
                    URI = "https://www3.bank.example/htmanuncio/gd000511es.pdf",
                    Titulo = "Condiciones generales",
                    Categoria = "Contratos IBDirecto"
                },
                DocumentoSoloConsultas = new ContratoDocumento()
                {
                    URI = "https://www3.bank.example/htmanuncio/do000065c.pdf",
                    Titulo = "Condiciones del servicio. Solo consultas",
                    Categoria = "Contratos IBDirecto"
                },
                Alertas = new ContratoDocumento()
                {
                    Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                    Categoria = "Contratos IBDirecto",
                    Titulo = "20220107.11030128.IBDIBE.42140.pdf"
                },
                Especialistas = new ContratoDocumento()
                {
                    Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                    Categoria = "Contratos IBDirecto",
                    Titulo = "20220107.11030128.IBDIBE.42141.pdf"
                }
            };

            // PreExecute runs after the response is built, so an exception from it discards the
            // response.
            await PreExecute();
            // Task.FromResult wraps a value that is already computed, so this await completes at
            // once and only unwraps it.
            return await Task.FromResult(response);
        }
    }
}
