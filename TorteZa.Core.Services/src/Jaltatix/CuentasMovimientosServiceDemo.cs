/*
 * Answers ICuentasMovimientosService calls from fixed in-memory data and canned documents. The
 * constructor builds eight movements dated one to five days before the day the instance is
 * created. GetCuentaMovimientos narrows that list by type, amount range, operation-date range,
 * description text and concept code, each step applied to the previous result, so all given
 * filters must hold together. Only one hard-coded account number receives the filtered movements
 * and any other account gets an empty list. The three document methods return the same decoded
 * file or a fixed pair of document descriptors, whatever the inputs, and every public method
 * awaits PreExecute from the base class just before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using Refit;
using TipoConcepto = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TipoConcepto;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Each instance holds its own movement list, so a new instance dates the movements from its
    /// own creation day.
    /// </summary>
    public class CuentasMovimientosServiceDemo : BaseServiceDemo, ICuentasMovimientosService
    {
        /// <summary>
        /// Written only by the constructor. GetCuentaMovimientos reads it but never adds to or
        /// removes from it, because the type branches append into a separate list and every later
        /// filter step builds a new list with ToList.
        /// </summary>
        private List<Movimiento> lsMovimiento;


        /// <summary>
        /// Builds the reply in two stages. First a MovimientosResult holds fixed display settings
        /// and the filtered movements, then a PMGetCuentaMovimientosResponse copies those settings
        /// and maps each movement into the contract type.
        /// </summary>
        public async Task<PMGetCuentaMovimientosResponse> GetCuentaMovimientos([AliasAs("idCuenta")] string idCuenta,[Body] PMGetCuentaMovimientosRequest request)

        {
            // These settings are identical on every call; of them, Divisa, Moneda and MostrarSaldo
            // are copied into the returned response at the end.
            var response = new MovimientosResult
            {
                Paginacion = false,
                NumeroMovimientos = 20,
                Divisa = false,
                MostrarSaldo = true,
                SaldoInicial = 134.38,
                Moneda = "€"
            };

            var movFiltrado = new List<Movimiento>();

            if (!TieneFiltros(request))
            {
                movFiltrado = lsMovimiento.OrderByDescending(r => r.FechaValor).ToList();
            }

            // A set Tipo chooses the base set by the sign of Importe, and with no Tipo the base
            // set is every movement. Example: Abono keeps the four positive amounts (120.00 and
            // three of 300.00), ADEUDO keeps the four negative ones, and an amount of exactly zero
            // would match neither.
            if (request.Tipo != null)
            {
                if (request.Tipo == PMTipoMovimientoCuenta.Abono)
                {
	                movFiltrado.AddRange(lsMovimiento.Where(x => x.Importe > 0).ToList());
                }

                if (request.Tipo == PMTipoMovimientoCuenta.ADEUDO)
                {
                    movFiltrado.AddRange(lsMovimiento.Where(x => x.Importe < 0).ToList());
                }

                if (request.Tipo == PMTipoMovimientoCuenta.TODOS)
                {
                    movFiltrado = lsMovimiento;
                }

                
            }
            else
            {
                movFiltrado = lsMovimiento;
            }
            

            // Both bounds are inclusive and each is optional; a single bound limits one side only.
            // Example: ImporteMinimo 0 with ImporteMaximo 200 leaves only the 120.00 transfer.
            // Adding Tipo ADEUDO would leave nothing, because the base set would then hold only
            // negative amounts.
            if (request.ImporteMinimo != null && request.ImporteMaximo != null)
            {
                movFiltrado = movFiltrado.Where(x => 
                       x.Importe >= request.ImporteMinimo && x.Importe <= request.ImporteMaximo).ToList();
            }
            else if (request.ImporteMinimo != null)
            {
                movFiltrado = movFiltrado.Where(x =>
                        x.Importe >= request.ImporteMinimo).ToList();
            }
            else if (request.ImporteMaximo != null)
            {
                movFiltrado = movFiltrado.Where(x =>
                        x.Importe <= request.ImporteMaximo).ToList();
            }

            // Filters on FechaOperacion, not FechaValor, with inclusive bounds. The stored dates
            // are midnights, so the time of day in the request bounds matters. Example:
            // FechaInicio at midnight two days ago and FechaFin at midnight yesterday keep the
            // five movements dated one and two days back.
            if (request.FechaInicio != null && request.FechaFin != null)
            {
                movFiltrado = movFiltrado.Where(x => 
                        x.FechaOperacion >= request.FechaInicio
                                         && x.FechaOperacion <= request.FechaFin).ToList();
            }
            else if (request.FechaInicio != null)
            {
                movFiltrado = movFiltrado.Where(x =>
                    x.FechaOperacion >= request.FechaInicio).ToList();
            }
            else if(request.FechaFin != null)
            {
                movFiltrado = movFiltrado.Where(x =>
                    x.FechaOperacion <= request.FechaFin).ToList();
            }

            // Whitespace-only text counts as no filter, the same rule TieneFiltros uses. The test
            // is an ordinal, case-sensitive substring match on ConceptoMovimiento, so
            // "Transferencia" finds four movements and "transferencia" finds none.
            if (!string.IsNullOrWhiteSpace(request.Descripcion))
            {
                movFiltrado = movFiltrado.Where(x =>
                                x.ConceptoMovimiento.Contains(request.Descripcion)).ToList();
            }

            // Both sides are cast to int, so the match is on the numeric code. A value of 11 keeps
            // the four movements whose ConceptoMovimiento is "Operacion prestamo-credito-aval".
            if (request.CodigoConcepto != null)
            {
                movFiltrado = movFiltrado.Where(x =>
                                (int)x.CodigoConcepto == (int)request.CodigoConcepto.Value).ToList();
            }

            // Filtering runs for every request, but only this exact account number, compared
            // ordinally, receives the result. Any other request.Cuenta gets an empty movement
            // list.
            response.Movimientos = request.Cuenta.Equals("11111111110111111111") ? movFiltrado : new List<Movimiento>() ;

            // Runs after the data is ready and before the reply is built; if it throws, the
            // exception propagates and no response is returned.
            await PreExecute();

            // Each stored movement is mapped field by field into a PMMovimientoCuenta.
            // Task.FromResult is already complete, so awaiting it simply yields the response.
            return await Task.FromResult(new PMGetCuentaMovimientosResponse
                   {
                       Divisa = response.Divisa,
                       Moneda = response.Moneda,
                       MostrarSaldo = response.MostrarSaldo,
                       Movimientos = response.Movimientos.Select(m => new PMMovimientoCuenta
                       {

                           TieneDocumento = m.TieneDocumento,
                           ConceptoMovimiento = m.ConceptoMovimiento,
                           CodigoConcepto = m.CodigoConcepto,
                           Concepto = m.Concepto,
                           FechaOperacion = m.FechaOperacion,
                           FechaValor = m.FechaValor,
                           NumeroDocumento = m.NumeroDocumento,
                           Importe = m.Importe,
                           Saldo = m.Saldo,
                           Moneda = m.Moneda,
                           Registros = m.Registros,
                           Aplazable = m.Aplazable,
                           IdMovimientoPFM = m.IdMovimientoPFM,
                           TextoLinea1 = m.TextoLinea1,
                           TextoLinea2 = m.TextoLinea2

                       })
                   });
        }

        /// <summary>
        /// Returns the same document, decoded from the base64 constant, on every call whatever the
        /// request holds. The name is the local current date as year-month-day with a trailing
        /// hyphen, followed by a fixed file name.
        /// </summary>
        public async Task<ObtenerDocumentoListaMovimientosResponse> ObtenerDocumentoListaMovimientos([Body] ObtenerDocumentoListaMovimientosRequest request)
        {
            var response = new ObtenerDocumentoListaMovimientosResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = DateTime.Now.ToString("yyyy-MM-dd-") + "Documento movimientos de cuenta.pdf"
            };

            await PreExecute();

            return response;
        }

        /// <summary>
        /// Returns the same decoded document under a fixed name, marked not rejected with an empty
        /// message, for any account number and request.
        /// </summary>
        public async Task<ObtenerDocumentoMovimientoResponse> ObtenerDocumentoMovimiento([AliasAs("numeroCuenta")] string numeroCuenta,
                                                                                          [Body] ObtenerDocumentoMovimientoRequest request)
        {
            var response = new ObtenerDocumentoMovimientoResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento="DEMO_DuplicadoMovimiento",
                Rejected=false,
                RejectedMessage= string.Empty
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns two fixed document descriptors for any account, date and amount, each reporting
        /// one page.
        /// </summary>
        public async Task<ObtenerDocumentosMovimientoResponse> ObtenerDocumentosMovimiento([AliasAs("idCuenta")] string idCuenta, 
                                                                                            [AliasAs("fecha")] DateTime fecha,
                                                                                            [AliasAs("importe")] decimal importe)
        {
            var response = new ObtenerDocumentosMovimientoResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                InfoDocumentos = new List<InfoDocumento> 
                                { 
                                  new InfoDocumento
                                    {
                                        // Uses DateTime.Now, so this date keeps the time of day of
                                        // the call, unlike the movement dates, which are
                                        // midnights.
                                        Fecha = DateTime.Now.AddDays(-21),
                                        CodigoReferencia = "4F+g+/dj0DmqSCh+c1CxqPxm1a/dxJI7nMrbRMIJwCQoBSC39yq+cUdEleLRkI9L",
                                        Descripcion = "Demo descripcion documento 1",
                                        TotalPag = 1
                                    },
                                    new InfoDocumento
                                    {
                                        Fecha = DateTime.Now.AddDays(-21),
                                        CodigoReferencia = "5ño5idj0DmqSCh+c1CxqPxm1a/dxJI7nMrbRMIJwCQoBSC39yq+cUdEleLR4f2fer",
                                        Descripcion = "Demo descripcion documento 2",
                                        TotalPag = 1
                                    }
                                }
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Reports whether any filter is set. The two dates, two amounts, concept code and Tipo
        /// count when they hold a value, and Descripcion counts only when it has non-whitespace
        /// text; Cuenta is not treated as a filter. Each check returns on its own, so their order
        /// does not change the result.
        /// </summary>
        private bool TieneFiltros(PMGetCuentaMovimientosRequest request)
        {
	        if (request.FechaFin.HasValue)
	        {
		        return true;
	        }
	        if (request.FechaInicio.HasValue)
	        {
		        return true;
	        }
	        if (request.ImporteMaximo.HasValue)
	        {
		        return true;
	        }
	        if (request.ImporteMinimo.HasValue)
	        {
		        return true;
	        }
	        if (request.CodigoConcepto.HasValue)
	        {
		        return true;
	        }
	        if (request.Tipo.HasValue)
	        {
		        return true;
	        }
	        if (!string.IsNullOrWhiteSpace(request.Descripcion))
					return true;
	        return false;
        }




        /// <summary>
        /// Builds eight movements with dates counted back from midnight of the construction day,
        /// one to five days, so the data moves with the calendar but stays fixed for the life of
        /// the instance. Each movement carries its code twice: CodigoConcepto as an enum cast from
        /// a number, and Concepto as the same number in a three-digit string, for example 13 and
        /// "013".
        /// </summary>
        public CuentasMovimientosServiceDemo()
        {
            lsMovimiento = new List<Movimiento>
            {
                new Movimiento
                {
                     TieneDocumento = true,
                        ConceptoMovimiento =  "Transferencia interna",
                         CodigoConcepto = (TipoConcepto)13,
                        Concepto = "013",
                        FechaOperacion = DateTime.Now.Date.AddDays(-1),
                        FechaValor = DateTime.Now.Date.AddDays(-1),
                        NumeroDocumento = "1903300146",
                        Importe = 120.00,
                        Saldo = 448.15,
                        Moneda = "€",
                        Registros = new List<string>
                         {
                             "Julio Sanz Molina"
                         },
                        Aplazable = false,
                        IdMovimientoPFM = "68219033000952017112960",
                        TextoLinea1 = "",
                        TextoLinea2 = ""
                },
                new Movimiento
                {
                     TieneDocumento= true,
                        ConceptoMovimiento= "Transferencia otra entidad",
                        CodigoConcepto = (TipoConcepto)14,
                        Concepto = "014",
                        FechaOperacion = DateTime.Now.Date.AddDays(-1),
                        FechaValor = DateTime.Now.Date.AddDays(-1),
                        NumeroDocumento = "3066550687",
                        Importe = 300.00,
                        Saldo = 328.15,
                        Moneda = "€",
                        Registros = new List<string>
                         {
                             "Marta Lozano Ferrer"
                         },
                        Aplazable = false,
                        IdMovimientoPFM = "682190330009520171103541206",
                        TextoLinea1 = "",
                        TextoLinea2 = ""
                },
                new Movimiento
                {
                    TieneDocumento= false,
                        ConceptoMovimiento= "Operacion prestamo-credito-aval",
                        CodigoConcepto = (TipoConcepto)11,
                        Concepto = "011",
                        FechaOperacion = DateTime.Now.Date.AddDays(-2),
                        FechaValor = DateTime.Now.Date.AddDays(-2),
                        NumeroDocumento = "2110400005",
                        Importe = -109.25,
                        Saldo = 28.15,
                        Moneda = "€",
                        Registros = new List<string>
                         {
                             "Prestamo-Credito"
                         },
                        Aplazable = false,
                        IdMovimientoPFM = "682190330009520171031857584",
                        TextoLinea1 = "",
                        TextoLinea2 = ""
                },
                new Movimiento
                {
                      TieneDocumento= false,
                        ConceptoMovimiento= "Operacion prestamo-credito-aval",
                        CodigoConcepto = (TipoConcepto)11,
                        Concepto = "011",
                        FechaOperacion = DateTime.Now.Date.AddDays(-2),
                        FechaValor = DateTime.Now.Date.AddDays(-2),
                        NumeroDocumento = "8010400284",
                        Importe = -162.60,
                        Saldo = 137.40,
                        Moneda = "€",
                        Registros = new List<string>
                         {
                             "Prestamo-Credito"
                         },
                        Aplazable = false,
                        IdMovimientoPFM = "6821903300095201710161949195",
                        TextoLinea1 = "",
                        TextoLinea2 = ""
                },
                new Movimiento
                {
                    TieneDocumento= true,
                        ConceptoMovimiento= "Transferencia interna",
                        CodigoConcepto = (TipoConcepto)13,
                        Concepto = "013",
                        FechaOperacion = DateTime.Now.Date.AddDays(-2),
                        FechaValor = DateTime.Now.Date.AddDays(-2),
                        NumeroDocumento = "1903301599",
                        Importe = 300.00,
                        Saldo = 300.00,
                        Moneda = "€",
                        Registros = new List<string>
                         {
                             "Prestamos Octubre"
                         },
                        Aplazable = false,
                        IdMovimientoPFM = "6821903300095201710161707700",
                        TextoLinea1 = "",
                        TextoLinea2 = ""
                },
                new Movimiento
                {
                      TieneDocumento= false,
                        ConceptoMovimiento= "Operacion prestamo-credito-aval",
                        CodigoConcepto = (TipoConcepto)11,
                        Concepto = "011",
                        FechaOperacion = DateTime.Now.Date.AddDays(-3),
                        FechaValor = DateTime.Now.Date.AddDays(-3),
                        NumeroDocumento = "8010400284",
                        Importe = -325.13,
                        Saldo = 0.0,
                        Moneda = "€",
                        Registros = new List<string>
                         {
                             "Prestamo-Credito"
                         },
                        Aplazable = false,
                        IdMovimientoPFM = "6821903300095201710161411713",
                        TextoLinea1 = "",
                        TextoLinea2 = ""
                },
                new Movimiento
                {
                    TieneDocumento= true,
                        ConceptoMovimiento= "Transferencia otra entidad",
                        CodigoConcepto = (TipoConcepto)14,
                        Concepto = "014",
                        FechaOperacion = DateTime.Now.Date.AddDays(-4),
                        FechaValor = DateTime.Now.Date.AddDays(-4),
                        NumeroDocumento = "2765263290",
                        Importe = 300.00,
                        Saldo = 325.13,
                        Moneda = "€",
                        Registros = new List<string>
                         {
                             "Marta Lozano Ferrer"
                         },
                        Aplazable = false,
                        IdMovimientoPFM = "682190330009520171004598085",
                        TextoLinea1 = "",
                        TextoLinea2 = ""
                },
                new Movimiento
                {
                      TieneDocumento= false,
                        ConceptoMovimiento= "Operacion prestamo-credito-aval",
                        CodigoConcepto = (TipoConcepto)11,
                        Concepto = "011",
                        FechaOperacion = DateTime.Now.Date.AddDays(-5),
                        FechaValor = DateTime.Now.Date.AddDays(-5),
                        NumeroDocumento = "2110400005",
                        Importe = -109.25,
                        Saldo = 25.13,
                        Moneda = "€",
                        Registros = new List<string>
                         {
                             "Prestamo-Credito"
                         },
                        Aplazable = false,
                        IdMovimientoPFM = "682190330009520170929650003",
                        TextoLinea1 = "",
                        TextoLinea2 = ""
                }
            };
            
        }



    }
}
