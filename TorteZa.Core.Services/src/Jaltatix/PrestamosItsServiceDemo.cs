/*
 * Serves the loan-listing contract with a fixed list of two demo loans instead of a remote call.
 * GetPrestamos builds the whole list, with every date set relative to DateTime.Now at call time,
 * then awaits PreExecute from BaseServiceDemo and returns the list. No state is kept, so each call
 * produces a new list whose dates move with the clock.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Its;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class PrestamosItsServiceDemo : BaseServiceDemo, IPrestamosItsService
    {
        /// <summary>
        /// Returns two loans that differ only in AliasProducto, CapitalInicial (10000 and 11000),
        /// IdTarifa, Importe (500 and 300) and CodeContract. LoanId is the same string in both, so
        /// code that keys on LoanId sees a single loan, and only CodeContract separates them.
        /// </summary>
        public async Task<GetPrestamosResponse> GetPrestamos()
        {
            GetPrestamosResponse response = new GetPrestamosResponse()
            {
                Prestamos = new List<PrestamoIts>() {
                    new PrestamoIts()
                    {
                        // Dates are relative to the call. Cancellation, concession and loan date
                        // are one day before it, and first amortization is one year before.
                        // Current maturity is one year after it, and the next installment is eight
                        // days after. AddYears from 29 February lands on 28 February in a non-leap
                        // year.
                        AliasProducto = "AliasProductoDemo1",
                        CapitalInicial = 10000,
                        Diferencial = 1,
                        FechaCancelacion = DateTime.Now.AddDays(-1),
                        FechaConcesion = DateTime.Now.AddDays(-1),
                        FechaPrestamo = DateTime.Now.AddDays(-1),
                        FechaPrimeraAmortizacion = DateTime.Now.AddYears(-1),
                        FechaVencimientoActual = DateTime.Now.AddYears(1),
                        Formalizacion = new CondicionesFormalizacion()
                        {
                            ComisionAmortizacionAnticipada = 1,
                            ComisionCancelacionAnticipada = 2,
                            CompensacionDesistimientoAmortizacion5Annos = 3,
                            CompensacionDesistimientoAmortizacionSigAnnos = 4,
                            CompensacionDesistimientoCancelacion5Annos = 5,
                            CompensacionDesistimientoCancelacionSigAnnos = 10,
                            CompensacionRiesgoTipoInteres = 11,
                            CuentaAsociada = "ES1212345678901234567890",
                            TipoInteresDemora = 1
                        },
                        IdTarifa = "2",
                        Importe = 500,
                        IndiceReferencia = "IndRefDemo",
                        Interes = "3",
                        Limite = 2,
                        LoanId = "IdPrestamoDemo",
                        Nif = "045678901234",
                        NumeroProducto = "1",
                        PeriodicidadPagoAmortizaciones = "1",
                        PeriodicidadPagoIntereses = "1",
                        PeriodicidadRevisionTipoInteres = "1",
                        Prestatarios = new List<PersonInformation>()
                        {
                            new PersonInformation()
                            {
                                // One borrower, followed below by two guarantors; each loan gets
                                // its own new lists, so editing one loan's people leaves the other
                                // unchanged.
                                Nif = "12345678J",
                                Nombre = "Alberto Prestamo Financiera",
                            }
                        },
                        ProximaCuota = new ProximaCuota()
                        {
                            Fecha = DateTime.Now.AddDays(8),
                            Importe = 300,
                            Intereses = 3,
                            Total = 5
                        },
                        Redondeo = 2,
                        SaldoActual = 120000,
                        SaldoPendiente = 3000,
                        TipoInteresVigente = 5,
                        CodeContract = "CodeContracDemo1",
                        Fiadores = new List<PersonInformation>()
                                {
                                    new PersonInformation()
                                    {
                                        // Guarantors use the same PersonInformation type as the
                                        // borrower and carry only a name and an identifier.
                                        Nombre = "Antonio Fiador1 Prestamo",
                                        Nif = "87654321D",
                                    },
                                    new PersonInformation()
                                    {
                                        Nombre = "Luis Fiador2 Prestamo",
                                        Nif = "12345678D",
                                    },
                                },
                    },
                    new PrestamoIts()
                    {
                        AliasProducto = "AliasProductoDemo2",
                        CapitalInicial = 11000,
                        Diferencial = 1,
                        FechaCancelacion = DateTime.Now.AddDays(-1),
                        FechaConcesion = DateTime.Now.AddDays(-1),
                        FechaPrestamo = DateTime.Now.AddDays(-1),
                        FechaPrimeraAmortizacion = DateTime.Now.AddYears(-1),
                        FechaVencimientoActual = DateTime.Now.AddYears(1),
                        Formalizacion = new CondicionesFormalizacion()
                        {
                            ComisionAmortizacionAnticipada = 1,
                            ComisionCancelacionAnticipada = 2,
                            CompensacionDesistimientoAmortizacion5Annos = 3,
                            CompensacionDesistimientoAmortizacionSigAnnos = 4,
                            CompensacionDesistimientoCancelacion5Annos = 5,
                            CompensacionDesistimientoCancelacionSigAnnos = 10,
                            CompensacionRiesgoTipoInteres = 11,
                            CuentaAsociada = "ES1212345678901234567890",
                            TipoInteresDemora = 1
                        },
                        IdTarifa = "1",
                        Importe = 300,
                        IndiceReferencia = "IndRefDemo",
                        Interes = "3",
                        Limite = 2,
                        LoanId = "IdPrestamoDemo",
                        Nif = "045678901234",
                        NumeroProducto = "1",
                        PeriodicidadPagoAmortizaciones = "1",
                        PeriodicidadPagoIntereses = "1",
                        PeriodicidadRevisionTipoInteres = "1",
                        Prestatarios = new List<PersonInformation>()
                        {
                            new PersonInformation()
                            {
                                // The second loan repeats the borrower, the date offsets, the
                                // formalization terms, the next installment and the balances of
                                // the first.
                                Nif = "12345678J",
                                Nombre = "Alberto Prestamo Financiera",
                            }
                        },
                        ProximaCuota = new ProximaCuota()
                        {
                            Fecha = DateTime.Now.AddDays(8),
                            Importe = 300,
                            Intereses = 3,
                            Total = 5
                        },
                        Redondeo = 2,
                        SaldoActual = 120000,
                        SaldoPendiente = 3000,
                        TipoInteresVigente = 5,
                        CodeContract = "CodeContracDemo2",
                        Fiadores = new List<PersonInformation>()
                        {
                            new PersonInformation()
                            {
                                // Same two guarantors as the first loan, again in a separate list.
                                Nombre = "Antonio Fiador1 Prestamo",
                                Nif = "87654321D",
                            },
                            new PersonInformation()
                            {
                                Nombre = "Luis Fiador2 Prestamo",
                                Nif = "12345678D",
                            },
                        },
                    }
                }
            };

            // All DateTime.Now values are read while the list is being built, so they reflect the
            // moment before PreExecute runs rather than after it.
            await PreExecute();

            return await Task.FromResult(response);
        }
    }
}
