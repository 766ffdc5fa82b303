/*
 * Serves fixed, in-memory card data through the card-information service interface, so callers get
 * answers without any remote call. The constructor builds the card list once, and each public
 * method builds or picks a response and then awaits the inherited PreExecute before returning it.
 * The card-number strings act as lookup keys across methods. The same numbers appear in the
 * constructor's list, in the economic-data list, and in the branches of
 * GetTarjetaInformacionGeneral and GetDatosEconomicosAmpliados, so changing one number means
 * changing it everywhere to keep the answers consistent.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Models;
using Refit;
using TipoTarjeta = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.TipoTarjeta;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class TarjetasInformacionServiceDemo : BaseServiceDemo, ITarjetasInformacionService
    {
        /// <summary>
        /// Filled only by the constructor and returned by reference from GetMisTarjetas, so every
        /// call hands out this same List instance and changes a caller makes to it show up in later
        /// calls.
        /// </summary>
        List<Tarjeta> listTarjetas;

        /// <summary>
        /// Fills the profile used for every card number other than the two special-cased ones.
        /// Every Permite flag is true except PermiteActivar, and the card is both active and
        /// switched on.
        /// </summary>
        private static void TarjetaInformacionGeneralActiva(GetTarjetasInformacionGeneralResponse response)
        {
            response.PermiteActivar = false;
            response.PermiteApagar = true;
            response.PermiteBloquear = true;
            response.PermiteCambioLimites = true;
            response.PermiteCambioModalidad = true;
            response.PermiteConsultaPin = true;
            response.Activa = true;
            response.Encendida = true;
            response.PendienteActivar = false;
            // Computed from the clock at each call, so the date moves forward with the current
            // time rather than staying fixed.
            response.FechaCaducidad = DateTime.Now.AddYears(1);
            response.Moneda = "Euro";
            response.CuentaAsociada = "44444444444444444444";
            response.AmpliacionModalidadPago = "";
            response.LimiteDiarioCajero = 400;
            response.LimiteDiarioCompras = 150;
            response.LimiteMensual = 6000;
            response.NifTitular = "123456789A";
            response.TarjetaPrincipalAsociada = "888888888888888888";
            response.ModalidadPago = "Modalidad de Pago Demo";
            response.NombreEstampacion = "Nombre Estampacion Demo";
            response.NombreTarjeta = "Nombre de Tarjeta Demo";
            response.OperatoriaCajero = EnumOperatoriaCajeroServiceResponse.Activado;
            response.OperatoriaComercio = EnumOperatoriaComercioServiceResponse.Activado;
            response.OperatoriaInternet = EnumOperatoriaInternetServiceResponse.Activado;
            response.ReferenciaPropuestaContractual = "Referencia propuesta contractual Demo";
            response.Situacion = "Activa Demo";
            response.SituacionSimplificada = "Activa";
        }

        /// <summary>
        /// Fills the profile for the card returned as pending activation. PermiteActivar is the
        /// only Permite flag that is true, Activa is false, and PendienteActivar is true. All
        /// non-flag fields match the active profile except the two Situacion texts.
        /// </summary>
        private static void TarjetaInformacionGeneralPermiteActivar(GetTarjetasInformacionGeneralResponse response)
        {
            response.PermiteActivar = true;
            response.PermiteApagar = false;
            response.PermiteBloquear = false;
            response.PermiteCambioLimites = false;
            response.PermiteCambioModalidad = false;
            response.PermiteConsultaPin = false;
            response.Activa = false;
            response.Encendida = true;
            response.PendienteActivar = true;
            response.FechaCaducidad = DateTime.Now.AddYears(1);
            response.Moneda = "Euro";
            response.CuentaAsociada = "44444444444444444444";
            response.AmpliacionModalidadPago = "";
            response.LimiteDiarioCajero = 400;
            response.LimiteDiarioCompras = 150;
            response.LimiteMensual = 6000;
            response.NifTitular = "123456789A";
            response.TarjetaPrincipalAsociada = "888888888888888888";
            response.ModalidadPago = "Modalidad de Pago Demo";
            response.NombreEstampacion = "Nombre Estampacion Demo";
            response.NombreTarjeta = "Nombre de Tarjeta Demo";
            response.OperatoriaCajero = EnumOperatoriaCajeroServiceResponse.Activado;
            response.OperatoriaComercio = EnumOperatoriaComercioServiceResponse.Activado;
            response.OperatoriaInternet = EnumOperatoriaInternetServiceResponse.Activado;
            response.ReferenciaPropuestaContractual = "Referencia propuesta contractual Demo";
            response.Situacion = "pdte.activar";
            response.SituacionSimplificada = "pdte.activar";
        }

        /// <summary>
        /// Fills the profile for the card treated as expired. Every Permite flag is false while
        /// Activa and Encendida stay true, and only the two Situacion texts set it apart from the
        /// active profile's data fields.
        /// </summary>
        private static void TarjetaInformacionGeneralCaducada(GetTarjetasInformacionGeneralResponse response)
        {
            response.PermiteActivar = false;
            response.PermiteApagar = false;
            response.PermiteBloquear = false;
            response.PermiteCambioLimites = false;
            response.PermiteCambioModalidad = false;
            response.PermiteConsultaPin = false;
            response.Activa = true;
            response.Encendida = true;
            response.PendienteActivar = false;
            response.FechaCaducidad = DateTime.Now.AddYears(1);
            response.Moneda = "Euro";
            response.CuentaAsociada = "44444444444444444444";
            response.AmpliacionModalidadPago = "";
            response.LimiteDiarioCajero = 400;
            response.LimiteDiarioCompras = 150;
            response.LimiteMensual = 6000;
            response.NifTitular = "123456789A";
            response.TarjetaPrincipalAsociada = "888888888888888888";
            response.ModalidadPago = "Modalidad de Pago Demo";
            response.NombreEstampacion = "Nombre Estampacion Demo";
            response.NombreTarjeta = "Nombre de Tarjeta Demo";
            response.OperatoriaCajero = EnumOperatoriaCajeroServiceResponse.Activado;
            response.OperatoriaComercio = EnumOperatoriaComercioServiceResponse.Activado;
            response.OperatoriaInternet = EnumOperatoriaInternetServiceResponse.Activado;
            response.ReferenciaPropuestaContractual = "Referencia propuesta contractual Demo";
            response.Situacion = "Bloqueada";
            response.SituacionSimplificada = "caducada Demo";
        }

        /// <summary>
        /// Returns the same five entries on every call, whatever the request holds. They are built
        /// before PreExecute runs.
        /// </summary>
        public async Task<GetDatosEconomicosResponse> GetDatosEconomicos([Body] GetDatosEconomicosRequest request)
        {
            // The Pan values are the same five numbers as in the constructor's card list, so the
            // list and this response stay in step. Two entries share ModalidadPago "2".
            var response = new GetDatosEconomicosResponse
            {
                DatosEconomicosTarjetas = new List<DatosEconomicos>
                {
                    new DatosEconomicos { ModalidadPago = "0", Pan = "5555555555555555", SaldoCredito = 0 },
                    new DatosEconomicos { ModalidadPago = "1", Pan = "4444444444444444", SaldoCredito = 0 },
                    new DatosEconomicos { ModalidadPago = "2", Pan = "6666666666666666", SaldoCredito = 0 },
                    new DatosEconomicos { ModalidadPago = "3", Pan = "7777777777777777", SaldoCredito = 0 }
                    ,new DatosEconomicos { ModalidadPago = "2", Pan = "9999999999999999", SaldoCredito = 0 }
                }
            };

            await PreExecute();
            // Wrapping the response in Task.FromResult and awaiting it just yields the same
            // object, so the method's result is the response built above.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Picks one of two fixed responses by exact string comparison on the card number. A null
        /// or any other value takes the else branch.
        /// </summary>
        public async Task<GetDatosEconomicosAmpliadosResponse> GetDatosEconomicosAmpliados([AliasAs("pan")] string pan)
        {
            GetDatosEconomicosAmpliadosResponse response = new GetDatosEconomicosAmpliadosResponse();

            if (pan == "9999999999999999")
            {
                // Full response for the fractioned-credit card: every limit has a matching
                // available amount below it, for example LimitePrepago 1000 with DisponiblePrepago
                // 900.
                response = new GetDatosEconomicosAmpliadosResponse
                {
                    DescripcionModalidadPago = "FRACCIONADO",
                    ModalidadPago = "2",
                    PorcentajeReembolso = 10,
                    ReembolsoMinimo = 35,

                    LimitePrepago = 1000,
                    DisponiblePrepago = 900,

                    LimiteCredito = 1200,
                    DisponibleCredito = 1100,

                    LimiteDiarioComercios = 1500,
                    DisponibleDiarioComercios = 1400,

                    LimiteDiarioCajerosOnLine = 100,
                    DisponibleDiarioCajerosOnLine = 90,

                    LimiteDiarioCargaTarjetasPrepago = 800,
                    DisponibleDiarioCargaTarjetasPrepago = 700,

                    ImporteAutorizado = 222,
                    ImporteFinanciado = 333
                };
            }
            else
            {
                // Only four properties are set here, so all limit and available amounts keep the
                // defaults of the response type.
                response = new GetDatosEconomicosAmpliadosResponse
                {
                    DescripcionModalidadPago = "DIFERIDO",
                    ModalidadPago = "1",
                    PorcentajeReembolso = 0,
                    ReembolsoMinimo = 0
                };
            }

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Wraps the shared list built in the constructor. No copy is made, and the result is the
        /// same for any argument.
        /// </summary>
        public async Task<GetTarjetasResponse> GetMisTarjetas(bool ampliarInformacion = false)
        {
            GetTarjetasResponse response = new GetTarjetasResponse() { Tarjetas = listTarjetas };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same BIN and the default plastic image for any card number.
        /// </summary>
        public async Task<GetPlasticoTarjetaResponse> GetPlasticoTarjeta([AliasAs("numeroTarjeta")] string numeroTarjeta)
        {
            var response = new GetPlasticoTarjetaResponse()
            {
                Bin = "12345678",
                Plastico = DemoConstants.ImagenPlasticoTarjetaDefault
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Chooses the status profile by exact match on the card number. For example,
        /// "5555555555555555" (Tarjeta 2 in the list) gets the pending-activation profile,
        /// "6666666666666666" (Tarjeta 3) gets the expired profile, and anything else, including
        /// null, gets the active profile.
        /// </summary>
        public async Task<GetTarjetasInformacionGeneralResponse> GetTarjetaInformacionGeneral([AliasAs("numeroTarjeta")] string numeroTarjeta)
        {
            // The response is created here and filled in place by one of the static helpers, which
            // set every field they cover on this instance.
            GetTarjetasInformacionGeneralResponse response = new GetTarjetasInformacionGeneralResponse();

            if (numeroTarjeta == "5555555555555555")
            {
                TarjetaInformacionGeneralPermiteActivar(response);
            }
            else if (numeroTarjeta == "6666666666666666")
            {
                TarjetaInformacionGeneralCaducada(response);
            }
            else
            {
                TarjetaInformacionGeneralActiva(response);
            }

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns fixed bounds for any card. The limits set by the status profiles fall inside
        /// them: a cash-machine limit of 400 against a maximum of 600, a purchase limit of 150
        /// against 800, and a monthly limit of 6000 against 10000.
        /// </summary>
        public async Task<GetRestriccionesCambiarLimitesTarjetaResponse> ObtenerRestriccionesCambiarLimitesTarjeta([AliasAs("{tarjeta}")] string tarjeta)
        {
            var response = new GetRestriccionesCambiarLimitesTarjetaResponse()
            {
                LimiteDiarioCajeroMaximo = 600,
                LimiteDiarioCajeroMinimo = 0,
                LimiteDiarioCajeroMultiplo = 3,
                LimiteDiarioComprasMaximo = 800,
                LimiteDiarioComprasMinimo = 0,
                LimiteDiarioComprasMultiplo = 2,
                LimiteMensualMaximo = 10000,
                LimiteMensualMinimo = 0,
                LimiteMensualMultiplo = 2,
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<GetInformacionImpresionTarjetaResponse> GetInformacionImpresionTarjeta([AliasAs("numeroTarjeta")] string numeroTarjeta)
        {
            // Same BIN and default image as GetPlasticoTarjeta, here with explicit dimensions and
            // fixed fee data for any card number.
            var response = new GetInformacionImpresionTarjetaResponse()
            {
                Bin = "12345678",
                Plastico = new Plastico
                {
                    Alto = 550,
                    Ancho = 347,
                    Imagen = DemoConstants.ImagenPlasticoTarjetaDefault
                },
                BonificacionCuota = "10%",
                CondicionesCobro = "Condiciones de cobro demo",
                Nombre = "VISA",
                TarifaAnualOtras = 5.0,
                TarifaAnualPrincipal = 5.0,

                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Builds the five cards once per instance. The local variable names don't always match the
        /// properties they feed, so read the assignments rather than the names.
        /// </summary>
        public TarjetasInformacionServiceDemo()
        {
            // For example, disp (120) fills Disponible, SaldoCredito, SaldoPrepago and Saldo of
            // Tarjeta 1, while Tarjeta 2 gets Disponible 900 from saldoCredito and SaldoCredito
            // 1500 from disponible.
            int disp = 120;
            int gastado = 5;
            int limite = 510;
            int saldoCredito = 900;
            int disponible = 1500;
            int saldoPrepago = 600;
            int saldo = 2000;
            int limiteCredTramifrac = 700;
            int disponibleCredTramifrac = 1772;

            listTarjetas = new List<Tarjeta>()
            {
                 new Tarjeta
                 {
                    // Tarjeta 1's Pan matches no special case in GetTarjetaInformacionGeneral, so
                    // that method gives it the active profile. GetDatosEconomicosAmpliados gives
                    // it the DIFERIDO response.
                    Disponible = disp,
                    EsTarjetaPfm = false,
                    Gastado = gastado,
                    NombreTarjeta = "Tarjeta 1",
                    Pan = "4444444444444444",
                    PermisosOperaciones = null,
                    Plastico = "",
                    SaldoCredito = disp,
                    SaldoPrepago = disp,
                    Tipo = TipoTarjeta.DebitoCredito,
                    Saldo = disp,
                    Limite = limite,
                    Moneda = "€",
                    Bloqueable = false
                 },
                new Tarjeta
                {
                    Disponible = saldoCredito,
                    EsTarjetaPfm = false,
                    Gastado = gastado,
                    NombreTarjeta = "Tarjeta 2",
                    Pan = "5555555555555555",
                    PermisosOperaciones = null,
                    Plastico = "",
                    SaldoCredito = disponible,
                    SaldoPrepago = saldoPrepago,
                    Tipo = TipoTarjeta.Credito,
                    Saldo = saldoCredito,
                    Limite =limite,
                    Moneda = "€",
                    Bloqueable = false
                },
                new Tarjeta
                {
                    Disponible = saldo,
                    EsTarjetaPfm = false,
                    Gastado =gastado,
                    NombreTarjeta = "Tarjeta 3",
                    Pan = "6666666666666666",
                    PermisosOperaciones = null,
                    Plastico = "",
                    SaldoCredito = saldo,
                    SaldoPrepago = limiteCredTramifrac,
                    Tipo = TipoTarjeta.Prepago,
                    Saldo = saldo,
                    Limite = limiteCredTramifrac,
                    Moneda = "€",
                    Bloqueable = false
                },
                new Tarjeta
                {
                    Disponible = saldo,
                    EsTarjetaPfm = false,
                    Gastado = gastado,
                    NombreTarjeta = "Tarjeta 4",
                    Pan = "7777777777777777",
                    PermisosOperaciones = null,
                    Plastico = "",
                    SaldoCredito = saldo,
                    SaldoPrepago = limiteCredTramifrac,
                    Tipo = TipoTarjeta.Debito,
                    Saldo = saldo,
                    Limite =limiteCredTramifrac,
                    Moneda = "€",
                    Bloqueable = false
                },
                new Tarjeta
                {
                    Disponible = disponibleCredTramifrac,
                    EsTarjetaPfm = false,
                    Gastado = gastado,
                    NombreTarjeta = "Tarjeta Credito fraccionada",
                    Pan = "9999999999999999",
                    PermisosOperaciones = null,
                    Plastico = "",
                    SaldoCredito = disponible,
                    SaldoPrepago = saldoPrepago,
                    Tipo = TipoTarjeta.Credito,
                    Saldo = saldoCredito,
                    Limite =limite,
                    Moneda = "€",
                    Bloqueable = false
                }
            };
        }
    }
}
