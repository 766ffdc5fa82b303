/*
 * Serves card and account movement statements from lists held in memory, implementing
 * IBeltelinMovimientosService on top of BaseServiceDemo, and makes no outside calls. Card
 * statements sit in a static list built once for the type and are looked up by masked card number.
 * Account movements are built per instance by the constructor and are returned for one account
 * number only. Both methods build their reply first, then await PreExecute from the base class,
 * then return the reply. This class never changes either list after building it, so results depend
 * only on the request and on the day each list was built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;
using Newtonsoft.Json;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using ModernHttpClient;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Exposes the same two operations as the service interface, with canned replies. The Refit
    /// attributes on the method parameters match the interface signatures; nothing in this class
    /// reads them.
    /// </summary>
    public class BeltelinMovimientosServiceDemo : BaseServiceDemo, IBeltelinMovimientosService
    {

        #region Propiedades


        /// <summary>
        /// Filled once by the constructor and handed out by reference from
        /// GetBeltelinCuentaMovimientos whenever the account matches. Every matching call on the
        /// same instance therefore receives the same list object, and a caller that adds, removes
        /// or edits items changes what later calls on that instance return.
        /// </summary>
        List<PMMovimientoCuenta> lsMovimiento;

        /// <summary>
        /// Static, so its initializer runs once, when the type is first used, and all instances
        /// share these objects. Each Fecha takes DateTime.Now.Date at that moment and keeps that
        /// day for the life of the process, even past midnight, while account movements are dated
        /// per constructor call. Tarjeta values are stored in masked form because the lookup
        /// compares against the masked request number. Statements come back as these same
        /// instances, not copies.
        /// </summary>
        private static List<PMGetBeltelinTarjetaMovimientosResponse> _lsMovimientosTarjeta = new List<PMGetBeltelinTarjetaMovimientosResponse>() {
            
                new PMGetBeltelinTarjetaMovimientosResponse() { 
                        // The credit card statement has all balance figures at zero. In every card
                        // movement below, Signo agrees with the sign of Importe: "-" goes with
                        // negative amounts and "+" with positive ones. Movements within each card
                        // are ordered newest first by FechaOperacion, so anything that reads them
                        // in list order sees the latest first.
                        Contrato = PMTipoUsuario.PARTICULAR,
                        Fecha= DateTime.Now.Date,
                        Modalidad= "INMEDIATO",
                        TipoTarjeta= PMTipoTarjetaDto.CREDITO,
                        LimiteMensual = 0,
                        SaldoInicial = 0,
                        Dispuesto = 0,
                        Disponible = 0,
                        Tarjeta = "555555******5555",
                        NumeroOrden = 1,
                        Movimientos = new List<PmMovimientoTarjetaDto>() { 
                            new PmMovimientoTarjetaDto(){
                                        FechaOperacion= new DateTime(2019, 11, 06),
                                        Concepto= "Centro autoriz.", 
                                        ConceptoLineaExtra= string.Empty, 
                                        PendienteAutorizar= false, 
                                        Importe= -1.02, 
                                        Signo= "-", 
                                        Asterisco=string.Empty, 
                                        FechaPago=string.Empty, 
                                        FechaValor= new DateTime(2019, 11, 06), 
                                        Aplazable= false,
                                        Financiado= false, 
                                        MaxMeses= 0,
                                        MinMeses=0, 
                                        NumMovimiento= "3",
                                        Perioricidad=string.Empty, 
                                        IdMovimientoPFM= "49216307956605802019110622805"
                                        
                                },
                            new PmMovimientoTarjetaDto(){
                                        FechaOperacion= new DateTime(2019, 10, 17),
                                        Concepto= "Centro autoriz.", 
                                        ConceptoLineaExtra= string.Empty, 
                                        PendienteAutorizar= false, 
                                        Importe= 5, 
                                        Signo= "+", 
                                        Asterisco=string.Empty,
                                        FechaPago=string.Empty, 
                                        FechaValor= new DateTime(2019, 10, 17), 
                                        Aplazable= false,
                                        Financiado= false, 
                                        MaxMeses= 0,
                                        MinMeses=0, 
                                        NumMovimiento= "1",
                                        Perioricidad=string.Empty, 
                                        IdMovimientoPFM= "46719901963037312019101710472"
                                        
                                }
                        }
                },
                new PMGetBeltelinTarjetaMovimientosResponse() { 
                        Contrato = PMTipoUsuario.PARTICULAR,
                        Fecha= DateTime.Now.Date,
                        Modalidad= "DIFERIDO",
                        TipoTarjeta= PMTipoTarjetaDto.DEBITO,
                        LimiteMensual = 1000,
                        SaldoInicial = 5464.72,
                        Dispuesto = 5464.72,
                        Disponible = 0,
                        Tarjeta = "444444******4444",
                        NumeroOrden = 2,
                        Movimientos = new List<PmMovimientoTarjetaDto>() { 
                            new PmMovimientoTarjetaDto(){
                                        // On the debit card statement, SaldoInicial and Dispuesto
                                        // hold the same figure and Disponible is 0, with a
                                        // LimiteMensual of 1000. NumMovimiento is not unique
                                        // within this card, because "1" appears on two of its
                                        // movements. Code that needs to tell these movements apart
                                        // cannot key on that field alone.
                                        FechaOperacion= new DateTime(2019, 11, 06),
                                        Concepto= "Centro autoriz.", 
                                        ConceptoLineaExtra= string.Empty, 
                                        PendienteAutorizar= false, 
                                        Importe= -1.02, 
                                        Signo= "-", 
                                        Asterisco=string.Empty, 
                                        FechaPago=string.Empty, 
                                        FechaValor= new DateTime(2019, 11, 06), 
                                        Aplazable= false,
                                        Financiado= false, 
                                        MaxMeses= 0,
                                        MinMeses=0, 
                                        NumMovimiento= "1",
                                        Perioricidad=string.Empty, 
                                        IdMovimientoPFM= "49216307956605802019110622804"
                                        
                                },
                            new PmMovimientoTarjetaDto(){
                                        FechaOperacion= new DateTime(2019, 11, 06),
                                        Concepto= "Centro autoriz.", 
                                        ConceptoLineaExtra= string.Empty, 
                                        PendienteAutorizar= false, 
                                        Importe= -4, 
                                        Signo= "-", 
                                        Asterisco=string.Empty, 
                                        FechaPago=string.Empty, 
                                        FechaValor= new DateTime(2019, 11, 06), 
                                        Aplazable= false,
                                        Financiado= false, 
                                        MaxMeses= 0,
                                        MinMeses=0, 
                                        NumMovimiento= "3",
                                        Perioricidad=string.Empty, 
                                        IdMovimientoPFM= "49216307956605802019110622805"
                                        
                                },
                            new PmMovimientoTarjetaDto(){
                                        FechaOperacion= new DateTime(2019, 10, 07),
                                        Concepto= "Centro autoriz.", 
                                        ConceptoLineaExtra= string.Empty, 
                                        PendienteAutorizar= false, 
                                        Importe= 10, 
                                        Signo= "+", 
                                        Asterisco=string.Empty,
                                        FechaPago=string.Empty, 
                                        FechaValor= new DateTime(2019, 10, 17), 
                                        Aplazable= false,
                                        Financiado= false, 
                                        MaxMeses= 0,
                                        MinMeses=0, 
                                        NumMovimiento= "1",
                                        Perioricidad=string.Empty, 
                                        IdMovimientoPFM= "49216307956605802019101710343"
                                        
                                }
                        }
                },
                new PMGetBeltelinTarjetaMovimientosResponse() { 
                        Contrato = PMTipoUsuario.PARTICULAR,
                        Fecha= DateTime.Now.Date,
                        Modalidad= "ASOC. OTRA TARJ",
                        TipoTarjeta= PMTipoTarjetaDto.VIRTUAL,
                        LimiteMensual =0,
                        SaldoInicial = 0,
                        Dispuesto = 0,
                        Disponible = 0,
                        Tarjeta = "666666******6666",
                        Movimientos = new List<PmMovimientoTarjetaDto>() { 
                            new PmMovimientoTarjetaDto(){
                                        // This virtual card statement and the one after it leave
                                        // NumeroOrden unset, so it keeps the default value of its
                                        // type. The last statement has an empty, non-null
                                        // Movimientos list. Looking up that card returns a
                                        // statement with no movements, while an unknown card
                                        // returns null.
                                        FechaOperacion= new DateTime(2018, 01, 15),
                                        Concepto= "Pruebas sticker 11", 
                                        ConceptoLineaExtra= string.Empty, 
                                        PendienteAutorizar= false, 
                                        Importe= -101, 
                                        Signo= "-", 
                                        Asterisco=string.Empty, 
                                        FechaPago=string.Empty, 
                                        FechaValor= new DateTime(2018, 01, 15), 
                                        Aplazable= false,
                                        Financiado= false, 
                                        MaxMeses= 0,
                                        MinMeses=0, 
                                        NumMovimiento= "7",
                                        Perioricidad=string.Empty, 
                                        IdMovimientoPFM= "4921637995659064201801154722"
                                        
                                },
                            new PmMovimientoTarjetaDto(){
                                        FechaOperacion= new DateTime(2018, 01, 15),
                                        Concepto= "Pruebas sticker 12", 
                                        ConceptoLineaExtra= string.Empty, 
                                        PendienteAutorizar= false, 
                                        Importe= -102, 
                                        Signo= "-", 
                                        Asterisco=string.Empty,
                                        FechaPago=string.Empty, 
                                        FechaValor= new DateTime(2018, 01, 15), 
                                        Aplazable= false,
                                        Financiado= false, 
                                        MaxMeses= 0,
                                        MinMeses=0, 
                                        NumMovimiento= "8",
                                        Perioricidad=string.Empty, 
                                        IdMovimientoPFM= "4921637995659064201801154751"
                                        
                                }
                        }
                },
                new PMGetBeltelinTarjetaMovimientosResponse() { 
                        Contrato = PMTipoUsuario.PARTICULAR,
                        Fecha= DateTime.Now.Date,
                        Modalidad= "ASOC. OTRA TARJ",
                        TipoTarjeta= PMTipoTarjetaDto.VIRTUAL,
                        LimiteMensual = 0,
                        SaldoInicial = 0,
                        Dispuesto = 0,
                        Disponible = 0,
                        Tarjeta = "777777******7777",
                        Movimientos = new List<PmMovimientoTarjetaDto>() { 

                        }
                }
          
            };

        #endregion

        #region Metodos


        /// <summary>
        /// Returns the shared statement object for the requested card, or null. The lookup is a
        /// linear scan over the statement list, so cost grows with the number of statements.
        /// </summary>
        public async Task<PMGetBeltelinTarjetaMovimientosResponse> GetBeltelinTarjetaMovimientos([AliasAs("pan")] string pan, [Body] PMGetBeltelinTarjetaMovimientosRequest request)
        {
            // Matching uses request.Tarjeta and never the pan argument, so the route value has no
            // effect on which statement comes back. The card is matched by its masked number, as the
            // statements hold it (the first six and last four digits), so a full number and its
            // masked form find the same statement. A number that matches none of the sample cards
            // yields null rather than an empty statement, and callers must handle that. If two
            // entries ever shared a Tarjeta value, only the first in list order would be returned.
            var tarjeta = request.Tarjeta?.Length >= 16 ? request.Tarjeta.Substring(0, 6) + "******" + request.Tarjeta.Substring(request.Tarjeta.Length - 4) : request.Tarjeta;
            // Trace: a Tarjeta of "5555551234565555" has 16 characters, so it becomes "555555" +
            // "******" + "5555", which is "555555******5555" and selects the credit statement. A
            // value shorter than 16 characters is compared unchanged. If Tarjeta is null, ?.Length
            // gives null, the comparison with 16 is false and tarjeta stays null. Null then
            // matches no entry, so FirstOrDefault yields null.
            var reply = _lsMovimientosTarjeta.Where(x => x.Tarjeta == tarjeta).FirstOrDefault();
            // The lookup has already run, so PreExecute is awaited even when reply is null. If
            // PreExecute throws, the exception reaches the caller and no statement is returned.
            await PreExecute();
            // Task.FromResult wraps a value that is already known, so this await finishes at once.
            // The result is the same static instance held in the list.
            return await Task.FromResult(reply);
        }
        /// <summary>
        /// Chooses movements from request.Cuenta; idCuenta is never read.
        /// </summary>
        public async Task<PMGetBeltelinCuentaMovimientosResponse> GetBeltelinCuentaMovimientos([AliasAs("idCuenta")] string idCuenta, [Body] PMGetBeltelinCuentaMovimientosRequest request)
        {
            // Divisa, MostrarSaldo, SaldoInicial and Moneda are the same for every account, so an
            // account that does not match still reports a SaldoInicial of 134.38, with no
            // movements. The following assignment uses an exact, case-sensitive string comparison.
            // Only that one account string gets the shared lsMovimiento list, and any other value
            // gets a new empty list on each call. Movimientos is assigned through a cast to
            // PMGetCuentaMovimientosResponse, so the member as declared on that type is the one
            // set. This matters if the derived response type declares its own member with that
            // name.
            var reply = new PMGetBeltelinCuentaMovimientosResponse
            {
                Divisa = false,
                MostrarSaldo = true,
                SaldoInicial = 134.38,
                Moneda = "€"
            };
            ((PMGetCuentaMovimientosResponse)reply).Movimientos = request.Cuenta.Equals("11111111110111111111") ? lsMovimiento : new List<PMMovimientoCuenta>();

            // Same order as the card method: the reply is built before PreExecute runs. An
            // exception from PreExecute discards it.
            await PreExecute();
            // Completes at once with the reply built above. For the matching account, its
            // Movimientos is the instance's own list rather than a copy.
            return await Task.FromResult(reply);
        }
        #endregion

        #region Constructuor

        /// <summary>
        /// Builds the account movements each time an instance is created. All dates are relative to
        /// DateTime.Now.Date at construction: AddDays(-1) through AddDays(-5) place the movements
        /// one to five days before the day the instance was made. An instance kept alive past
        /// midnight keeps those older dates.
        /// </summary>
        public BeltelinMovimientosServiceDemo()
        {
            // The list runs newest first, and each Saldo is the balance right after its movement,
            // so the next older Saldo equals this Saldo minus this Importe. Tracing it: 448.15 −
            // 120 = 328.15, 328.15 − 300 = 28.15, 28.15 + 109.25 = 137.40, 137.40 + 162.60 = 300,
            // 300 − 300 = 0, 0 + 325.13 = 325.13, 325.13 − 300 = 25.13. The last step, 25.13 +
            // 109.25 = 134.38, equals the SaldoInicial set in GetBeltelinCuentaMovimientos.
            // Changing any Importe or Saldo means adjusting the older entries and that
            // SaldoInicial to keep the chain consistent. The figures are doubles, so sums
            // recomputed from them may differ slightly in the last binary digits.
            lsMovimiento = new List<PMMovimientoCuenta>()
            {
                new PMMovimientoCuenta()
                {
                    // Field values follow the same pattern throughout the list. TieneDocumento is
                    // true on every transfer and false on every loan, credit or guarantee
                    // operation. CodigoConcepto and Concepto always pair the same way:
                    // CuentasBancaMovil with "013", CuentasBancaTelf with "014" and
                    // CuentasPrestamoCreditoAval with "011". TextoLinea1 and TextoLinea2 are empty
                    // strings, never null, and each Registros list holds exactly one entry.
                    TieneDocumento = true,
                    ConceptoMovimiento = "Transferencia interna",
                    FechaOperacion = DateTime.Now.Date.AddDays(-1),
                    CodigoConcepto =TipoConcepto.CuentasBancaMovil,
                    Concepto ="013",
                    FechaValor = DateTime.Now.Date.AddDays(-1),
                    NumeroDocumento = "1903300146",
                    Importe = 120,
                    Saldo = 448.15,
                    Moneda = "€",
                    Registros = new List<string>() { "Luis Moreno Sanz" },
                    Aplazable = false,
                    IdMovimientoPFM = "68219033000952017112960",
                    TextoLinea1 = "",
                    TextoLinea2 = ""
                },
                new PMMovimientoCuenta()
                {
                    TieneDocumento = true,
                    ConceptoMovimiento = "Transferencia otra entidad",
                    FechaOperacion = DateTime.Now.Date.AddDays(-1),
                    CodigoConcepto = TipoConcepto.CuentasBancaTelf,
                    Concepto = "014",
                    FechaValor = DateTime.Now.Date.AddDays(-1),
                    NumeroDocumento = "3066550687",
                    Importe = 300,
                    Saldo =328.15,
                    Moneda = "€",
                    Registros =new List<string>() { "Marta Ruiz Ruiz" },
                    Aplazable = false,
                    IdMovimientoPFM = "682190330009520171103541206",
                     TextoLinea1 = "",
                    TextoLinea2 = ""
                },
                new PMMovimientoCuenta()
                {
                    TieneDocumento = false,
                    ConceptoMovimiento = "Operacion prestamo-credito-aval",
                    FechaOperacion = DateTime.Now.Date.AddDays(-2) ,
                    CodigoConcepto = TipoConcepto.CuentasPrestamoCreditoAval,
                     Concepto = "011",
                    FechaValor = DateTime.Now.Date.AddDays(-2),
                    NumeroDocumento = "2110400005",
                    Importe = -109.25,
                    Saldo = 28.15,
                    Moneda = "€",
                    Registros = new List<string>() { "Prestamo-Credito" },
                    Aplazable = false,
                    IdMovimientoPFM = "682190330009520171031857584",
                     TextoLinea1 ="",
                    TextoLinea2 = ""
                },
                new PMMovimientoCuenta()
                {
                    TieneDocumento = false,
                    ConceptoMovimiento = "Operacion prestamo-credito-aval",
                    FechaOperacion = DateTime.Now.Date.AddDays(-2),
                    FechaValor = DateTime.Now.Date.AddDays(-2),
                    CodigoConcepto = TipoConcepto.CuentasPrestamoCreditoAval,
                    Concepto = "011",
                    NumeroDocumento = "8010400284",
                    Importe = -162.60,
                    Saldo = 137.40,
                    Moneda = "€",
                    Registros = new List<string>() { "Prestamo-Credito" },
                    Aplazable = false,
                    IdMovimientoPFM = "6821903300095201710161949195",
                    TextoLinea1 ="",
                    TextoLinea2 = ""
                },
                new PMMovimientoCuenta()
                {
                    TieneDocumento = true,
                    ConceptoMovimiento = "Transferencia interna",
                    FechaOperacion = DateTime.Now.Date.AddDays(-2),
                    CodigoConcepto = TipoConcepto.CuentasBancaMovil,
                    Concepto = "013",
                    FechaValor = DateTime.Now.Date.AddDays(-2),
                    NumeroDocumento = "1903301599",
                    Importe = 300,
                    Saldo = 300,
                    Moneda = "€",
                    Registros = new List<string>() { "Prestamos Octubre" },
                    Aplazable = false,
                    IdMovimientoPFM = "6821903300095201710161707700",
                    TextoLinea1 = "",
                    TextoLinea2 = ""
                },
                new PMMovimientoCuenta()
                {
                    TieneDocumento = false,
                    ConceptoMovimiento = "Operacion prestamo-credito-aval",
                    FechaOperacion = DateTime.Now.Date.AddDays(-3),
                    CodigoConcepto = TipoConcepto.CuentasPrestamoCreditoAval,
                    Concepto = "011",
                    FechaValor = DateTime.Now.Date.AddDays(-3),
                    NumeroDocumento = "8010400284",
                    Importe = -325.13,
                    Saldo = 0,
                    Moneda = "€",
                    Registros = new List<string>() { "Prestamo-Credito" },
                    Aplazable = false,
                    IdMovimientoPFM = "6821903300095201710161411713",
                    TextoLinea1 = "",
                    TextoLinea2 = ""
                },
                new PMMovimientoCuenta()
                {
                    TieneDocumento = true,
                    ConceptoMovimiento = "Transferencia otra entidad",
                    FechaOperacion = DateTime.Now.Date.AddDays(-4),
                    CodigoConcepto = TipoConcepto.CuentasBancaTelf,
                    Concepto = "014",
                    FechaValor = DateTime.Now.Date.AddDays(-4),
                    NumeroDocumento = "2765263290",
                    Importe =300,
                    Saldo =325.13,
                    Moneda = "€",
                    Registros = new List<string>() { "Marta Ruiz Ruiz" },
                    Aplazable =false,
                    IdMovimientoPFM = "682190330009520171004598085",
                    TextoLinea1 =  "",
                    TextoLinea2 =  ""
                },
                new PMMovimientoCuenta()
                {
                    TieneDocumento = false,
                    ConceptoMovimiento = "Operacion prestamo-credito-aval",
                    FechaOperacion = DateTime.Now.Date.AddDays(-5),
                    CodigoConcepto = TipoConcepto.CuentasPrestamoCreditoAval,
                    Concepto = "011",
                     FechaValor = DateTime.Now.Date.AddDays(-5),
                    NumeroDocumento = "2110400005",
                    Importe= -109.25,
                    Saldo= 25.13,
                    Moneda = "€",
                    Registros = new List<string>() { "Prestamo-Credito" },
                    Aplazable = false,
                    IdMovimientoPFM =  "682190330009520170929650003",
                    TextoLinea1 ="",
                    TextoLinea2 =""
                }
            };
        }
        #endregion
    }
}
