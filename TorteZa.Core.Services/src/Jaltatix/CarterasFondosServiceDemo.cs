/*
 * Returns fixed sample data for the fund-portfolio contract ICarterasFondosService: account
 * information, current position, movement list, movement detail and returns. Each method follows
 * the same sequence: it builds the whole response from literals, awaits the inherited PreExecute,
 * and then hands back the object it already built through Task.FromResult. No state is shared
 * between methods or between calls, and each call creates new response objects. From one call to
 * the next, only the dates computed from DateTime.Now change. The same sample account numbers,
 * holder name and "Cartera Evolucion" model recur across the responses, so data shown from
 * different methods agrees.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Servicio REST de Operación. Demo
    /// </summary>
    public  class CarterasFondosServiceDemo : BaseServiceDemo, ICarterasFondosService
    {

        /// <summary>
        /// Consulta información de la cuenta de fondos
        /// </summary>
		public async Task<GetInformacionCuentaResponse> GetInformacionCuenta(string numeroCuenta)
        {

            // The response is built in full before PreExecute runs, so PreExecute cannot see or
            // change it. FechaAlta takes the current clock time, so it differs on every call. The
            // one entry in Intervinientes uses the same holder name and count as NumeroTitulares =
            // 1, which keeps the holder list and the counters in agreement for whoever renders
            // them.
            GetInformacionCuentaResponse response = new GetInformacionCuentaResponse()
            {
                CuentaCartera = "43123456",
                CarteraModelo = CarteraModelo.Modelo4,
                DescripcionCarteraModelo = "Cartera Evolucion",
                CuentaFondos = "4412340000",
                CondicionesTitularidad = "0",
                VentanaCorrespondencia1 = "LUCIA MUESTRA MUESTRA",
                VentanaCorrespondencia2 = "0",
                VentanaCorrespondencia3 = "CL EJEMPLO 1 1",
                VentanaCorrespondencia4 = "0",
                VentanaCorrespondencia5 = "00000 CIUDAD EJEMPLO",
                VentanaCorrespondencia6 = "0",
                NumeroTitulares = 1,
                NumeroRepresentantes = 0,
                NumeroUsufructuarios = 0,
                NumeroReceptoresCorreo = 0,
                ViaCorreo = "1",
                FechaAlta = DateTime.Now,
                CuentaAsociadaCargosCCC = "20850112345678912345",
                CuentaAsociadaAbonosCCC = "20850112345678912345",
                DescripcionCondicionesTitularidad = "SIN CONDICIONES",
                Intervinientes = new List<IntervinienteDto>() { new IntervinienteDto() { TipoRelacion = "T", NumeroRelacion = "001", ClalfCliente = "0 0012345678 00", PorcentajeParticipacion = 0M, NombreCliente = "LUCIA MUESTRA MUESTRA", NifCliente = "12345678A", IndicadorDomicilio = "01", ReceptorCorrespondencia = "1" } },
                PerfilMifidTitular = new PerfilMifidDto { Codigo = 4, Descripcion = "Moderado" }
            };

            // Runs the shared pre-step inherited from BaseServiceDemo after the response exists.
            // If it throws, the exception propagates out of this method and the built response is
            // discarded.
            await PreExecute();

            // Task.FromResult wraps an object that already exists, so awaiting it completes at
            // once. The result is the same as returning response directly.
            return await Task.FromResult(response);
        }


        /// <summary>
        /// Información de utilidad relativa a la composición actual de fondos de inversión de una
        /// cuenta de participaciones                                    
        /// </summary>
		public async Task<GetPosicionCuentaResponse> GetPosicionCuenta(string numeroCuenta)
        {

            // The fund weights in FondosCartera roughly match Saldo divided by SaldoTotal. For
            // example, 2701.5 / 25084 gives about 10.77%, close to the stated 10.7694, and 2361.04
            // / 25084 gives about 9.41%. The four family percentages add up to 0 + 27 + 29 + 42 =
            // 98. FechaLiquidacion (25 days ago) and FechaComentario (15 days ago) are computed
            // from the clock on each call, so they move forward with the current date. If a value
            // here is edited, the related totals have to be adjusted by hand, because nothing
            // recalculates them.
            GetPosicionCuentaResponse response = new GetPosicionCuentaResponse()
            {
                CuentaCartera = "43123456",
                FechaPosicion = DateTime.Now,
                CarteraModelo = CarteraModelo.Modelo4,
                DescripcionCarteraModelo = "Cartera Evolucion",
                CarteraModeloEnFecha = "000000004",
                DescripcionCarteraModeloEnFecha = "Cartera Evolucion",
                SaldoTotal = 25084,
                SaldoPatrimonial = 25084,
                PorcentajeFondosMonetarios = 0M,
                PorcentajeFondosRentaFija = 27,
                PorcentajeFondosRentaVariable = 29,
                PorcentajeFondosOtros = 42,
                NombrePrimerTitular = "LUCIA MUESTRA MUESTRA",
                CuentaFondos = "4412340000",
                CuentaAsociadaCCC = "20850112345678912345",
                FondosCartera = new List<FondosCarteraDto>() { 
                    new FondosCarteraDto{ CodigoValor = "0312345678",
                                          DescripcionValor = "TALVOTIX OPORTUNIDAD FI",
                                          TipoFondo = "2",
                                          Participaciones = 363.01577M,
                                          Saldo = 2701.5M,
                                          Porcentaje = 10.7694M,
                                          Importe = null,
                                          FechaLiquidacion = DateTime.Now.AddDays(-25),
                                          Gastos = null,
                                          ParticipacionesBloqueadas = null,
                                          SaldoBloqueado = null,
                                          Activo = true,
                                          CodigoISIN = "ES0123456889",
                                          Familia = "1",
                                          EsGestoraTalvotix = true,
                                          FechaComentario = DateTime.Now.AddDays(-15),
                                          DescripcionFamilia = "FONDOS DE RENTA FIJA",
                                          EsAsg = false,
                                          NombreFondo = "OPORTUNIDADB",
                                          CarteraGestionada = "B",
                                          NivelRiesgo = 2},

                    new FondosCarteraDto{ CodigoValor = "0122345678",
                                          DescripcionValor = "TALVOTIX AHORRO RENTA FIJA FI",
                                          TipoFondo = "2",
                                          Participaciones = 340.45077M,
                                          Saldo = 2361.04M,
                                          Porcentaje = 9.4122M,
                                          Importe = null,
                                          FechaLiquidacion = DateTime.Now.AddDays(-25),
                                          Gastos = null,
                                          ParticipacionesBloqueadas = null,
                                          SaldoBloqueado = null,
                                          Activo = true,
                                          CodigoISIN = "ES1203456889",
                                          Familia = "1",
                                          EsGestoraTalvotix = true,
                                          FechaComentario = DateTime.Now.AddDays(-15),
                                          DescripcionFamilia = "FONDOS DE RENTA FIJA",
                                          EsAsg = false,
                                          NombreFondo = "AHORRORFB",
                                          CarteraGestionada = "B",
                                          NivelRiesgo = 2}
                }
            };

            // The same pre-step as in the other methods. Its position after construction means a
            // failure here loses the built response.
            await PreExecute();

            // Returns the prebuilt position through an already completed task.
            return await Task.FromResult(response);
        }


        /// <summary>
        /// Consulta la lista de operaciones de fondos de inversión                                    
        /// </summary>
		public async Task<GetConsultaMovimientosResponse> GetConsultaMovimientosCuenta(string numeroCuenta, bool soloPendientes)
        {

            // Holds a single liquidated ("LI") contribution whose NumeroEvento is 2.
            // GetDetalleMovimientoCuenta also reports event 2, so selecting this movement and
            // asking for its detail gives matching data. The operation date is 15 days ago and the
            // settlement date 14 days ago, both taken from the clock on each call.
            GetConsultaMovimientosResponse response = new GetConsultaMovimientosResponse()
            {
                Movimientos = new List<MovimientoCarteraDto>() { new MovimientoCarteraDto { FechaOperacion = DateTime.Now.AddDays(-15), NumeroEvento = 2, TipoOperacion = "SUSI", DescripcionOperacion = "APORTACION INICIAL", CuentaContrapartida = "", SituacionOperacion = "LI", DescripcionSituacionOperacion = "LIQUIDADA", FechaLiquidacion = DateTime.Now.AddDays(-14), Importe = 2000.0M, IndicadorRetrocesion = "0" } }
            };

            // Runs the inherited pre-step after the list is built.
            await PreExecute();

            // Hands back the fixed movement list as a completed task.
            return await Task.FromResult(response);
        }


        /// <summary>
        /// Consulta el detalle de una operación de fondos de inversión
        /// </summary>
		public async Task<GetDetalleMovimientoResponse> GetDetalleMovimientoCuenta(string numeroCuenta, int numeroEvento)
        {

            // The header reports NumeroEvento 2 with operation type "SUSI", matching the entry in
            // the movement list. In the nested movement, Importe follows from ValorLiquidativo ×
            // Participaciones: 6.434123 × 3108.42674 ≈ 20000. Changing either factor without
            // updating Importe would break that relation. Several optional fields are left null or
            // empty, so the consuming side meets both absent and present values. Header dates are
            // set to 14 days before the current time.
            GetDetalleMovimientoResponse response = new GetDetalleMovimientoResponse()
            {
                CuentaCartera = "43123456",
                CarteraModelo = 0,
                DescripcionCarteraModelo = "Cartera Evolucion",
                FechaOperacion = DateTime.Now.AddDays(-14),
                NumeroEvento = 2,
                TipoOperacion = "SUSI",
                DescripcionOperacion = "APORTACION INICIAL",
                CuentaContrapartida = "20812345679812345678",
                SituacionOperacion = "LI",
                DescripcionSituacionOperacion = "LIQUIDADA",
                FechaLiquidacion = null,
                Importe = 2000,
                Gastos = 0,
                Retencion = 0,
                ValorAdquisicion = 0,
                GananciaPatrimonial = 0,
                FechaSolicitud = DateTime.Now.AddDays(-14),
                HoraSolicitud = "14374567",
                CanalOrden = "TP",
                CarteraModeloOrigen = null,
                NombreCarteraOrigen = null,
                CarteraModeloDestino = null,
                NombreCarteraDestino = null,
                MovimientosOperacion = new List<MovimientoOperacionDto>() { new MovimientoOperacionDto
                                                                                { CuentaCartera = "43001210", 
                                                                                  NumeroEvento = 1, 
                                                                                  NumeroMovimiento = 2,
                                                                                  NumeroEventoMaximo = 0,
                                                                                  FechaValor = DateTime.Now.AddDays(-14),
                                                                                  TipoMovimiento = "",
                                                                                  DescripcionMovimiento = "APORTACION",
                                                                                  TipoCuentaContrapartida = "",
                                                                                  CuentaContrapartidaOrigen = "20812345678912345678",
                                                                                  CuentaContrapartidaDestino = "TALVOTIX AHORRO RENT",
                                                                                  SituacionOperacion = "LI",
                                                                                  DescripcionSituacionOperacion = "LIQUIDADA",
                                                                                  Importe = 20000,
                                                                                  Gastos = 0,
                                                                                  Retencion = 0,
                                                                                  ValorAdquisicion = 0,
                                                                                  GananciaPatrimonial = 0,
                                                                                  SignoGananciaPatrimonial = null,
                                                                                  CarteraModeloOrigen = "",
                                                                                  NombreCarteraOrigen = "",
                                                                                  CarteraModeloDestino = "",
                                                                                  NombreCarteraDestino = "",
                                                                                  FechaOperacion = DateTime.Now.AddDays(-14),
                                                                                  ValorLiquidativo = 6.434123M,
                                                                                  Participaciones = 3108.42674M,
                                                                                  NumeroMovimientoFondo = "1437001"}}
            };


            // Runs the inherited pre-step once the detail object is complete.
            await PreExecute();

            // Returns the prebuilt detail through an already completed task.
            return await Task.FromResult(response);
        }


        /// <summary>
        /// Información sobre rentabilidad histórica, año en curso y últimos 12 meses, evolución patrimonial 
        /// y rendimientos por periodos
        /// </summary>
		public async Task<GetRentabilidadesCuentaResponse> GetRentabilidadesCuenta(string numeroCuenta)

        {
            // Información sobre rentabilidad histórica, año en curso y últimos 12 meses, evolución patrimonial 
            // y rendimientos por periodos
            GetRentabilidadesCuentaResponse response = new GetRentabilidadesCuentaResponse()
            {
                CarteraModelo = CarteraModelo.Modelo4,
                DescripcionCarteraModelo = "Cartera Evolucion",
                RentabilidadHistorica = 16.286M,
                RentabilidadAnyoActual = 0.0M,
                RentabilidadDoceMeses = 0.0108M,
                NombrePrimerTitular = "LUCIA MUESTRA MUESTRA",
                CuentaFondos = "43123456",
                SaldoPatrimonio = 25084.78M,
                EvolucionPatrimonial = new List<EvolucionPatrimonialDto>() { 
                            new EvolucionPatrimonialDto{ Periodo = "ENERO 2024",
                                                        SaldoInicioPeriodo = 25084.78M,
                                                        Aportacion = 0.0M,
                                                        Reembolso = 0.0M,
                                                        SaldoFinPeriodo = 25084.78M,
                                                        Revalorizacion = 0.0M,
                                                        FechaInicioPeriodo = new DateTime(2023,12, 31),
                                                        FechaFinPeriodo = new DateTime(2024, 1, 31)},
                            new EvolucionPatrimonialDto{ Periodo = "2023",
                                                        SaldoInicioPeriodo = 18329.3M,
                                                        Aportacion = 0.0M,
                                                        Reembolso = 0.0M,
                                                        SaldoFinPeriodo = 25084.78M,
                                                        Revalorizacion = 6755.48M,
                                                        FechaInicioPeriodo = new DateTime(2022,12, 31),
                                                        FechaFinPeriodo = new DateTime(2023, 12, 31)}}
            };

            // In EvolucionPatrimonial, the "2023" row follows SaldoInicioPeriodo + Aportacion −
            // Reembolso + Revalorizacion = SaldoFinPeriodo, that is 18329.3 + 0 − 0 + 6755.48 =
            // 25084.78. That result also equals SaldoPatrimonio. The "ENERO 2024" row starts and
            // ends at 25084.78 with zero revaluation. These period dates are fixed calendar
            // values, not offsets from DateTime.Now, so unlike the other methods' dates they do
            // not move with the clock. The pre-step runs after all of this is built.
            await PreExecute();

            // Returns the prebuilt returns data as a completed task.
            return await Task.FromResult(response);
        }
    }
}
