/*
 * Serves fixed sample data for account queries: a list of four accounts, a detailed view of one
 * account and a list of retentions. Each public method builds its response object first, then
 * awaits PreExecute from the base class, then returns that object through Task.FromResult. The
 * account list lives in an instance field whose initializer calls the static ListadoOperaciones
 * once per account, so every account gets its own dictionary of operation permissions. Dates in
 * the detail and retention responses are read from DateTime.Now on each call, so they move with
 * the clock, while the account list keeps the values set at construction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Implements ICuentasIberService on top of BaseServiceDemo, which supplies PreExecute; the
    /// only state declared here is the listCuentas field, filled when an instance is created.
    /// </summary>
    public class CuentasIberServiceDemo : BaseServiceDemo, ICuentasIberService
    {
        /// <summary>
        /// Builds a new permission map on each call: twelve operation types, nine set to true and
        /// three to false (IngresoBoletaMicrosoftCargoCuenta, BoletaEspecialesIC and
        /// PagoTransferenciaExtranjero). It must stay static because the listCuentas field
        /// initializer calls it, and C# field initializers cannot reference instance members. An
        /// operation type left out of the list has no key at all, so a lookup through the indexer
        /// would throw KeyNotFoundException rather than yield false.
        /// </summary>
        private static IDictionary<TipoOperacionService, bool> ListadoOperaciones()
        {
            // The collection initializer calls Add for each entry, so listing the same key twice
            // would throw ArgumentException while the first account is built, failing construction
            // of the whole service.
            return new Dictionary<TipoOperacionService, bool>
            {
                {TipoOperacionService.IngresoBoletaMicrosoft, true},
                {TipoOperacionService.IngresoBoletaMicrosoftCargoCuenta, false},
                {TipoOperacionService.BoletaEspeciales, true},
                {TipoOperacionService.BoletaEspecialesI, true},
                {TipoOperacionService.BoletaEspecialesSC, true},
                {TipoOperacionService.BoletaEspecialesIC, false},
                {TipoOperacionService.Transferencia, true},
                {TipoOperacionService.PagoTransferencia, true},
                {TipoOperacionService.PagoTransferenciaEspana, true},
                {TipoOperacionService.PagoTransferenciaExtranjero, false},
                {TipoOperacionService.PagoCajaVerde, true},
                {TipoOperacionService.PagoBoleta, true}
            };
        }

        public async Task<GetCuentasResponse> GetMisCuentas()
        {
            // Each call creates a new response around the listCuentas field, whose accounts were
            // built when this instance was created, so their values stay the same between calls
            // unless something mutates them.
            var response = new GetCuentasResponse
            {
                Cuentas = listCuentas
            };

            // PreExecute runs after the response is ready and before it is returned; if it throws,
            // the caller gets the exception instead of the data.
            await PreExecute();

            // Task.FromResult yields an already completed task, so this await finishes at once
            // with the response built above.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns one detail record in which every holder list carries two TitularCuenta entries;
        /// only the two dates depend on when it is called.
        /// </summary>
        public async Task<CuentaDetalleResponse> ObtenerDetalleCuenta([AliasAs("numeroCcc")] string numeroCcc)
        {
            // The balances agree with each other: Saldo 10000 minus SaldoRetenido 500 gives
            // SaldoDisponible 9500. FechaApertura lands one month before the call and
            // FechaUltimaOperacion one day before it.
            var response = new CuentaDetalleResponse
            {
                Beneficiarios = new List<TitularCuenta>
                {
                    new TitularCuenta
                    {
                        // The interpolation hole holds the constant 1, so every name here and in
                        // the other holder lists renders as "Nombre Titular Beneficiario1";
                        // NombreStr and RelacionStr repeat Nombre and Relacion.
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Hijo",
                        RelacionStr = "Hijo"
                    },
                    new TitularCuenta
                    {
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Madre",
                        RelacionStr = "Madre"
                    }
                },
                Bic = "Bic",
                Condiciones = "Condiciones",
                Corresponsales = new List<TitularCuenta>
                {
                    new TitularCuenta
                    {
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Hijo",
                        RelacionStr = "Hijo"
                    },
                    new TitularCuenta
                    {
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Madre",
                        RelacionStr = "Madre"
                    }
                },
                Disponentes = new List<TitularCuenta>
                {
                    new TitularCuenta
                    {
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Hijo",
                        RelacionStr = "Hijo"
                    },
                    new TitularCuenta
                    {
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Madre",
                        RelacionStr = "Madre"
                    }
                },
                Dispuesto = 1000m,
                EnDivisas = false,
                FechaApertura = DateTime.Now.AddMonths(-1),
                FechaUltimaOperacion = DateTime.Now.AddDays(-1),

                Fiadores = new List<TitularCuenta>
                {
                    new TitularCuenta
                    {
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Hijo",
                        RelacionStr = "Hijo"
                    },
                    new TitularCuenta
                    {
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Madre",
                        RelacionStr = "Madre"
                    }
                },
                Iban = "ES111112345678901234567890",
                ImportePlazo = 100m,
                Movimientos = new List<string>
                {
                    "Transferencia",
                    "Traspaso"
                },
                NumeroCuenta = "1112345678901234567890",
                Saldo = 10000m,
                SaldoDisponible = 9500m,
                SaldoRetenido = 500m,
                Titulares = new List<TitularCuenta>
                {
                    new TitularCuenta
                    {
                        // Titulares and Usufructuarios pair Padre with Madre, while Beneficiarios,
                        // Corresponsales, Disponentes and Fiadores pair Hijo with Madre.
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Padre",
                        RelacionStr = "Padre"
                    },
                    new TitularCuenta
                    {
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Madre",
                        RelacionStr = "Madre"
                    }
                },
                Usufructuarios = new List<TitularCuenta>
                {
                    new TitularCuenta
                    {
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Padre",
                        RelacionStr = "Padre"
                    },
                    new TitularCuenta
                    {
                        Nombre = $"Nombre Titular Beneficiario{1}",
                        NombreStr = $"Nombre Titular Beneficiario{1}",
                        Relacion = "Madre",
                        RelacionStr = "Madre"
                    }
                },
                VentanaCorreo1 = "VentanaCorreo1",
                VentanaCorreo2 = "VentanaCorreo2",
                VentanaCorreo3 = "VentanaCorreo3",
                InformacionEconomica = new List<AgrInformacionEconomica>
                {
                    new AgrInformacionEconomica
                    {
                        // Eight fixed-width text lines whose column alignment rests on the
                        // embedded spaces, so keep the padding intact when editing any of them.
                        Linea = " LIQUIDACION:                                          TIPO NOMINAL ANUAL          TAE  "
                    },
                    new AgrInformacionEconomica
                    {
                        Linea =
                            "   SALDOS ACREEDORES: SALDO DIARIO                            0,250%              0,250%"
                    },
                    new AgrInformacionEconomica
                    {
                        Linea =
                            "   SALDOS DEUDORES: SALDO DIARIO                              8,567%              8,750%"
                    },
                    new AgrInformacionEconomica
                    {
                        Linea =
                            "   COMISION DE MANTENIMIENTO......60,00 EUR. SEMESTRE                                   "
                    },
                    new AgrInformacionEconomica
                    {
                        Linea =
                            "   PORCENTAJE SOBRE EL MAYOR DESCUBIERTO DEL PERIODO...4,500%  MINIMO....12,00 EUR      "
                    },
                    new AgrInformacionEconomica
                    {
                        Linea =
                            "   FECHAS DE LIQUIDACION DE INTERESES Y COMISIONES:                                     "
                    },
                    new AgrInformacionEconomica
                    {
                        Linea =
                            "       LOS DIAS 15 JUNIO, 15 DICIEMBRE,                                                 "
                    },
                    new AgrInformacionEconomica
                    {
                        Linea =
                            "   REMUNERACION APLICABLE DESDE 09-06-2015                                              "
                    }
                }
            };

            // As in GetMisCuentas, the response is fully built before PreExecute runs.
            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns three identical retention records of 10 EUR each, every one spanning the ten
        /// days up to the moment of the call, along with a fixed ReturnCode and an empty Message.
        /// </summary>
        public async Task<CuentaDetalleRetencionResponse> ObtenerDetalleRetencionesCuenta([AliasAs("numeroCcc")] string numeroCcc)
        {
            // Single amount shared by all three retentions; changing it here changes every entry
            // at once.
            const int valor = 10;
            var response = new CuentaDetalleRetencionResponse
            {
                Retenciones = new List<RetencionResponse>
                {
                    new RetencionResponse
                    {
                        // Each DateTime.Now is read separately, so FechaInicio and FechaFin, and
                        // the same fields across the three entries, may differ by a few ticks;
                        // FechaFin minus FechaInicio comes out at about ten days.
                        Clase = "1234",
                        Divisa = "EUR",
                        FechaInicio = DateTime.Now.AddDays(-10),
                        FechaFin = DateTime.Now,
                        Importe = valor,
                        OficinaOrigen = "Oficina de origen",
                        Referencia = "REF12345678",
                        Texto = "Texto retención"
                    },
                    new RetencionResponse
                    {
                        Clase = "1234",
                        Divisa = "EUR",
                        FechaInicio = DateTime.Now.AddDays(-10),
                        FechaFin = DateTime.Now,
                        Importe = valor,
                        OficinaOrigen = "Oficina de origen",
                        Referencia = "REF12345678",
                        Texto = "Texto retención"
                    },
                    new RetencionResponse
                    {
                        Clase = "1234",
                        Divisa = "EUR",
                        FechaInicio = DateTime.Now.AddDays(-10),
                        FechaFin = DateTime.Now,
                        Importe = valor,
                        OficinaOrigen = "Oficina de origen",
                        Referencia = "REF12345678",
                        Texto = "Texto retención"
                    }
                },
                Message = "",
                ReturnCode = 191
            };

            // PreExecute runs last before returning here too, keeping the same order in all three
            // public methods.
            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Instance field initializer, so it runs each time a service object is created, before any
        /// constructor body, and every instance gets its own four accounts and permission maps.
        /// </summary>
        private List<Cuenta> listCuentas = new List<Cuenta>
        {
            new Cuenta
            {
                // In all four accounts Disponible equals SaldoCapital, SaldoRetenido is 0, Numero
                // matches IdInternoCuenta and Iban is "ES98" followed by Numero. The fourth
                // account differs from the rest in Modo, "90" instead of "00".
                CodigoMoneda = "EUR",
                Convenio = 0,
                Disponible = 100,
                EsCredito = false,
                Fecha = new DateTime(2019, 04, 05, 11, 12, 47),
                IdInternoCuenta = "11111111110111111111",
                Modo = "00",
                PermisosOperaciones = ListadoOperaciones(),
                PuedeCargarCuentaDesdeTarjeta = false,
                SaldoCapital = 100,
                SaldoRetenido = 0,
                SimboloMoneda = "€",
                Numero = "11111111110111111111",
                Iban = "ES9811111111110111111111",
                IdProductoInterno = "682190330009539"
            },
            new Cuenta
            {
                CodigoMoneda = "EUR",
                Convenio = 0,
                Disponible = 200,
                EsCredito = false,
                Fecha = new DateTime(2019, 04, 05, 11, 12, 47),
                IdInternoCuenta = "22222222220322222222",
                Modo = "00",
                PermisosOperaciones = ListadoOperaciones(),
                PuedeCargarCuentaDesdeTarjeta = false,
                SaldoCapital = 200,
                SaldoRetenido = 0,
                SimboloMoneda = "€",
                Numero = "22222222220322222222",
                Iban = "ES9822222222220322222222",
                IdProductoInterno = "682190330025935"
            },
            new Cuenta
            {
                CodigoMoneda = "EUR",
                Convenio = 0,
                Disponible = 1000446.59,
                EsCredito = false,
                Fecha = new DateTime(2019, 04, 05, 11, 12, 47),
                IdInternoCuenta = "33333333330633333333",
                Modo = "00",
                PermisosOperaciones = ListadoOperaciones(),
                PuedeCargarCuentaDesdeTarjeta = false,
                SaldoCapital = 1000446.59,
                SaldoRetenido = 0,
                SimboloMoneda = "€",
                Numero = "33333333330633333333",
                Iban = "ES9833333333330633333333",
                IdProductoInterno = "4897646541231354"
            },
            new Cuenta
            {
                CodigoMoneda = "EUR",
                Convenio = 0,
                Disponible = 6320,
                EsCredito = false,
                Fecha = new DateTime(2022, 09, 05, 11, 12, 47),
                IdInternoCuenta = "44444444444444444444",
                Modo = "90",
                PermisosOperaciones = ListadoOperaciones(),
                PuedeCargarCuentaDesdeTarjeta = false,
                SaldoCapital = 6320,
                SaldoRetenido = 0,
                SimboloMoneda = "€",
                Numero = "44444444444444444444",
                Iban = "ES9844444444444444444444",
                IdProductoInterno = "4897646541231355"
            }
        };
    }
}
