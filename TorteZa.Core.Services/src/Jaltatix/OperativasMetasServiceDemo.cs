/*
 * Answers every savings-goal operation locally for demo mode. Most operations come as a start,
 * finish and receipt trio: the start returns a fresh id and a fixed signing address, the finish
 * reports the signature as accepted, and the receipt decodes one shared sample document. No state
 * links the calls, so the finish and receipt methods accept any id or request. Every method first
 * awaits PreExecute from BaseServiceDemo before building its answer.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Demo of the savings goals operations. Each operation starts with a new id and a signing
    /// address, ends accepted, and its receipt is the sample document; a modified goal comes back
    /// with the values sent.
    /// </summary>
    public class OperativasMetasServiceDemo : BaseServiceDemo, IOperativasMetasService
    {
        /// <summary>
        /// The request is never read, so any request, null included, succeeds.
        /// Guid.NewGuid().ToString() gives a 36-character hyphenated id that Guid.Parse turns back
        /// into the Guid the receipt methods take.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionCreacionMeta([Body] IniciarOperacionCreacionMetaRequest request)
        {
            await PreExecute();
            // Error is false and Mensaje is an empty string rather than null.
            return new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Accepts any request, including an id no start call produced, and reports
        /// EstadoFirmaCuentasMetas.Aceptada with an empty title and message.
        /// </summary>
        public async Task<FinalizarOperacionCreacionMetaResponse> FinalizarOperacionCreacionMeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarOperacionCreacionMetaResponse { EstadoFirma = EstadoFirmaCuentasMetas.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// idOperacion is unused; FromBase64String decodes the shared sample on every call, so each
        /// caller gets a new byte array it can change without affecting later calls.
        /// </summary>
        public async Task<GetJustificanteCreacionMetaResponse> GetJustificanteCreacionMeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteCreacionMetaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Deleting a goal starts like creation: a new id on every call, so two calls never share
        /// one.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarEliminarMeta([Body] IniciarEliminarMetaRequest request)
        {
            await PreExecute();
            return new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Reports acceptance; no goal data is changed here.
        /// </summary>
        public async Task<FinalizarEliminarMetaResponse> FinalizarEliminarMeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarEliminarMetaResponse { EstadoFirma = EstadoFirmaCuentasMetas.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Same file name and sample document as every other receipt in this class.
        /// </summary>
        public async Task<GetJustificanteEliminarMetaResponse> GetJustificanteEliminarMeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteEliminarMetaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// The only method here that echoes caller data. The request is read directly, so a null
        /// request throws NullReferenceException.
        /// </summary>
        public async Task<ModificarMetaResponse> ModificarMeta([AliasAs("idMeta")] Guid idMeta,[Body] ModificarMetaRequest request)
        {
            await PreExecute();
            // Example: idMeta with ImporteObjetivoAhorro 500 comes back as Id and Importe 500;
            // FechaModificacion is the local time of this call, not a value from the request.
            return new ModificarMetaResponse
            {
                MetaActualizada = new Meta
                {
                    Id = idMeta,
                    Nombre = request.Nombre,
                    Categoria = request.Categoria,
                    ImagenBase64 = request.ImagenBase64,
                    Importe = request.ImporteObjetivoAhorro,
                    FechaLimite = request.FechaLimite,
                    FechaModificacion = DateTime.Now
                }
            };
        }

        /// <summary>
        /// Starts a change of the goal's linked transfers; the request content is not inspected.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionModificarTransferenciasAsociadas([Body] IniciarOperacionModificarTransferenciasAsociadasRequest request)
        {
            await PreExecute();
            return new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Uses the same accepted state type as goal creation and deletion,
        /// EstadoFirmaCuentasMetas.
        /// </summary>
        public async Task<FinalizarOperacionModificarTransferenciasAsociadasResponse> FinalizarOperacionModificarTransferenciasAsociadas([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarOperacionModificarTransferenciasAsociadasResponse { EstadoFirma = EstadoFirmaCuentasMetas.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for the linked-transfer change; the id need not come from the matching start
        /// call.
        /// </summary>
        public async Task<GetJustificanteModificarTransferenciasAsociadasResponse> GetJustificanteModificarTransferenciasAsociadas([Refit.AliasAsAttribute("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteModificarTransferenciasAsociadasResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts pausing a goal with a new id and the fixed signing address.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarPausarMeta([Body] IniciarPausarMetaRequest request)
        {
            await PreExecute();
            return new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Always accepted; no goal is marked as paused in this class.
        /// </summary>
        public async Task<FinalizarPausarMetaResponse> FinalizarPausarMeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarPausarMetaResponse { EstadoFirma = EstadoFirmaCuentasMetas.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Returns Justificante.pdf with the decoded sample, whatever id is passed.
        /// </summary>
        public async Task<GetJustificantePausarMetaResponse> GetJustificantePausarMeta([Refit.AliasAsAttribute("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificantePausarMetaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts resuming a goal; nothing checks that the goal was paused first.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarReanudarMeta([Body] IniciarReanudarMetaRequest request)
        {
            await PreExecute();
            return new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Accepted in every case, with the same empty title and message as the other finish
        /// methods.
        /// </summary>
        public async Task<FinalizarReanudarMetaResponse> FinalizarReanudarMeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarReanudarMetaResponse { EstadoFirma = EstadoFirmaCuentasMetas.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for resuming, built the same way as the pause receipt.
        /// </summary>
        public async Task<GetJustificanteReanudarMetaResponse> GetJustificanteReanudarMeta([Refit.AliasAsAttribute("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteReanudarMetaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Returns its own response type, IniciarAportacionEnMetaResponse, filled with the same
        /// fields and values as the generic start response.
        /// </summary>
        public async Task<IniciarAportacionEnMetaResponse> IniciarAportacionEnMeta([Body] IniciarAportacionEnMetaRequest request)
        {
            await PreExecute();
            return new IniciarAportacionEnMetaResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Uses EstadoFirmaAportacionEnMeta rather than the goal-account state type; each operation
        /// family reports through its own enum.
        /// </summary>
        public async Task<FinalizarAportacionEnMetaResponse> FinalizarAportacionEnMeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarAportacionEnMetaResponse { EstadoFirma = EstadoFirmaAportacionEnMeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// The method name says AportacionEnMeta while the response type says CreacionAportacion;
        /// the body is the shared receipt.
        /// </summary>
        public async Task<GetJustificanteCreacionAportacionResponse> GetJustificanteAportacionEnMeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteCreacionAportacionResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts a withdrawal; the request is never read, so no amount or goal in it is checked.
        /// </summary>
        public async Task<IniciarRetiradaDeMetaResponse> IniciarRetiradaDesdeMeta([Body] IniciarRetiradaDeMetaRequest request)
        {
            await PreExecute();
            return new IniciarRetiradaDeMetaResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Reports EstadoFirmaRetiradaDesdeMeta.Aceptada, the withdrawal family's own state type.
        /// </summary>
        public async Task<FinalizarRetiradaDeMetaResponse> FinalizarRetiradaDesdeMeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarRetiradaDeMetaResponse { EstadoFirma = EstadoFirmaRetiradaDesdeMeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for the withdrawal, with the same decoded sample as the rest.
        /// </summary>
        public async Task<GetJustificanteCreacionRetiradaResponse> GetJustificanteRetiradaDesdeMeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteCreacionRetiradaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts a transfer between goals and returns the generic start response; nothing in the
        /// request is checked.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarTraspasoEntreMetas([Body] IniciarTraspasoEntreMetasRequest request)
        {
            await PreExecute();
            return new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Reports EstadoFirmaTraspasoEntreMetas.Aceptada for any request.
        /// </summary>
        public async Task<FinalizarTraspasoEntreMetasResponse> FinalizarTraspasoEntreMetas([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarTraspasoEntreMetasResponse { EstadoFirma = EstadoFirmaTraspasoEntreMetas.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Starts a percentage-saving rule with its own response type; the request is unused, so no
        /// value in it is validated.
        /// </summary>
        public async Task<IniciarCreacionAhorroPorcentualMetaResponse> IniciarCreacionAhorroPorcentualMeta([Body] IniciarCreacionAhorroPorcentualMetaRequest request)
        {
            await PreExecute();
            return new IniciarCreacionAhorroPorcentualMetaResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Percentage rules, periodic transfers and card rounding all report through
        /// EstadoFirmaOperacionesMeta, always as Aceptada.
        /// </summary>
        public async Task<FinalizarCreacionAhorroPorcentualMetaResponse> FinalizarCreacionAhorroPorcentualMeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarCreacionAhorroPorcentualMetaResponse { EstadoFirma = EstadoFirmaOperacionesMeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for the percentage rule; the Guid argument is never compared with ids issued by
        /// start calls.
        /// </summary>
        public async Task<GetJustificanteCreacionAhorroPorcentualResponse> GetJustificanteCreacionAhorroPorcentual([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteCreacionAhorroPorcentualResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts a periodic transfer with its own response type but the usual start fields.
        /// </summary>
        public async Task<IniciarCreacionTransferenciaPeriodicaResponse> IniciarCreacionTransferenciaPeriodica([Body] IniciarCreacionTransferenciaPeriodicaRequest request)
        {
            await PreExecute();
            return new IniciarCreacionTransferenciaPeriodicaResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Finishes a periodic transfer set-up; always accepted, whatever operation id the request
        /// carries.
        /// </summary>
        public async Task<FinalizarCreacionTransferenciaPeriodicaResponse> FinalizarCrearTransferenciaPeriodica([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarCreacionTransferenciaPeriodicaResponse { EstadoFirma = EstadoFirmaOperacionesMeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for the periodic transfer set-up, the same sample document under a different
        /// response type.
        /// </summary>
        public async Task<GetJustificanteCreacionTransferenciaPeriodicaResponse> GetJustificanteCreacionTransferenciaPeriodica([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteCreacionTransferenciaPeriodicaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts changing a percentage rule; no earlier creation call is needed.
        /// </summary>
        public async Task<IniciarModificarAhorroPorcentualMetaResponse> IniciarModificarAhorroPorcentualMeta([Body] IniciarModificarAhorroPorcentualMetaRequest request)
        {
            await PreExecute();
            return new IniciarModificarAhorroPorcentualMetaResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Always accepted, even when no rule was ever created.
        /// </summary>
        public async Task<FinalizarModificarAhorroPorcentualMetaResponse> FinalizarModificarAhorroPorcentualMeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarModificarAhorroPorcentualMetaResponse { EstadoFirma = EstadoFirmaOperacionesMeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for the percentage rule change.
        /// </summary>
        public async Task<GetJustificanteModificarAhorroPorcentualResponse> GetJustificanteModificarAhorroPorcentual([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteModificarAhorroPorcentualResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts removing a percentage rule and returns the generic start response rather than a
        /// dedicated type.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarEliminarAhorroPorcentual([Body] IniciarOperacionEliminarAhorroPorcentualMetaRequest request)
        {
            await PreExecute();
            return new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Always accepted with empty title and message.
        /// </summary>
        public async Task<FinalizarOperacionEliminarAhorroPorcentualMetaResponse> FinalizarEliminarAhorroPorcentual([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarOperacionEliminarAhorroPorcentualMetaResponse { EstadoFirma = EstadoFirmaOperacionesMeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for the percentage rule removal.
        /// </summary>
        public async Task<GetJustificanteEliminarAhorroPorcentualResponse> GetJustificanteEliminarAhorroPorcentual([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteEliminarAhorroPorcentualResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts removing a periodic transfer; returns the generic start response.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarEliminacionTransferenciasPeriodica([Body] IniciarEliminacionTransferenciaPeriodicaRequest request)
        {
            await PreExecute();
            return new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Always accepted, whether or not a periodic transfer was ever set up.
        /// </summary>
        public async Task<FinalizarEliminarTransferenciaPeriodicaResponse> FinalizarEliminarTransferenciaPeriodica([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarEliminarTransferenciaPeriodicaResponse { EstadoFirma = EstadoFirmaOperacionesMeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for the periodic transfer removal.
        /// </summary>
        public async Task<GetJustificanteEliminarTransferenciaPeriodicaResponse> GetJustificanteEliminarTransferenciaPeriodica([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteEliminarTransferenciaPeriodicaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts assigning balance to a goal; as with the other starts, the request is never read.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAsignacionSaldoToMeta(IniciarOperacionAsignarSaldoToMetaRequest request)
        {
            await PreExecute();
            return new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// The only finish method here that reports through the general EstadoFirma type.
        /// </summary>
        public async Task<FinalizarOperacionAsignarSaldoToMetaResponse> FinalizarOperacionAsignarSaldoToMeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarOperacionAsignarSaldoToMetaResponse { EstadoFirma = EstadoFirma.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for the balance assignment.
        /// </summary>
        public async Task<GetJustificanteOperacionAsignarSaldoToMetaResponse> GetJustificanteAsignacionSaldoToMeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteOperacionAsignarSaldoToMetaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts card rounding set-up with its own response type and the usual start fields.
        /// </summary>
        public async Task<IniciarCreacionRedondeoTarjetaResponse> IniciarCreacionRedondeoTarjeta([Body] IniciarCreacionRedondeoTarjetaRequest request)
        {
            await PreExecute();
            return new IniciarCreacionRedondeoTarjetaResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Always accepted under EstadoFirmaOperacionesMeta.
        /// </summary>
        public async Task<FinalizarCreacionRedondeoTarjetaResponse> FinalizarCreacionRedondeoTarjeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarCreacionRedondeoTarjetaResponse { EstadoFirma = EstadoFirmaOperacionesMeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Card rounding receipts use the Obtener prefix rather than GetJustificante but are built
        /// the same way.
        /// </summary>
        public async Task<ObtenerJustificanteCreacionRedondeoTarjetaResponse> ObtenerJustificanteCreacionRedondeoTarjeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new ObtenerJustificanteCreacionRedondeoTarjetaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts changing card rounding; no earlier set-up is required.
        /// </summary>
        public async Task<IniciarModificacionRedondeoTarjetaResponse> IniciarModificacionRedondeoTarjeta([Body] IniciarModificacionRedondeoTarjetaRequest request)
        {
            await PreExecute();
            return new IniciarModificacionRedondeoTarjetaResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Always accepted, with empty title and message.
        /// </summary>
        public async Task<FinalizarModificacionRedondeoTarjetaResponse> FinalizarModificacionRedondeoTarjeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarModificacionRedondeoTarjetaResponse { EstadoFirma = EstadoFirmaOperacionesMeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for the card rounding change.
        /// </summary>
        public async Task<ObtenerJustificanteModificacionRedondeoTarjetaResponse> ObtenerJustificanteModificacionRedondeoTarjeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new ObtenerJustificanteModificacionRedondeoTarjetaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }

        /// <summary>
        /// Starts removing card rounding with a new id on each call.
        /// </summary>
        public async Task<IniciarEliminacionRedondeoTarjetaResponse> IniciarEliminacionRedondeoTarjeta([Body] IniciarEliminacionRedondeoTarjetaRequest request)
        {
            await PreExecute();
            return new IniciarEliminacionRedondeoTarjetaResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        /// <summary>
        /// Always accepted; no rounding setting is removed here.
        /// </summary>
        public async Task<FinalizarEliminacionRedondeoTarjetaResponse> FinalizarEliminacionRedondeoTarjeta([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarEliminacionRedondeoTarjetaResponse { EstadoFirma = EstadoFirmaOperacionesMeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        /// <summary>
        /// Receipt for the card rounding removal, the last operation in this class.
        /// </summary>
        public async Task<ObtenerJustificanteEliminacionRedondeoTarjetaResponse> ObtenerJustificanteEliminacionRedondeoTarjeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new ObtenerJustificanteEliminacionRedondeoTarjetaResponse { NombreDocumento = "Justificante.pdf", Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64) };
        }
    }
}
