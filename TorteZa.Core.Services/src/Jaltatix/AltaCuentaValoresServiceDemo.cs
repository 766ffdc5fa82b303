/*
 * Implements IAltaCuentaValoresService with fixed responses for each step of opening a securities
 * account: simulation, start, pre-signing, document retrieval, completion, account details and
 * receipt. Every method follows the same order. It builds a complete response object, awaits the
 * inherited PreExecute, then returns that object through an already completed task. The document
 * methods all decode the same Base64 constant and differ only in the file name they report.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public class AltaCuentaValoresServiceDemo : BaseServiceDemo, IAltaCuentaValoresService
    {
        public async Task<FinalizarAltaCuentaValoresResponse> FinalizarAltaCuentaValores([Body] FinalizarOperacionRequest request)
        {
            // The casts to BaseFirmaValores make Mensaje and Titulo bind to the members declared
            // on that base type. This matters if the response type redeclares members with the
            // same names, since the base ones would otherwise stay unset. The account number
            // returned in DatosExtras is not the Cuenta value that GetInformacionCuentaValores
            // reports.
            FinalizarAltaCuentaValoresResponse response = new FinalizarAltaCuentaValoresResponse()
            {
                DatosExtras = new DatosExtrasAltaCuentaValor()
                {
                    CuentaValor = "12345678987654321"
                }
            };
            ((BaseFirmaValores)response).Mensaje = string.Empty;
            ((BaseFirmaValores)response).Titulo = string.Empty;

            // PreExecute runs after the response is built. If it throws, the exception reaches the
            // caller and the built response is discarded.
            await PreExecute();

            // Task.FromResult yields a task that has already completed, so this await never
            // suspends and the caller gets the same response object.
            return await Task.FromResult(response);
        }

        public async Task<FirmarDocumentosPrevioAltaCuentaValoresResponse> FirmarDocumentosPrevioAltaCuentaValores([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Rejected is false and RejectedMessage is empty, so a caller that checks Rejected
            // always takes the success path.
            FirmarDocumentosPrevioAltaCuentaValoresResponse response = new FirmarDocumentosPrevioAltaCuentaValoresResponse()
            {
                RejectedMessage = string.Empty,
                Rejected = false
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<IniciarOperacionResponse> IniciarAltaCuentaValores([Body] IniciarAltaCuentaValoresRequest request)
        {
            // Error is false and Mensaje is empty, so callers go on to the signing step using the
            // fixed UrlFirma.
            IniciarOperacionResponse response = new IniciarOperacionResponse()
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = string.Empty,
                Error = false
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerAnexoAltaCuentaValores([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Each call decodes DemoConstants.FicheroDemoBase64 again, so every response owns a
            // new byte array that callers may change without affecting other responses. If the
            // constant were not valid Base64, FormatException would be thrown before PreExecute
            // runs.
            ObtenerDocumentoAltaCuentaValoresResponse response = new ObtenerDocumentoAltaCuentaValoresResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "AnexoValoresDemo.pdf",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerContratoAltaCuentaValores([AliasAs("idOperacion")] Guid idOperacion)
        {
            // This returns the same bytes as the annex; only Nombre differs.
            ObtenerDocumentoAltaCuentaValoresResponse response = new ObtenerDocumentoAltaCuentaValoresResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "ContratoValoresDemo.pdf",
                RejectedMessage = string.Empty,
                Rejected = false,
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerPreAnexoAltaCuentaValores([AliasAs("idOperacion")] Guid idOperacion)
        {
            // This returns the same decoded bytes as the other document methods; only Nombre
            // differs.
            ObtenerDocumentoAltaCuentaValoresResponse response = new ObtenerDocumentoAltaCuentaValoresResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "PreAnexoFondosDemo.pdf",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<SimularAltaCuentaValoresResponse> SimularAltaCuentaValores([Body] SimularAltaCuentaValoresRequest request)
        {
            // Operacion is default(Guid), which equals Guid.Empty. A caller that passes it on as
            // idOperacion still gets the same document responses, because those methods build
            // their output without reading the id.
            SimularAltaCuentaValoresResponse response = new SimularAltaCuentaValoresResponse()
            {
                RejectedMessage = string.Empty,
                Rejected = false,
                Operacion = default(Guid),
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerPreContratoAltaCuentaValores([AliasAs("idOperacion")] Guid idOperacion)
        {
            // This uses the same payload and flags as the other document getters; only the file
            // name differs.
            ObtenerDocumentoAltaCuentaValoresResponse response = new ObtenerDocumentoAltaCuentaValoresResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "PreContratoFondosDemo.pdf",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<GetInformacionCuentaValoresResponse> GetInformacionCuentaValores([AliasAs("idCuentaValor")] string idCuentaValor)
        {
            // FechaApertura is default(DateTime), which is DateTime.MinValue. The charge account
            // and the credit account hold the same 20-digit value. DatosCorrespondencia holds
            // three address lines, and RejectedMessage is "", which is the same as string.Empty.
            GetInformacionCuentaValoresResponse response = new GetInformacionCuentaValoresResponse()
            {
                Cuenta = "1234567890",
                FechaApertura = default(DateTime),
                Condiciones = "Indistinta",
                CuentaCargosAsociada = "20850000000000000001",
                CuentaAbonosAsociada = "20850000000000000001",
                DatosCorrespondencia = new List<string> { "JUAN PERIQUILO LOSPALOTES", "CL SINNUMBERO 1", "29100 POBLACION (PROVINCIA)" },
                Rejected = false,
                RejectedMessage = "",
                Intervinientes = new List<IntervinienteValores>
                {
                    new IntervinienteValores
                    {
                        // NumeroRelacion is a zero-padded five-character string (00001, 00002), so
                        // it compares as text. NiciInterviniente is the only numeric identifier.
                        // Both holders have PorcentajeParticipacion 0m, so the percentages sum to
                        // 0.
                        TipoInterviniente = "T",
                        NumeroRelacion = "00001",
                        ClalfInterviniente = "0 0000123456 00",
                        NifInterviniente = "00123456V",
                        NiciInterviniente = 4180793,
                        NombreInterviniente = "JUAN PERIQUILO LOSPALOTES",
                        IndicadorDomicilio = "02",
                        RecepcionCorrespondencia = "5",
                        PorcentajeParticipacion = 0m
                    },
                    new IntervinienteValores
                    {
                        TipoInterviniente = "T",
                        NumeroRelacion = "00002",
                        ClalfInterviniente = "0 0012345678 00",
                        NifInterviniente = "12345678L",
                        NiciInterviniente = 4236924,
                        NombreInterviniente = "ANTONIO MAN",
                        IndicadorDomicilio = "01",
                        RecepcionCorrespondencia = "0",
                        PorcentajeParticipacion = 0m
                    }
                }
            }
            ;

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<GetJustificanteValoresResponse> GetJustificanteCuentaValores([Body] GetJustificanteValoresRequest request)
        {
            // The receipt carries the same decoded bytes as the document methods, in its
            // Justificante field.
            GetJustificanteValoresResponse response = new GetJustificanteValoresResponse()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "JustificanteCuentaValores.pdf",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
    }
}
