/*
 * Supplies canned personal-finance data for a demo service that needs no backend. A static
 * constructor builds one fixed list of movements dated relative to the first day of the current
 * month. The feed endpoint returns that list as it stands, and the comment-deletion endpoint
 * returns a copy of one of its entries. Two private helpers turn a date-range filter into the
 * request shape with its dates clamped, and make a random batch of transactions whose sign depends
 * on whether expenses alone were asked for. Every public method awaits PreExecute before building
 * its reply.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services.Jaltatix.Pfm.Demo;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using Newtonsoft.Json;
using Refit;
using TipoPeriodicidad = TorteZa.Core.Models.TipoPeriodicidad;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class PfmServiceDemo : BaseServiceDemo, IPfmService
    {
        /// <summary>
        /// Builds between 3 and 23 random transactions. Each one comes from the same JSON template,
        /// with its amount, date and both texts replaced by random values drawn from the shared
        /// _random field.
        /// </summary>
        private List<Transaction> TransactionsFake(List<String> categoryTypes)
        {
            // Expense mode holds only when the list has exactly one entry and that entry is
            // "Expenses". A null list, an empty list, or a list holding "Expenses" plus any other
            // type all give positive amounts.
            var esGasto = categoryTypes != null && categoryTypes.Count == 1 && categoryTypes.FirstOrDefault() == "Expenses";
            // NextDouble lies in [0,1), so the rounded term runs from 0 to 20 and the count from 3
            // to 23. For example, 0.51 gives 10.2, which rounds to 10, so 13 transactions are
            // built.
            var nTrans = 3 + (int)Math.Round(_random.NextDouble() * 20.0);
            // Starts empty and receives exactly nTrans items, so the caller never gets an empty
            // list.
            var lsResult = new List<Transaction>();

            // Each pass deserializes the template again, so every transaction is a separate object
            // and setting fields on one leaves the others unchanged.
            for (var i = 0; i < nTrans; i++)
            {
                // The template is parsed once per pass. Only amount, date, text and originalText
                // are overwritten afterwards; every other field keeps the template value, so all
                // generated items share the same id and account data.
                var objTrans = JsonConvert.DeserializeObject<Transaction>(
                    "{\"id\": 15648,"
                    + "\"accountIdentifier\": \"4918460094295002\","
                    + "\"realmIdentifier\":\"Talvotix\","
                    + "\"accountTypeId\": 4,"
                    + "\"name\":\"491846XXXXXX5002\","
                    + "\"balance\": 0.0000,"
                    + "\"limit\": 0.0000,"
                    + "\"accountClass\": null,"
                    + "\"organizationName\": null,"
                    + "\"organizationIdentifier\": \"talvotix\","
                    + "\"realmCredentialsId\": 4818,"
                    + "\"accountAuthorizationType\":\"External\","
                    + "\"orderId\": 0,"
                    + "\"isImportAccount\": false,"
                    + "\"lastUpdate\": null,"
                    + "\"personId\": 20004818,"
                    + "\"userEmail\":\"demo.user@pfm.example\","
                    + "\"createDate\":\"2017-06-08T10:06:50.8401688\","
                    + "\"accountCategory\":\"Credit\","
                    + "\"emergencyFundBalanceLimit\": null,"
                    + "\"inactive\": false,"
                    + "\"attachedToUserDate\": null,"
                    + "\"isHidden\": false,"
                    + "\"isDisabled\": false,"
                    + "\"metadata\": [],"
                    + "\"currencyCode\":\"EUR\","
                    + "\"accountRoleExternal\": null,"
                    + "\"accountStatusExternal\": null,"
                    + "\"balanceInUserCurrency\": 0.0,"
                    + "\"limitInUserCurrency\": 0.0,"
                    + "\"detectedcategories\": [] }"
                );

                // The magnitude lies in [0,100). Expense mode flips the sign: a draw of 0.25 gives
                // 25 normally and -25 for expenses.
                objTrans.amount = _random.NextDouble() * 100 * (esGasto ? -1 : 1);
                // The offset rounds a value in [0,4) and so runs from 0 to 4 days back from today.
                // A draw of 0.6 gives 2.4, which rounds to 2, so the date is two days ago with its
                // time at midnight.
                objTrans.date = DateTime.Today.AddDays(-Math.Round(_random.NextDouble() * 4));

                // Enumerable.Repeat yields the same 36-character alphabet 12 times, and each copy
                // contributes one randomly indexed character. The result is a 12-character
                // upper-case alphanumeric string.
                objTrans.text = new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 12)
                      .Select(s => s[_random.Next(s.Length)]).ToArray());

                // Drawn separately from text, so the two strings almost always differ.
                objTrans.originalText = new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 12)
                      .Select(s => s[_random.Next(s.Length)]).ToArray());

                // Added in generation order. Dates are random, so the list is not sorted by date.
                lsResult.Add(objTrans);
            }

            // The caller receives a new list on every call, and it holds new items each time.
            return lsResult;
        }

        /// <summary>
        /// Turns a Filtro into the Filter request shape. Before mapping, it may move the caller's
        /// own dates, because it writes back into the filtro object it was given.
        /// </summary>
        private Filter ToFilter(Filtro filtro, TipoPeriodicidad periodicidad)
        {
            // This fixed lower bound is the earliest FromDate accepted for any periodicity other
            // than annual.
            var minDate = new DateTime(2016, 1, 1);

            // Annual requests skip the clamp and keep any early FromDate. Every other periodicity
            // is raised to the minimum when it starts earlier.
            if (filtro.FromDate < minDate && periodicidad != TipoPeriodicidad.Anual)
            {
                // This overwrites the caller's filtro, so a later read of filtro.FromDate sees the
                // clamped value.
                filtro.FromDate = minDate;
                // After the raise, the range could end before it starts. That happens when the
                // whole range lies before the minimum.
                if (filtro.ToDate < filtro.FromDate)
                {
                    // The range then collapses to a single day at the minimum date. A ToDate that
                    // already lies after the minimum is left alone.
                    filtro.ToDate = filtro.FromDate;
                }
            }

            // Dates are sent as date-only strings in year-month-day order and the time of day is
            // dropped. The four id and type lists are passed through by reference, unchanged.
            var result = new Filter
            {
                PeriodFrom = filtro.FromDate.ToString("yyyy-MM-dd"),
                PeriodTo = filtro.ToDate.ToString("yyyy-MM-dd"),
                CategoryIds = filtro.IdsCategorias,
                CategoryTypes = filtro.TiposCategorias,
                AccountIds = filtro.IdProductoPFM,
                merchantIds = filtro.IdsComercios,

            };

            // No null check is made on filtro, so a null argument fails at the first access to
            // FromDate.
            return result;
        }

        /// <summary>
        /// Ignores the request body and returns every fixture movement, whatever account or date
        /// range was asked for.
        /// </summary>
        public async Task<FeedHomeMovimientosResponse> GetMovimientosFeedHome([Body] FeedHomeMovimientosRequest request)
        {
            // Awaited first, so any failure it raises happens before a response is built.
            await PreExecute();

            // The response holds the static list itself rather than a copy. Any change a caller
            // makes to Movimientos also shows in every later response for the rest of the process.
            return await Task.FromResult(new FeedHomeMovimientosResponse()
            {
                Movimientos = lsTransacciones
            });
        }

        /// <summary>
        /// Runs once, before the first use of the type. The fixture dates are therefore fixed at
        /// that moment and do not move forward, even if the process outlives the month.
        /// </summary>
        static PfmServiceDemo()
        {
            // Anchors every fixture date to midnight on the first day of the month in which the
            // type was first used.
            nowTransaction = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The anchor is built from year, month and day only, so it already has no time part,
            // and this keeps it at midnight.
            nowTransaction = nowTransaction.Date;

            // Shared by every instance and every call. Ids are unique across the list, and the
            // dates run from the anchor back to five days before it. Any negative offset lands in
            // the previous month: one day back is that month's last day.
            lsTransacciones = new List<PfmTransaccion>()
            {

                new PfmTransaccion(){
                    // In each entry, IdCategoria matches the first detected category, which also
                    // has the highest score.
                    Id =167831,
                    IdCategoria = 83,
                    Cantidad = 4.45,
                    CantidadOriginal = 4.45,
                    CategoriaNoConfirmada = false,
                    CategoriasDetectadas = new List<PfmCategoriaDetectada>
                    {
                        new PfmCategoriaDetectada
                        {
                            // The detected scores in each entry add up to 1: here 0.7 + 0.2 + 0.1.
                            Id = 83,
                            Score = 0.7,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 290,
                            Score = 0.2,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 79,
                            Score = 0.1,
                        }
                    },
                    Descripcion = "Demo movimiento Categoria alimentacion",
                    Concepto = "Demo movimiento",
                    NumCuenta = "11111111111111111111",
                    Fecha = nowTransaction.Date,
                    IdMovimientoPFM = "4671990197750070201703074556",
                    Etiquetas = new List<PfmEtiqueta>(),
                    Comentarios = new List<PfmComentario>(),
                },

                new PfmTransaccion(){
                    Id = 160618,
                    IdCategoria = 212,
                    Cantidad = -4.4,
                    CantidadOriginal = -4.4,
                    NumCuenta = "11111111111111111111",
                    CategoriaNoConfirmada = false,
                    CategoriasDetectadas = new List<PfmCategoriaDetectada>
                    {
                        new PfmCategoriaDetectada
                        {
                            // The two scores, 0.9804 and 0.0196, add up to 1.
                            Id = 212,
                            Score = 0.9804,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 268,
                            Score = 0.0196,
                        }
                    },
                    Comentarios = new List<PfmComentario>(),
                    Etiquetas = new List<PfmEtiqueta>(),
                    Descripcion = "A",
                    Concepto = "A",
                    Fecha = nowTransaction.Date.AddDays(-1),
                    IdMovimientoPFM = "4921630592979514201703134404",
                    Geolocalizacion = null
                },


                new PfmTransaccion(){
                    Id = 130721,
                    IdCategoria = 268,
                    Cantidad = -6.3,
                    CantidadOriginal = -6.3,
                    NumCuenta = "22222222222222222222",
                    CategoriaNoConfirmada = true,
                    CategoriasDetectadas = new List<PfmCategoriaDetectada>
                    {
                        new PfmCategoriaDetectada
                        {
                            // A single detection with score 1. This entry and the one with Id
                            // 130739 are the only two with CategoriaNoConfirmada set to true.
                            Id = 268,
                            Score = 1,
                        }
                    },
                    Comentarios = new List<PfmComentario>(),
                    Etiquetas = new List<PfmEtiqueta>(),
                    Descripcion ="Demo movimiento",
                    Concepto ="Demo movimiento",
                    Fecha = nowTransaction.Date.AddDays(-2),
                    IdMovimientoPFM = "4921630592979514201703305328",
                    Geolocalizacion = null
                },

                new PfmTransaccion(){
                    Id = 130727,
                    IdCategoria = 27,
                    Cantidad = 5.4,
                    CantidadOriginal = 5.4,
                    NumCuenta = "33333333333333333333",
                    CategoriaNoConfirmada = false,
                    CategoriasDetectadas = new List<PfmCategoriaDetectada>
                    {
                        new PfmCategoriaDetectada
                        {
                            // The five scores add up to 1: 0.7411 + 0.2054 + 0.0357 + 0.0089 +
                            // 0.0089. The same set is repeated on the other entries in category
                            // 27.
                            Id = 27,
                            Score = 0.7411,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 811,
                            Score = 0.2054,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 124,
                            Score = 0.0357,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 845,
                            Score = 0.0089,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 38,
                            Score = 0.0089,
                        }
                    },
                    Comentarios = new List<PfmComentario>(),
                    Etiquetas = new List<PfmEtiqueta>(),
                    Descripcion = "OPERACION PRESTAMO-CREDITO-AVAL",
                    Concepto = "OPERACION PRESTAMO-CREDITO-AVAL",
                    Fecha = nowTransaction.Date.AddDays(-2),
                    IdMovimientoPFM = "4921630592979514201703305329",
                    Geolocalizacion = null
                },

                new PfmTransaccion(){
                    Id = 130724,
                    IdCategoria = 27,
                    Cantidad = -162.6,
                    CantidadOriginal = -162.6,
                    NumCuenta = "33333333333333333333",
                    CategoriaNoConfirmada = false,
                    CategoriasDetectadas = new List<PfmCategoriaDetectada>
                    {
                        new PfmCategoriaDetectada
                        {
                            // Has the same category scores as entry 130727 but a different amount,
                            // date and IdMovimientoPFM.
                            Id = 27,
                            Score = 0.7411,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 811,
                            Score = 0.2054,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 124,
                            Score = 0.0357,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 845,
                            Score = 0.0089,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 38,
                            Score = 0.0089,
                        }
                    },
                    Comentarios = new List<PfmComentario>(),
                    Etiquetas = new List<PfmEtiqueta>(),
                    Descripcion = "OPERACION PRESTAMO-CREDITO-AVAL",
                    Concepto = "OPERACION PRESTAMO-CREDITO-AVAL",
                    Fecha = nowTransaction.Date.AddDays(-1),
                    IdMovimientoPFM = "6821903300095201710161949195",
                    Geolocalizacion = null
                },

                new PfmTransaccion(){
                    Id = 130726,
                    IdCategoria = 212,
                    Cantidad = 300,
                    CantidadOriginal = 300,
                    CategoriaNoConfirmada = false,
                    Geolocalizacion = null,
                    NumCuenta = "33333333333333333333",
                    CategoriasDetectadas = new List<PfmCategoriaDetectada>
                    {
                        new PfmCategoriaDetectada
                        {
                            // Matches the detections of entry 160618. Here the amount is a
                            // positive 300 on account 33333333333333333333.
                            Id = 212,
                            Score = 0.9804
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 268,
                            Score = 0.0196
                        }
                    },
                    Comentarios = new List<PfmComentario>(),
                    Etiquetas = new List<PfmEtiqueta>(),
                    Descripcion = "PRESTAMOS OCTUBRE",
                    Concepto = "PRESTAMOS OCTUBRE",
                    Fecha = nowTransaction.Date.AddDays(-2),
                    IdMovimientoPFM = "6821903300095201710161707700"
                },

                new PfmTransaccion(){
                    Id = 130714,
                    IdCategoria = 27,
                    Cantidad = -325.13,
                    CantidadOriginal = -325.13,
                    CategoriaNoConfirmada = false,
                    Geolocalizacion = null,
                    NumCuenta = "33333333333333333333",
                    CategoriasDetectadas = new List<PfmCategoriaDetectada>
                    {
                        new PfmCategoriaDetectada
                        {
                            // With Fecha set three days before the anchor, this entry and the next
                            // two fall furthest back in the list.
                            Id = 27,
                            Score = 0.7411,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 811,
                            Score = 0.2054,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 124,
                            Score = 0.0357,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 845,
                            Score = 0.0089,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 38,
                            Score = 0.0089,
                        }
                    },
                    Comentarios = new List<PfmComentario>(),
                    Etiquetas = new List<PfmEtiqueta>(),
                    Descripcion = "OPERACION PRESTAMO-CREDITO-AVAL",
                    Concepto = "OPERACION PRESTAMO-CREDITO-AVAL",
                    Fecha = nowTransaction.Date.AddDays(-3),
                    IdMovimientoPFM = "6821903300095201710161411713",
                },

                new PfmTransaccion(){
                    Id = 130739,
                    IdCategoria = 268,
                    Cantidad = 300,
                    CantidadOriginal = 300,
                    NumCuenta = "11111111111111111111",
                    CategoriaNoConfirmada = true,
                    Geolocalizacion = null,
                    CategoriasDetectadas = new List<PfmCategoriaDetectada>
                    {
                        new PfmCategoriaDetectada
                        {
                            // EliminarComentarioTransaccion returns an entry built with the same
                            // values as this one.
                            Id = 268,
                            Score = 1
                        }
                    },
                    Comentarios = new List<PfmComentario>(),
                    Etiquetas = new List<PfmEtiqueta>(),
                    Descripcion = "Laura Pérez Martín",
                    Concepto = "Laura Pérez Martín",
                    Fecha = nowTransaction.Date.AddDays(-4),
                    IdMovimientoPFM = "682190330009520171004598085",
                },

                new PfmTransaccion(){
                    Id = 130708,
                    IdCategoria = 27,
                    Cantidad = -109.25,
                    CantidadOriginal = -109.25,
                    NumCuenta = "11111111111111111111",
                    CategoriaNoConfirmada = false,
                    Geolocalizacion = null,
                    CategoriasDetectadas = new List<PfmCategoriaDetectada>
                    {
                        new PfmCategoriaDetectada
                        {
                            // Is the oldest fixture, five days before the anchor.
                            Id = 27,
                            Score = 0.7411,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 811,
                            Score = 0.2054,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 124,
                            Score = 0.0357,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 845,
                            Score = 0.0089,
                        },
                        new PfmCategoriaDetectada
                        {
                            Id = 38,
                            Score = 0.0089,
                        }
                    },
                    Comentarios = new List<PfmComentario>(),
                    Etiquetas = new List<PfmEtiqueta>(),
                    Descripcion = "OPERACION PRESTAMO-CREDITO-AVAL",
                    Concepto = "OPERACION PRESTAMO-CREDITO-AVAL",
                    Fecha = nowTransaction.Date.AddDays(-5),
                    IdMovimientoPFM = "682190330009520170929650003",
                },
            };

            // Starts as an empty list with no tags, shared across all instances.
            lsEtiquetas = new List<PfmEtiqueta>();
        }

        /// <summary>
        /// Ignores which comment the request names and always returns a newly built transaction.
        /// Its values match the fixture with Id 130739, and its comment list is empty.
        /// </summary>
        public async Task<TransaccionComentarioEliminarResponse>   EliminarComentarioTransaccion(TransaccionComentarioEliminarRequest request)
        {
            // Awaited before the response is built, in the same order as the other endpoints.
            await PreExecute();
            // The returned object is newly built here, not taken from lsTransacciones. The shared
            // list keeps its own instance, and that instance's comments are left as they were.
            return await Task.FromResult(
            new TransaccionComentarioEliminarResponse()
            {
                Transaccion = new PfmTransaccion()
                    {
                        Id = 130739,
                        IdCategoria = 268,
                        Cantidad = 300,
                        CantidadOriginal = 300,
                        NumCuenta = "11111111111111111111",
                        CategoriaNoConfirmada = true,
                        Geolocalizacion = null,
                        CategoriasDetectadas = new List<PfmCategoriaDetectada>
                    {
                        new PfmCategoriaDetectada
                        {
                            // Uses the same single score-1 detection as the fixture, so the
                            // returned object matches the listed entry in every field.
                            Id = 268,
                            Score = 1
                        }
                    },
                        Comentarios = new List<PfmComentario>(),
                        Etiquetas = new List<PfmEtiqueta>(),
                        Descripcion = "Laura Pérez Martín",
                        Concepto = "Laura Pérez Martín",
                        Fecha = nowTransaction.Date.AddDays(-4),
                        IdMovimientoPFM = "682190330009520171004598085",
                    }
            });
        }
    }
}
