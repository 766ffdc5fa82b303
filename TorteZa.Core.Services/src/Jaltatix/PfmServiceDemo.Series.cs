/*
 * Serves in-memory demo answers for the PFM service: transaction edits act on the shared lists
 * lsTransacciones and lsEtiquetas, and time series are filled with random amounts.
 * PfmSeriesParseRequest maps a SeriesRequest to a PfmSeriesReq. PfmSeriesSeries answers such a
 * request with one Data per series selector, taking values from ValoresFake and transactions from
 * TransactionsFake. PfmSeriesParse maps a PfmSeriesResp back into a SeriesResponse. ValoresFake
 * steps from the start date to the end date one period at a time, using AddTime and
 * GetFirstDayOfPeriod to align each step, and every public method here awaits PreExecute before it
 * returns.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using TorteZa.Core.Models;
using TorteZa.Core.Services.Jaltatix.Pfm.Demo;
using Refit;
using TipoPeriodicidad = TorteZa.Core.Models.TipoPeriodicidad;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class PfmServiceDemo : BaseServiceDemo, IPfmService
    {
        #region Sin Uso
        /// <summary>
        /// Finds the transaction whose Id equals request.IdTransaccion in lsTransacciones, writes
        /// the request's Descripcion onto it and returns it in the response.
        /// </summary>
        public async Task<TransaccionComentarioModificarResponse> ModificarComentarioTransaccion([Body] TransaccionComentarioModificarRequest request)
        {
            TransaccionComentarioModificarResponse response = new TransaccionComentarioModificarResponse();
            
            var trans = lsTransacciones.Where(x => x.Id.Equals(request.IdTransaccion)).FirstOrDefault();            

            trans.Descripcion = request.Descripcion;

            response.Transaccion = trans;

            await PreExecute();

            return await Task.FromResult(response);
        }
        /// <summary>
        /// Appends a new transaction that copies the account, concept, date, original amount and
        /// PFM movement id from the matched one but takes IdCategoria and Cantidad from the
        /// request; the matched entry itself is not changed.
        /// </summary>
        public async Task<TransaccionDividirResponse> DividirTransaccion([Body] TransaccionDividirRequest request)
        {
            TransaccionDividirResponse response = new TransaccionDividirResponse();

            var trans = lsTransacciones.Where(x => x.Id.Equals(request.IdTransaccion)).FirstOrDefault();

            PfmTransaccion trans2 = new PfmTransaccion()
            {
                IdCategoria = request.IdCategoria,
                Cantidad = request.Cantidad,
                CantidadOriginal = trans.CantidadOriginal,
                IdMovimientoPFM =trans.IdMovimientoPFM,
                Concepto = trans.Concepto,
                AccountCategory = trans.AccountCategory,
                Fecha = trans.Fecha,
                NumCuenta = trans.NumCuenta
            };
            lsTransacciones.Add(trans2);

            
            // The response carries the lsTransacciones list reference itself, including the entry
            // just added.
            response.Transacciones = lsTransacciones;

            await PreExecute();

            return await Task.FromResult(response);

        }
        /// <summary>
        /// Reports a non-rejected result without touching lsTransacciones, so the demo list keeps
        /// the transaction.
        /// </summary>
        public async Task<TransaccionEliminarResponse> EliminarTransaccion([Body] TransaccionEliminarRequest request)
        {
            TransaccionEliminarResponse response = new TransaccionEliminarResponse {
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
        /// <summary>
        /// Builds one PfmEtiqueta per requested tag, with ids counting from 1 on every call, and
        /// appends them to lsEtiquetas; for example, tags "#a" and "#b" get ids 1 and 2, and a
        /// later call with one tag again uses id 1.
        /// </summary>
        public async Task<TransaccionEtiquetaCrearResponse> CrearEtiquetaTransaccion([Body] TransaccionEtiquetaCrearRequest request)
        {

            int id = 1;
                
            foreach (string entr in request.Etiquetas) {
                PfmEtiqueta pfmEtiqueta = new PfmEtiqueta {
                    Etiqueta = entr,
                    FechaCreacion = DateTime.Now.ToString(),
                    FechaModificacion = DateTime.Now.ToString(),
                    Id = id,
                };

                id++;

                lsEtiquetas.Add(pfmEtiqueta);

            }

            // Etiquetas refers to all of lsEtiquetas, so both the response and the updated
            // transaction also hold tags added by earlier calls.
            TransaccionEtiquetaCrearResponse response = new TransaccionEtiquetaCrearResponse {
                Etiquetas = lsEtiquetas,
            };
                

            // Actualizamos también la transacción asociada con las nuevas etiquetas
            var getTransaccionAactualizar = lsTransacciones.Where(x => x.Id == request.IdTransaccion).FirstOrDefault();
            getTransaccionAactualizar.Etiquetas = response.Etiquetas;

            await PreExecute();

            return await Task.FromResult(response);
        }
        /// <summary>
        /// Answers with a non-rejected result and changes no demo state.
        /// </summary>
        public async Task<TransaccionEtiquetaEliminarResponse> EliminarEtiquetaTransaccion([Body] TransaccionEtiquetaEliminarRequest request)
        {
            TransaccionEtiquetaEliminarResponse response = new TransaccionEtiquetaEliminarResponse
            {
                Rejected = false,
                RejectedMessage = ""
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
        #endregion
        /// <summary>
        /// Returns every demo transaction whatever the request holds; here PreExecute runs before
        /// the response is built rather than after.
        /// </summary>
        public async Task<FeedMovimientosResponse> GetMovimientosFeed([Body] FeedMovimientosRequest request)
        {
            await PreExecute();

            FeedMovimientosResponse response = new FeedMovimientosResponse
            {
                Movimientos = lsTransacciones
            };

            return await Task.FromResult(response);
        }
        /// <summary>
        /// A null response or null data gives an empty SeriesResponse with no series. For each
        /// series, Media and Neto are both the sum of nettoAmount over its values, and
        /// DefaultIfEmpty makes that sum 0 when there are no values.
        /// </summary>
        private SeriesResponse PfmSeriesParse(PfmSeriesResp resultSeries)
        {
            SeriesResponse response = new SeriesResponse();

            if (resultSeries != null && resultSeries.data != null)
            {
                response = new SeriesResponse
                {
                    Series = resultSeries.data.Select(s => new Serie()
                    {
                        Media = s.values.Select(a => a.nettoAmount).DefaultIfEmpty().Sum(),
                        Neto = s.values.Select(a => a.nettoAmount).DefaultIfEmpty().Sum(),
                        Agrupaciones = s.values.Select(a => new Agrupacion()
                        {
                            TotalPositivo = a.totalPositive,
                            TotalNegativo = a.totalNegative,
                            Neto = a.nettoAmount,
                            Fecha = a.date
                        }).ToList(),
                        Transacciones = s.transactions.Select(t => {
                            // Transaction fields map one to one from the PFM model, with text
                            // becoming Descripcion, originalText Concepto and bankId
                            // IdMovimientoPFM.
                            var trans = new PfmTransaccion
                            {
                                Id = t.id,
                                IsRead = t.isRead,
                                Cantidad = t.amount,
                                CantidadOriginal = t.originalAmount,
                                Descripcion = t.text,
                                Concepto = t.originalText,
                                Fecha = t.date,
                                IdCategoria = t.categoryId,
                                CategoriaNoConfirmada = t.hasUncertainCategorization,
                                CategoriasDetectadas = t.detectedCategories.Select(c =>
                                {
                                    return new PfmCategoriaDetectada
                                    {
                                        Id = c.Id,
                                        Score = c.Score
                                    };
                                }).ToList(),
                                Comentarios = t.comments?.Where(c => !PfmSeriesEsEtiqueta(c.comment)).ToList().Select(co =>
                                {
                                    // Comments that fail PfmSeriesEsEtiqueta become PfmComentario
                                    // here, and those that pass become PfmEtiqueta below, so each
                                    // comment lands in exactly one list. When t.comments is null,
                                    // the ?. leaves both lists null.
                                    return new PfmComentario
                                    {
                                        Id = co.id,
                                        Comentario = co.comment,
                                        FechaCreacion = co.createdDate,
                                        FechaModificacion = co.modifiedDate
                                    };

                                }).ToList(),
                                Etiquetas = t.comments?.Where(c => PfmSeriesEsEtiqueta(c.comment)).ToList().Select(co =>
                                {
                                    return new PfmEtiqueta
                                    {
                                        Id = co.id,
                                        Etiqueta = co.comment,
                                        FechaCreacion = co.createdDate,
                                        FechaModificacion = co.modifiedDate
                                    };

                                }).ToList(),
                                IdMovimientoPFM = t.bankId

                            };

                            return trans;
                        }).ToList()
                    }).ToList()
                };
            }
            return response;
        }
        /// <summary>
        /// A comment counts as a tag only when it starts with "#" and holds no space: "#viaje" is a
        /// tag, while "#viaje largo" and "viaje" are not.
        /// </summary>
        private bool PfmSeriesEsEtiqueta(string etiqueta)
        {
            if (etiqueta.StartsWith("#") && !etiqueta.Contains(" "))
                return true;
            return false;
        }
        /// <summary>
        /// Both transaction flags come from ObtenerTransacciones. The text of
        /// periodicidad.ToString() becomes TimeResolution, and PfmSeriesSeries accepts only
        /// "Diario", "Semanal", "Mensual" or "Anual" there.
        /// </summary>
        private PfmSeriesReq PfmSeriesParseRequest(SeriesRequest request)
        {
            var periodicidad = ToPeriodicidad(request.Periodicidad);
            var req = new PfmSeriesReq
            {
                Options = new Options
                {
                    IncludeTransactionIds = request.ObtenerTransacciones,
                    IncludeTransactions = request.ObtenerTransacciones,
                    TimeResolution = periodicidad.ToString(),
                    OverTime = request.AgruparPorPeriodos
                },
                TransactionFilter = ToFilter(request.Filtro, periodicidad),
                SeriesSelectors = new List<SeriesSelector>()
            };

            // Each entry in FiltrosSeries becomes one selector filtered with the same periodicidad
            // as the main filter, so an empty FiltrosSeries gives no selectors.
            foreach (Filtro entr in request.FiltrosSeries) {
                req.SeriesSelectors.Add(
                    new SeriesSelector
                    {
                        Filter = ToFilter(entr, periodicidad),
                        
                    }
                );
            }

            return req;

        }

        /// <summary>
        /// Any TimeResolution other than the four handled names yields a completed task holding
        /// null, which PfmSeriesParse maps to an empty SeriesResponse.
        /// </summary>
        private Task<PfmSeriesResp> PfmSeriesSeries(PfmSeriesReq request, bool PfmMostrarCategorias)
        {
            string resolutionTime;
            // The Select lambda captures i and ToList runs the lambda in order, so i counts the
            // selectors already built. With PfmMostrarCategorias true and four selectors, the
            // first two (i = 0 and 1) pass false to ValoresFake and the third and fourth pass
            // true.
            int i = 0;

            TipoPeriodicidad tipoPeriodicidad = TipoPeriodicidad.Mensual;

            switch (request.Options.TimeResolution) {
                case "Diario":
                    tipoPeriodicidad = TipoPeriodicidad.Diaria;
                    resolutionTime = "Day";
                    break;
                case "Semanal":
                    tipoPeriodicidad = TipoPeriodicidad.Semanal;
                    resolutionTime = "Week";
                    break;
                case "Mensual":
                    tipoPeriodicidad = TipoPeriodicidad.Mensual;
                    resolutionTime = "Month";
                    break;
                case "Anual":
                    tipoPeriodicidad = TipoPeriodicidad.Anual;
                    resolutionTime = "Year";
                    break;
                default:
                    return Task.FromResult<PfmSeriesResp>(null);
            }

            var response = new PfmSeriesResp()
            {
                data = request.SeriesSelectors.Select( s => {

                        // When a selector has CategoryIds but no CategoryTypes, this sets
                        // CategoryTypes on that filter to the TipoCategoria of the first
                        // _categoria whose Id text matches a requested id with its hyphens removed
                        // ("ab-12" is compared as "ab12"). If nothing matches, the list holds a
                        // single null.
                        if(s.Filter.CategoryTypes == null)
                            if (s.Filter.CategoryIds != null)
                                s.Filter.CategoryTypes = new List<string> { _categoria.Where(x => s.Filter.CategoryIds.Select(y => y.Replace("-", "")).Contains(x.Id.ToString())).Select(z => z.TipoCategoria).FirstOrDefault() };


                    Data data = new Data();
                    // Every series uses the main filter's PeriodFrom and PeriodTo, so all of them
                    // cover the same dates. Each statistic is a separate random number from 0 up
                    // to 1000.
                    data.values= ValoresFake(s.Filter.CategoryTypes, tipoPeriodicidad, DateTime.Parse(request.TransactionFilter.PeriodFrom), DateTime.Parse(request.TransactionFilter.PeriodTo), PfmMostrarCategorias && i > 1);
                    data.statistics = new Statistics() { average = _random.NextDouble() * 1000, currentMonthTotal = _random.NextDouble() * 1000, total = _random.NextDouble() * 1000 };
                    data.timeResolution = resolutionTime;
                    data.transactionIds= new List<string>();
                    data.transactions = TransactionsFake(s.Filter.CategoryTypes);
                    i += 1;
                    return data;
                    }
                ).ToList()
            }
            ;
            return Task.FromResult(response);
        }

        /// <summary>
        /// isExpense holds only when there is exactly one category type and it equals "Expenses".
        /// nettoAmount is -r for expenses and r otherwise in both modes; the flag only flips
        /// totalNegative. For example, with r = 250 for an expense, totalNegative is -250 without
        /// the flag and 250 with it, while totalPositive is 0.
        /// </summary>
        private List<Value> ValoresFake(List<string> categoryTypes, TipoPeriodicidad periodicidad, DateTime startDate, DateTime endDate, bool PfmMostrarCategorias)
        {
            bool isExpense = categoryTypes !=null && categoryTypes.Count == 1 && categoryTypes.FirstOrDefault() == "Expenses";
            List<Value> response = new List<Value>();
            // A reversed range throws, and equal start and end dates produce exactly one value.
            if (startDate > endDate) {
                throw new Exception("Fecha de inicio mayor que fecha de fin.");
            }
            DateTime fecha = startDate;
            int cant = 1;

            while (fecha <= endDate) {

                var random = _random.NextDouble() * 1000;
                response.Add(new Value { 
                    date= fecha,
                    nettoAmount= PfmMostrarCategorias? isExpense ? random * -1 : random: random * (isExpense ? -1 : 1),
                    totalNegative = isExpense? random * (PfmMostrarCategorias? 1: -1): 0,
                    totalPositive = isExpense ? 0 : random
                });

                // Each step adds cant periods to the original startDate rather than to the
                // previous date, then moves to the start of that period. Only the first value
                // keeps startDate as given: a monthly run starting on day 31 yields that date,
                // then the 1st of each following month until the result passes endDate.
                fecha = GetFirstDayOfPeriod(AddTime(startDate, periodicidad, cant), periodicidad);
                cant++;

            }

            return response;

        }

        /// <summary>
        /// Weekly dates move back to the Sunday on or before them and keep their time of day; for
        /// example, a Wednesday (3) moves back 3 days. The other cases rebuild the date from its
        /// year, month and day, so their time is dropped.
        /// </summary>
        private DateTime GetFirstDayOfPeriod(DateTime fecha, TipoPeriodicidad periodicidad) {
            switch (periodicidad) {
                case TipoPeriodicidad.Anual:
                    return new DateTime(fecha.Year, 1, 1);
                case TipoPeriodicidad.Mensual:
                    return new DateTime(fecha.Year, fecha.Month, 1);
                case TipoPeriodicidad.Semanal:
                    int diferencia = DayOfWeekNumber(DayOfWeek.Sunday) - DayOfWeekNumber(fecha.DayOfWeek);
                    return fecha.AddDays(diferencia);
                case TipoPeriodicidad.Diaria:
                    return new DateTime(fecha.Year, fecha.Month, fecha.Day);
                default:
                    return new DateTime(fecha.Year, fecha.Month, fecha.Day);
            }
        }

        /// <summary>
        /// The enum cast gives Sunday 0 up to Saturday 6, which the weekly case in
        /// GetFirstDayOfPeriod depends on.
        /// </summary>
        private int DayOfWeekNumber(DayOfWeek dayOfWeek)
        {
            return (int)dayOfWeek;
        }

        /// <summary>
        /// A periodicidad not listed here returns the date unchanged.
        /// </summary>
        private DateTime AddTime(DateTime fecha, TipoPeriodicidad periodicidad, int cantidad)
        {
            switch (periodicidad)
            {
                case TipoPeriodicidad.Diaria:
                    return fecha.AddDays(cantidad);
                case TipoPeriodicidad.Semanal:
                    return fecha.AddDays(7 * cantidad);
                case TipoPeriodicidad.Mensual:
                    return fecha.AddMonths(cantidad);
                case TipoPeriodicidad.Anual:
                    return fecha.AddYears(cantidad);
                default:
                    return fecha;
            }
        }
        
    }
}
