/*
 * Returns fixed, in-memory position and product data through IPosicionGlobalService, on top of
 * BaseServiceDemo. PosicionGlobal builds one nested GetPosicionGlobalResponse split into
 * investment, financing, insurance and savings sections. GetMisProductosSimplificados builds a
 * flat list of class-code and number pairs. Neither method reads caller input, and each builds a
 * fresh response on every call before awaiting the inherited PreExecute and returning it. Several
 * numbers in the simplified list repeat numbers from the investment section, so changing an
 * account number in one method can leave the two responses out of step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PosiciconGlobal;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Carries no fields, so no state is shared between calls or between the two methods.
    /// PreExecute is reached unqualified, through the BaseServiceDemo inheritance chain.
    /// </summary>
    public class PosicionGlobalServiceDemo : BaseServiceDemo, IPosicionGlobalService
    {

        /// <summary>
        /// Refit's [Query] attribute only affects how a Refit client serializes this parameter.
        /// Here the request is never read, so every call returns the same data whatever filter or
        /// identifier it carries.
        /// </summary>
        public async Task<GetPosicionGlobalResponse> PosicionGlobal([Query] GetPosicionGlobalRequest request)
        {
            // The whole tree is built before PreExecute runs. If PreExecute throws, the exception
            // propagates and this object is discarded unused.
            var response = new GetPosicionGlobalResponse
            {
                Inversion = new InversionDto()
                {
                    Fondos =
                    [
                        new PosicionGlobalCuentaDto
                        {
                            // A parent fund account's Saldo is not the sum of its SubProductos.
                            // Here the parent holds 150 while its single child holds 500, so any
                            // total shown must come from the parent's own Saldo.
                            NombreProducto = "AGCF 1",
                            Numero = "433456789",
                            Limite = 1000,
                            Saldo = 150,
                            SinInformacionSaldo = true,
                            SubClaseCuenta = "43",
                            ClaseCuenta = "Cuenta Fondos",
                            SubProductos =
                            [
                                new PosicionGlobalCuentaDto
                                {
                                    // Sub-products are also PosicionGlobalCuentaDto instances,
                                    // with SubProductos left unset. The nesting therefore stops at
                                    // two levels: parent account, then funds.
                                    NombreProducto = "Fondo 1",
                                    Numero =  "987654321",
                                    Limite = 900,
                                    Saldo = 500,
                                    SinInformacionSaldo = true,
                                    SubClaseCuenta = "98",
                                    ClaseCuenta = "Cuenta Fondos 1",
                                }
                            ]
                        },
                        new PosicionGlobalCuentaDto
                        {
                            NombreProducto = "AGCF 2",
                            Numero = "438123456",
                            Limite = 900,
                            Saldo = 550,
                            SinInformacionSaldo = true,
                            SubClaseCuenta = "43",
                            ClaseCuenta = "Cuenta Fondos 2",
                            SubProductos =
                            [
                                new PosicionGlobalCuentaDto
                                {
                                    // The three funds under "AGCF 2" all share Numero "5354843",
                                    // and "Fondo A" further down uses it too. Numero is therefore
                                    // not unique within this response, and a lookup keyed only by
                                    // Numero would merge these entries. The parent's Saldo of 550
                                    // also differs from the children's 3 × 700 = 2100.
                                    NombreProducto = "Fondo 1",
                                    Numero =  "5354843",
                                    Limite = 900,
                                    Saldo = 700,
                                    SinInformacionSaldo = true,
                                    SubClaseCuenta = "53",
                                    ClaseCuenta = "Cuenta Fondos 1",
                                },
                                new PosicionGlobalCuentaDto 
                                {
                                    NombreProducto = "Fondo 2",
                                    Numero =  "5354843",
                                    Limite = 900,
                                    Saldo = 700,
                                    SinInformacionSaldo = true,
                                    SubClaseCuenta = "53",
                                    ClaseCuenta = "Cuenta Fondos 2",
                                },
                                new PosicionGlobalCuentaDto
                                {
                                    NombreProducto = "Fondo 3",
                                    Numero =  "5354843",
                                    Limite = 900,
                                    Saldo = 700,
                                    SinInformacionSaldo = true,
                                    SubClaseCuenta = "53",
                                    ClaseCuenta = "Cuenta Fondos 3",
                                }
                            ]
                        },
                        new PosicionGlobalCuentaDto
                        {
                            NombreProducto = "Cuenta Fondos 1",
                            Numero = "41812345611",
                            Limite = 900,
                            Saldo = 12300,
                            SinInformacionSaldo = true,
                            SubClaseCuenta = "41",
                            ClaseCuenta = "Cuenta Fondos 1",
                            SubProductos =
                            [
                                new PosicionGlobalCuentaDto
                                {
                                    // Children here total 700 + 900 = 1600 against the parent's
                                    // 12300. For "Cuenta Fondos 2" below, they total 120 + 3900 =
                                    // 4020 against 2900. Parent and child balances are independent
                                    // values, not aggregates.
                                    NombreProducto = "Fondo A",
                                    Numero =  "5354843",
                                    Limite = 900,
                                    Saldo = 700,
                                    SinInformacionSaldo = true,
                                    SubClaseCuenta = "53",
                                    ClaseCuenta = "Cuenta Fondos 1",
                                },
                                new PosicionGlobalCuentaDto
                                {
                                    NombreProducto = "Fondo B",
                                    Numero =  "5354849",
                                    Limite = 900,
                                    Saldo = 900,
                                    SinInformacionSaldo = true,
                                    SubClaseCuenta = "53",
                                    ClaseCuenta = "Cuenta Fondos 2",
                                }
                            ]
                        },
                        new PosicionGlobalCuentaDto
                        {
                            NombreProducto = "Cuenta Fondos 2",
                            Numero = "41812345612",
                            Limite = 900,
                            Saldo = 2900,
                            SinInformacionSaldo = true,
                            SubClaseCuenta = "41",
                            ClaseCuenta = "Cuenta Fondos 2",
                            SubProductos =
                            [
                                new PosicionGlobalCuentaDto
                                {
                                    // "Cuenta Fondos 2" is followed in Fondos by a
                                    // PosicionGlobalCuentaFondos entry, a different type from its
                                    // siblings. Its SubProductos is explicitly null rather than
                                    // empty, and its SubClaseCuenta is an empty string, so
                                    // consumers of Fondos must handle null children. That entry's
                                    // ClaseCuenta "CI" matches the class code used in
                                    // GetMisProductosSimplificados, but its Numero "4400006700"
                                    // does not appear in that list.
                                    NombreProducto = "Fondo G",
                                    Numero =  "5354844",
                                    Limite = 900,
                                    Saldo = 120,
                                    SinInformacionSaldo = true,
                                    SubClaseCuenta = "53",
                                    ClaseCuenta = "Cuenta Fondos 2",
                                },
                                new PosicionGlobalCuentaDto
                                {
                                    NombreProducto = "Fondo H",
                                    Numero =  "5354845",
                                    Limite = 900,
                                    Saldo = 3900,
                                    SinInformacionSaldo = true,
                                    SubClaseCuenta = "53",
                                    ClaseCuenta = "Cuenta Fondos 2",
                                }
                            ]
                        },
                        new PosicionGlobalCuentaFondos
                        {
                            SubProductos = null,
                            ClaseCuenta = "CI",
                            Numero = "4400006700",
                            NombreProducto = "Intermediación",
                            Saldo = 0,
                            Limite = 0,
                            SubClaseCuenta = "",
                            SinInformacionSaldo = true,
                        }
                    ],
                    CarterasFondos =
                    [
                        new PosicionGlobalCarteraFondoCuentaDto
                        {
                            // This is the only entry that sets NumeroFondoPadre. "8748883" matches
                            // no Numero in Fondos, so resolving a parent fund from it finds
                            // nothing in this data. SinInformacionSaldo is false here, unlike
                            // every entry in Fondos.
                            NombreProducto = "Cartera de Fondo",
                            Numero = "112334",
                            Limite = 100,
                            Saldo = 43334,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "43",
                            ClaseCuenta = "Pruebas",
                            NumeroAutorizaciones = "3445",
                            NumeroFondoPadre = "8748883",
                        }
                    ],
                    PlanesPension =
                    [
                        new PosicionGlobalCuentaDto
                        {
                            // Numero "123456" is shared with "Plan Empleo 1" and with every
                            // NumeroPoliza in SegurosCyvelin. The product list exposes the plans'
                            // SubClaseCuenta values ("454665431", "774265431") as product numbers
                            // alongside their Numero values.
                            NombreProducto = "Plan Pension 2",
                            Numero = "123456",
                            Limite = 700,
                            Saldo=200,
                            SinInformacionSaldo = true,
                            SubClaseCuenta = "454665431",
                            ClaseCuenta = "Cuenta Plan Pension",
                        },
                        new PosicionGlobalCuentaDto
                        {
                            NombreProducto = "Plan Pension 3",
                            Numero = "3009003003",
                            Limite = 600,
                            Saldo=5300,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "774265431",
                            ClaseCuenta = "Cuenta Plan Pension",
                        }
                    ],
                    PlanesEmpleo =
                    [
                        new PosicionGlobalPlanEmpleoCuentaDto
                        {
                            // "Plan Empleo 1" repeats "Plan Pension 2" in Numero, Limite, Saldo,
                            // SinInformacionSaldo and SubClaseCuenta, differing only in name,
                            // ClaseCuenta and type. "Plan Empleo 2"'s SubClaseCuenta "454665433"
                            // does not appear in the simplified product list, although its Numero
                            // "234567" does.
                            NombreProducto = "Plan Empleo 1",
                            Numero = "123456",
                            Limite = 700,
                            Saldo=200,
                            SinInformacionSaldo = true,
                            SubClaseCuenta = "454665431",
                            ClaseCuenta = "Cuenta Plan Empleo",
                        },
                        new PosicionGlobalPlanEmpleoCuentaDto
                        {
                            NombreProducto = "Plan Empleo 2",
                            Numero = "234567",
                            Limite = 700,
                            Saldo=200,
                            SinInformacionSaldo = true,
                            SubClaseCuenta = "454665433",
                            ClaseCuenta = "Cuenta Plan Empleo 2",
                        }
                    ],
                    Valores = [
                        new PosicionGlobalCuentaDto
                        {
                            // The m suffix makes these balances decimal literals. Both values stay
                            // below their Limite: 250000.50 < 400000 and 80500.5 < 955000.
                            NombreProducto = "Valor 1",
                            Numero = "011111111",
                            Limite = 400000,
                            Saldo=250000.50m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "01",
                            ClaseCuenta = "Valores",
                        },
                        new PosicionGlobalCuentaDto
                        {
                            NombreProducto = "Valor 2",
                            Numero = "011111112",
                            Limite = 955000,
                            Saldo=80500.5m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "01",
                            ClaseCuenta = "Valores",
                        }
                    ],
                },
                Financiacion = new FinanciacionDto
                {
                    Leasing =
                    [
                        new PosicionGlobalCuentaDto
                        {
                            // "Leasing 1" shares Numero "12341234" with "Prestamo 1", so within
                            // financing the Numero alone does not identify a product. Leasing and
                            // Renting entries all use SubClaseCuenta "OL".
                            NombreProducto = "Leasing 1",
                            Numero = "12341234",
                            Limite = 90000,
                            Saldo=500.76m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "OL",
                            ClaseCuenta = "Leasing",
                        },
                        new PosicionGlobalCuentaDto
                        {
                            NombreProducto = "Leasing 2",
                            Numero = "87654321",
                            Limite = 90000,
                            Saldo=2000.76m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "OL",
                            ClaseCuenta = "Leasing",
                        }
                    ],
                    Renting =
                    [
                        new PosicionGlobalCuentaDto
                        {
                            // Renting has a single entry whose amounts equal those of "Leasing 2"
                            // (Limite 90000, Saldo 2000.76), under a different Numero and
                            // ClaseCuenta.
                            NombreProducto = "Renting 2",
                            Numero = "9187654321",
                            Limite = 90000,
                            Saldo = 2000.76m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "OL",
                            ClaseCuenta = "Renting",
                        }
                    ],
                    Prestamos =
                    [
                        new PosicionGlobalPrestamoCuentaDto
                        {
                            // Prestamos entries add EsPrestamoAuto and TipoPrestamo to the common
                            // fields. Both are false for EsPrestamoAuto and differ only in
                            // TipoPrestamo (Comun, Personal), Numero and SubClaseCuenta ("12",
                            // "13").
                            NombreProducto = "Prestamo 1",
                            Numero = "12341234",
                            Limite = 90000,
                            Saldo = 1500.76m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "12",
                            ClaseCuenta = "Prestamos",
                            EsPrestamoAuto = false,
                            TipoPrestamo = TipoPrestamo.Comun
                        },
                        new PosicionGlobalPrestamoCuentaDto
                        {
                            NombreProducto = "Prestamo 2",
                            Numero = "12341232",
                            Limite = 90000,
                            Saldo = 1500.76m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "13",
                            ClaseCuenta = "Prestamos",
                            EsPrestamoAuto = false,
                            TipoPrestamo = TipoPrestamo.Personal
                        }
                    ]
                },
                Seguros = new SegurosDto()
                {
                    SegurosCyvelin =
                    [
                        new PosicionGlobalSeguroCyvelinDto()
                        {
                            // Each Numero here is the SubClaseCuenta, a slash, then "1234566789".
                            // "Seguro Salud" and the dental entry both resolve to "33/1234566789"
                            // and share Ramo Salud, so only NombreProducto, Saldo and Moda tell
                            // them apart. Ramo is qualified from global:: so the enum type is
                            // bound, not the Ramo property being assigned. This first entry is the
                            // only one with an empty Estado.
                            NombreProducto = "Seguro Auto",
                            Numero = "11/1234566789",
                            Limite = 1001,
                            Saldo=551.50m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "11",
                            ClaseCuenta = "Seguros",
                            Estado = "",
                            FechaVencimiento = "10/11/2026",
                            Companya = "Compañia Demo",
                            NumeroAutorizaciones = "3",
                            NumeroCertificado = "4",
                            NumeroPoliza = "123456",
                            Origen = "OrigenDemo",
                            Ramo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Ramo.Auto,
                            Moda = "81",
                        },
                        new PosicionGlobalSeguroCyvelinDto()
                        {
                            NombreProducto = "Seguro Hogar",
                            Numero =  "22/1234566789",
                            Limite = 50000.5m,
                            Saldo = 15510.50m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "22",
                            ClaseCuenta = "Seguros",
                            Estado =  "Activo",
                            FechaVencimiento = "10/11/2026",
                            Companya = "Compañia Demo",
                            NumeroAutorizaciones = "3",
                            NumeroCertificado = "4",
                            NumeroPoliza = "123456",
                            Origen = "OrigenDemo",
                            Ramo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Ramo.MultirriesgoHogar,
                            Moda = "44"
                        },
                        new PosicionGlobalSeguroCyvelinDto()
                        {
                            NombreProducto = "Seguro Salud",
                            Numero = "33/1234566789",
                            Limite = 50000.5m,
                            Saldo=15510.50m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "33",
                            ClaseCuenta = "Seguros",
                            Estado = "Activo",
                            FechaVencimiento = "10/11/2026",
                            Companya = "Compañia Demo",
                            NumeroAutorizaciones = "3",
                            NumeroCertificado = "4",
                            NumeroPoliza = "123456",
                            Origen = "OrigenDemo",
                            Ramo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Ramo.Salud,
                            Moda = "52",
                        },
                        new PosicionGlobalSeguroCyvelinDto()
                        {
                            NombreProducto = "CYVELIN DENTAL SONRISA ESENCIAL ",
                            Numero = "33/1234566789",
                            Limite = 50000.50m,
                            Saldo=5510.50m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "33",
                            ClaseCuenta = "Seguros",
                            Estado = "Activo",
                            FechaVencimiento = "10/11/2026",
                            Companya = "Compañia Demo",
                            NumeroAutorizaciones = "3",
                            NumeroCertificado = "4",
                            NumeroPoliza = "123456",
                            Origen = "OrigenDemo",
                            Ramo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Ramo.Salud,
                            Moda = "61",
                        }
                    ],
                    SegurosRiesgo =
                    [
                        new PosicionGlobalCuentaDto
                        {
                            // Risk policies use the plain PosicionGlobalCuentaDto, so they carry
                            // none of the policy fields (Ramo, Estado, Companya and so on) that
                            // SegurosCyvelin entries have. Both share SubClaseCuenta "25".
                            NombreProducto = "Seguro Talvotix 1",
                            Numero =  "2566789",
                            Limite = 1000.00m,
                            Saldo= 550.00m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "25",
                            ClaseCuenta = "Seguros",
                        },
                        new PosicionGlobalCuentaDto
                        {
                            NombreProducto = "Seguro Talvotix 2",
                            Numero = "2556678",
                            Limite = 20012.50m,
                            Saldo= 2510.50m,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "25",
                            ClaseCuenta = "Seguros",
                        }
                    ]
                },
                Ahorro = new AhorroDto()
                {
                    Depositos =
                    [
                        new PosicionGlobalCuentaDto()
                        {
                            // Deposits set SubProductos to an empty list rather than null. Code
                            // walking children sees zero items here but a null on the
                            // "Intermediación" fund entry. In both deposits Saldo is exactly one
                            // more than Limite: 10000 against 9999, and 4000 against 3999.
                            NumeroAutorizaciones = "Numero Autorizaciones",
                            NombreProducto =  "Depósito a plazo",
                            Numero ="208512345678330485",
                            ClaseCuenta = "ClaseCuenta",
                            Limite = 9999,
                            Saldo=  10000,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "SubclaseCuenta",
                            SubProductos = []
                        },
                        new PosicionGlobalCuentaDto()
                        {
                            NumeroAutorizaciones = "Numero Autorizaciones 2",
                            NombreProducto =  "Depósito a plazo",
                            Numero = "208512345678332222",
                            ClaseCuenta = "ClaseCuenta",
                            Limite = 3999,
                            Saldo= 4000,
                            SinInformacionSaldo = false,
                            SubClaseCuenta = "SubclaseCuenta 2",
                            SubProductos = []
                        }
                    ]
                }
            };

            // Runs the inherited PreExecute only after the full response exists, so its cost is
            // paid on every call regardless of the request.
            await PreExecute();
            // Task.FromResult wraps an already-built value, so awaiting it completes at once and
            // returns the same response instance.
            return await Task.FromResult(response);
        }

        //Esto es solo demo
        public async Task<ProductosSimpleResponse> GetMisProductosSimplificados()
        {
            // Holds 12 entries: 10 with ClaseProducto "CI" and 2 with "VA". The "CI" numbers are
            // the four top-level fund accounts, one fund sub-product ("987654321"), the fund
            // portfolio, both pension plans' SubClaseCuenta values, and the Numero values "123456"
            // and "234567". The "VA" numbers match the two Valores accounts in PosicionGlobal. No
            // financing, insurance or deposit number appears. Renumbering an account in
            // PosicionGlobal without changing it here leaves the two responses disagreeing.
            var response = new ProductosSimpleResponse
            {
                Productos = [
                    new ProductoSimple { ClaseProducto = "CI", Numero = "433456789" },
                    new ProductoSimple { ClaseProducto = "CI", Numero = "987654321" },
                    new ProductoSimple { ClaseProducto = "CI", Numero = "438123456" },
                    new ProductoSimple { ClaseProducto = "CI", Numero = "41812345611" },
                    new ProductoSimple { ClaseProducto = "CI", Numero = "41812345612" },
                    new ProductoSimple { ClaseProducto = "CI", Numero = "112334" },
                    new ProductoSimple { ClaseProducto = "CI", Numero = "454665431" },
                    new ProductoSimple { ClaseProducto = "CI", Numero = "774265431" },
                    new ProductoSimple { ClaseProducto = "CI", Numero = "123456" },
                    new ProductoSimple { ClaseProducto = "CI", Numero = "234567" },
                    new ProductoSimple { ClaseProducto = "VA", Numero = "011111111" },
                    new ProductoSimple { ClaseProducto = "VA", Numero = "011111112" }
                ]
            };

            // Like PosicionGlobal, awaits PreExecute after the list is built, so a failure there
            // discards the response.
            await PreExecute();
            // Returns the freshly built response. No instance is reused across calls, so a caller
            // that mutates the result does not affect later calls.
            return await Task.FromResult(response);

        }

    }
}
