/*
 * Answers every goal query of IConsultasMetasService with responses built from literal values held
 * in memory. The constructor builds four Meta objects once and keeps them in fields.
 * GetDetalleMeta picks one of them by id, and ObtenerMetas returns all four. The other methods
 * build a new response on each call and mostly ignore their arguments; only
 * GetDetalleMovimientoTransferenciaPeriodica echoes values from its request. Each method fills in
 * its response, awaits PreExecute from BaseServiceDemo, and then returns the response, so whatever
 * PreExecute does runs on every call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// Inherits PreExecute from BaseServiceDemo and implements IConsultasMetasService, so callers that
/// depend on the interface receive this fixed data.
/// </summary>
public class ConsultasMetasServiceDemo : BaseServiceDemo, IConsultasMetasService
{
    /// <summary>
    /// Each field is assigned once, in the constructor, and read only by GetDetalleMeta and
    /// ObtenerMetas, so both methods return what these fields hold for the lifetime of the
    /// instance.
    /// </summary>
    private Meta vehiculo;
    /// <summary>
    /// Goal in the paused state; its only saving method is also paused.
    /// </summary>
    private Meta estudios;
    /// <summary>
    /// Goal whose only saving method is a percentage of income.
    /// </summary>
    private Meta viaje;
    /// <summary>
    /// Goal whose only saving method is card rounding; GetDetalleMeta also returns it for any id it
    /// does not recognise.
    /// </summary>
    private Meta reformarCocina;

    /// <summary>
    /// Builds the four goals. Every DateTime.Now and Guid.NewGuid inside these initializers is
    /// evaluated here, once per instance, and never again on later calls.
    /// </summary>
    public ConsultasMetasServiceDemo()
    {
        // FechaLimite is five years after the moment the service was constructed, not after the
        // call, so it stays fixed while a long-lived instance is in use. The Id literal here must
        // match the first branch in GetDetalleMeta and the MetaId/IdMeta of each saving method
        // below, or the lookup and the links between them break.
        vehiculo = new Meta
        {
            Categoria = CategoriaEnum.Vehiculo,
            CreatorNici = 123456,
            CuentaMetasAsociada = "44444444444444444444",
            Estado = EstadoMeta.Activa,
            FechaCreacion = new DateTime(2022, 6, 1),
            FechaLimite = DateTime.Now.AddYears(5),
            FechaModificacion = null,
            Id = new Guid("e17b010e-d2e6-4d18-b8e6-74f10706793b"),
            Importe = 15000,
            SaldoMeta = 2040,
            MetodosAhorroAsociados = new MetodosAhorroAsociados
            {
                TransferenciasPeriodicas = new List<TransferenciaPeriodica>
                {
                    new TransferenciaPeriodica
                    {
                        // Monthly transfer of 100. Its Acumulado of 2040 equals the parent's
                        // SaldoMeta and the total of the 17 movements of 120 in GetMovimientosMeta
                        // (17 × 120 = 2040). Its Id comes from Guid.NewGuid, so it differs between
                        // instances but stays the same across calls on one instance.
                        // FechaUltimaSincronizacion is fixed at 15 days before construction.
                        Importe = 100,
                        Id = Guid.NewGuid(),
                        CuentaCccMetasDestino = "44444444444444444444",
                        CuentaOrigenCcc = "22222222220322222222",
                        Estado = EstadoMetodoAhorro.Activa,
                        FechaComienzo = new DateTime(2022, 7, 10),
                        FechaCreacion = new DateTime(2022, 7, 10),
                        FechaModificacion = null,
                        MetaId = new Guid("e17b010e-d2e6-4d18-b8e6-74f10706793b"),
                        NombreTitular = "DEMO",
                        Periodicidad = Periodicidad.Mensual,
                        Acumulado = 2040,
                        FechaUltimaSincronizacion = DateTime.Now.AddDays(-15)
                    }
                },
                AhorrosPorcentualesIngresos = new List<AhorroPorcentualIngreso>
                {
                    new AhorroPorcentualIngreso
                    {
                        // Percentage saving of 1.25 with a cap of 1000. FechaInicio is 17 days
                        // after construction, so this method reports a start date still in the
                        // future. IdMeta repeats the vehiculo Id literal so the method points back
                        // to its goal.
                        Estado = EstadoMetodoAhorro.Activa,
                        FechaInicio = DateTime.Now.AddDays(17),
                        IbanCuentaMetasDestino = "ES8512345678901234567890",
                        IbanCuentaOrigen = "ES9811111111110111111111",
                        LimiteAhorroMaximo = 1000,
                        NombreUsuario = "Demo",
                        Porcentaje = 1.25M,
                        Id = Guid.NewGuid(),
                        IdMeta = new Guid("e17b010e-d2e6-4d18-b8e6-74f10706793b"),
                        Acumulado = 156,
                        FechaCreacion = new DateTime(2022, 7, 10),
                        FechaModificacion = new DateTime(2022, 7, 10)
                    }
                },
                RedondeosTarjeta = new List<RedondeoTarjeta>
                {
                    new RedondeoTarjeta
                    {
                        // Card rounding with a multiplier of 2 over the single card listed in
                        // PanTarjetasOrigen. FechaComienzo is 14 days after construction, so this
                        // method also starts in the future.
                        Estado = EstadoMetodoAhorro.Activa,
                        Id = Guid.NewGuid(),
                        IdMeta = new Guid("e17b010e-d2e6-4d18-b8e6-74f10706793b"),
                        Acumulado = 250,
                        FechaCreacion = new DateTime(2023, 8, 1),
                        FechaModificacion = new DateTime(2023, 8, 1),
                        CuentaMetasDestinoIban = "ES8512345678901234567890",
                        FactorMultiplicador = 2,
                        FechaComienzo = DateTime.Now.AddDays(14),
                        PanTarjetasOrigen = new List<string> { "555555555555555" }
                    }
                }
            },
            Nombre = "Meta Vehiculo DEMO"
        };

        // Both the goal and its transfer are in the paused state, which gives a paused case next
        // to the active ones. Its Id literal must stay in sync with the third branch of
        // GetDetalleMeta.
        estudios = new Meta
        {
            Categoria = CategoriaEnum.Estudios,
            CreatorNici = 123456,
            CuentaMetasAsociada = "44444444444444444444",
            Estado = EstadoMeta.Pausada,
            FechaCreacion = new DateTime(2022, 7, 1),
            FechaLimite = DateTime.Now.AddYears(5),
            FechaModificacion = null,
            Id = new Guid("e17b010e-d2e6-4d18-b8e6-74f10706793c"),
            Importe = 8000,
            SaldoMeta = 2040,
            MetodosAhorroAsociados = new MetodosAhorroAsociados
            {
                TransferenciasPeriodicas = new List<TransferenciaPeriodica>
                {
                    new TransferenciaPeriodica
                    {
                        // Weekly transfer of 30. Only TransferenciasPeriodicas is set on this
                        // goal, so the other saving-method lists keep whatever default
                        // MetodosAhorroAsociados gives them, and code that reads them has to cope
                        // with that.
                        Importe = 30,
                        Id = Guid.NewGuid(),
                        CuentaCccMetasDestino = "44444444444444444444",
                        CuentaOrigenCcc = "22222222220322222222",
                        Estado = EstadoMetodoAhorro.Pausada,
                        FechaComienzo = new DateTime(2023, 7, 15),
                        FechaCreacion = new DateTime(2023, 7, 15),
                        FechaModificacion = null,
                        MetaId = new Guid("e17b010e-d2e6-4d18-b8e6-74f10706793c"),
                        NombreTitular = "DEMO",
                        Periodicidad = Periodicidad.Semanal,
                        Acumulado = 2040,
                        FechaUltimaSincronizacion = DateTime.Now.AddDays(-5)
                    }
                }
            },
            Nombre = "Meta Estudios DEMO"
        };

        // Only AhorrosPorcentualesIngresos is set here. Its Id literal is the one checked second
        // in GetDetalleMeta.
        viaje = new Meta
        {
            Categoria = CategoriaEnum.Viajes,
            CreatorNici = 123456,
            CuentaMetasAsociada = "44444444444444444444",
            Estado = EstadoMeta.Activa,
            FechaCreacion = new DateTime(2023, 7, 14),
            FechaLimite = DateTime.Now.AddYears(5),
            FechaModificacion = null,
            Id = new Guid("e17b010e-d2e6-4d18-b8e6-74f10706888c"),
            Importe = 5400,
            SaldoMeta = 240,
            MetodosAhorroAsociados = new MetodosAhorroAsociados
            {
                AhorrosPorcentualesIngresos = new List<AhorroPorcentualIngreso>
                {
                    new AhorroPorcentualIngreso
                    {
                        // Percentage of 2.50 with a cap of 100, starting seven days after
                        // construction. IdMeta repeats the viaje Id literal.
                        Estado = EstadoMetodoAhorro.Activa,
                        FechaInicio = DateTime.Now.AddDays(7),
                        IbanCuentaMetasDestino = "ES8512345678901234567890",
                        IbanCuentaOrigen = "ES8509876543210321654970",
                        LimiteAhorroMaximo = 100,
                        NombreUsuario = "Demo",
                        Porcentaje = 2.50M,
                        Id = Guid.NewGuid(),
                        IdMeta = new Guid("e17b010e-d2e6-4d18-b8e6-74f10706888c"),
                        Acumulado = 250,
                        FechaCreacion = new DateTime(2023, 7, 1),
                        FechaModificacion = new DateTime(2023, 7, 1)
                    }
                }
            },
            Nombre = "Meta Viaje Ahorro porcentual DEMO"
        };

        // Only RedondeosTarjeta is set. Its Id literal is not tested anywhere in GetDetalleMeta;
        // the final else branch returns this goal for this id as well as for any unknown id.
        reformarCocina = new Meta
        {
            Categoria = CategoriaEnum.Hogar,
            CreatorNici = 123456,
            CuentaMetasAsociada = "44444444444444444444",
            Estado = EstadoMeta.Activa,
            FechaCreacion = new DateTime(2023, 8, 14),
            FechaLimite = DateTime.Now.AddYears(5),
            FechaModificacion = null,
            Id = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e"),
            Importe = 2500,
            SaldoMeta = 240,
            MetodosAhorroAsociados = new MetodosAhorroAsociados
            {
                RedondeosTarjeta = new List<RedondeoTarjeta>
                {
                    new RedondeoTarjeta
                    {
                        // Same rounding setup as the vehiculo goal (multiplier 2, one card), but
                        // it starts seven days after construction and its IdMeta points to this
                        // goal.
                        Estado = EstadoMetodoAhorro.Activa,
                        Id = Guid.NewGuid(),
                        IdMeta = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e"),
                        Acumulado = 250,
                        FechaCreacion = new DateTime(2023, 7, 1),
                        FechaModificacion = new DateTime(2023, 7, 1),
                        CuentaMetasDestinoIban = "ES8512345678901234567890",
                        FactorMultiplicador = 2,
                        FechaComienzo = DateTime.Now.AddDays(7),
                        PanTarjetasOrigen = new List<string> { "555555555555555" }
                    }
                }
            },
            Nombre = "Meta Reforma Cocina Redondeo DEMO"
        };
    }

    /// <summary>
    /// Returns one of the four goals built in the constructor by comparing the id against three
    /// Guid literals in order. Any id that matches none of them, including malformed or unknown
    /// ids, gets reformarCocina, so this method never leaves Meta unset.
    /// </summary>
    public async Task<GetDetalleMetaResponse> GetDetalleMeta([AliasAs("idMeta")] Guid idMeta)
    {
        // The response is filled in completely before PreExecute is awaited, so the lookup does
        // not depend on anything PreExecute does.
        var response = new GetDetalleMetaResponse();

        // Checked in order: vehiculo first, then viaje, then estudios. Each literal is parsed into
        // a new Guid on every call and compared by value.
        if (idMeta == new Guid("e17b010e-d2e6-4d18-b8e6-74f10706793b"))
        {
            response.Meta = vehiculo;
        }
        else if (idMeta == new Guid("e17b010e-d2e6-4d18-b8e6-74f10706888c"))
        {
            response.Meta = viaje;
        }
        else if (idMeta == new Guid("e17b010e-d2e6-4d18-b8e6-74f10706793c"))
        {
            response.Meta = estudios;
        }
        else
        {
            // Fallback branch: reformarCocina is returned both for its own Id and for every id not
            // matched above.
            response.Meta = reformarCocina;
        }

        // Awaited after the response is built and before it is returned, so any delay or exception
        // from PreExecute reaches the caller, and an exception means the response is never
        // returned.
        await this.PreExecute();

        // Task.FromResult wraps a task that is already complete, so this await yields response
        // immediately.
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns the same movement history for any idMeta. The argument is not read. The object is
    /// built anew on each call, so every Guid.NewGuid value and every date relative to DateTime.Now
    /// changes from one call to the next.
    /// </summary>
    public async Task<GetMovimientosMetaResponse> GetMovimientosMeta([AliasAs("idMeta")] Guid idMeta)
    {
        // The response carries two separate lists: Movimientos, with
        // MovimientoTransferenciaPeriodica entries, and MovimientoMeta, with the goal's movements
        // across every saving method.
        GetMovimientosMetaResponse response = new GetMovimientosMetaResponse
        {
            Movimientos = new List<MovimientoTransferenciaPeriodica>
            {
                new MovimientoTransferenciaPeriodica
                {
                    // All 17 entries have Importe 120 and CuentaId 1234567890. IdMovimiento and
                    // NumeroMovimiento are both 0 in every entry, so neither can tell entries
                    // apart; only IdMetodoAhorro (fresh per entry) or the date differ. The entries
                    // are listed in ascending date order, and 17 × 120 = 2040.
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 7, 10),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 7, 17),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 7, 24),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 8, 4),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 8, 12),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 8, 15),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 8, 20),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 8, 27),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 9, 1),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 9, 5),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 9, 13),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 9, 20),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 9, 29),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 10, 5),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 10, 6),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 10, 13),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                },
                new MovimientoTransferenciaPeriodica
                {
                    CuentaId = 1234567890,
                    FechaReal = new DateTime(2022, 10, 17),
                    IdMetodoAhorro = Guid.NewGuid(),
                    IdMovimiento = 0,
                    Importe = 120,
                    NumeroMovimiento = 0,
                    Texto2 = string.Empty
                }
            },
            MovimientoMeta = new List<MovimientoMeta>
            {
                new MovimientoMeta()
                {
                    // Dates are offsets from the moment of the call, and the list is not kept in
                    // date order: the entry at -27 days comes before one at -28, and one entry is
                    // dated a day ahead of now. Consumers that need order must sort. A negative
                    // Importe takes money out of the goal; traspaso entries appear with both
                    // signs. The entry at -27 days has no CodigoProductoAsociado. The last two
                    // entries use literal ids instead of new Guids, and "1345678945" matches the
                    // IdMovimiento returned by GetDetalleMovimientoRedondeoTarjeta. (decimal)5.50
                    // and (decimal)2.18 convert double literals; the conversion keeps 15
                    // significant digits, giving 5.5 and 2.18.
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-49),
                    Importe = -10,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TraspasoAhorro,
                    TipoMovimiento = "Traspaso entre metas",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-49),
                    Importe = 25,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TransferenciaPeriodica,
                    TipoMovimiento = "Transferencia periódica",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-49),
                    Importe = 15,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.AportacionExtra,
                    TipoMovimiento = "Aportacion extraordinaria",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-42),
                    Importe = -7,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.RetiradaExtra,
                    TipoMovimiento = "Retidara extraordinaria",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-42),
                    Importe = -17,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TraspasoAhorro,
                    TipoMovimiento = "Traspaso entre metas",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-42),
                    Importe = 25,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TransferenciaPeriodica,
                    TipoMovimiento = "Transferencia periódica",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-35),
                    Importe = 22,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.AportacionExtra,
                    TipoMovimiento = "Aportacion extraordinaria",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-35),
                    Importe = 100,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TraspasoAhorro,
                    TipoMovimiento = "Traspaso entre metas",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-34),
                    Importe = 25,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TransferenciaPeriodica,
                    TipoMovimiento = "Transferencia periódica",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-28),
                    Importe = 13,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.AportacionExtra,
                    TipoMovimiento = "Aportacion extraordinaria",
                    CodigoProductoAsociado = "ES0412345678901234567890"
                },                
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-27),
                    Importe = -20,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TraspasoAhorro,
                    TipoMovimiento = "Traspaso entre metas"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-28),
                    Importe = 25,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TransferenciaPeriodica,
                    TipoMovimiento = "Transferencia periódica",
                    CodigoProductoAsociado = "ES0412345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-19),
                    Importe = -10,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.RetiradaExtra,
                    TipoMovimiento = "Retidara extraordinaria",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-20),
                    Importe = -24,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.RetiradaExtra,
                    TipoMovimiento = "Retidara extraordinaria",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-21),
                    Importe = 25,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TransferenciaPeriodica,
                    TipoMovimiento = "Transferencia periódica",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-12),
                    Importe = -100,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.RetiradaExtra,
                    TipoMovimiento = "Retidara extraordinaria",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-13),
                    Importe = -30,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TraspasoAhorro,
                    TipoMovimiento = "Traspaso entre metas",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-14),
                    Importe = 25,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TransferenciaPeriodica,
                    TipoMovimiento = "Transferencia periódica",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-7),
                    Importe = 10000,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.AportacionExtra,
                    TipoMovimiento = "Retidara extraordinaria",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-7),
                    Importe = 40,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.AportacionExtra,
                    TipoMovimiento = "Retidara extraordinaria",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-6),
                    Importe = 12,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TraspasoAhorro,
                    TipoMovimiento = "Traspaso entre metas",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(-7),
                    Importe = 25,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TransferenciaPeriodica,
                    TipoMovimiento = "Transferencia periódica",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now,
                    Importe = -10,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.RetiradaExtra,
                    TipoMovimiento = "Retidara extraordinaria",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now,
                    Importe = 20,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.AportacionExtra,
                    TipoMovimiento = "Aportación extraordinaria",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now.AddDays(1),
                    Importe = 10,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TraspasoAhorro,
                    TipoMovimiento = "Traspaso entre metas",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= Guid.NewGuid().ToString(),
                    FechaMovimiento = DateTime.Now,
                    Importe = 25,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.TransferenciaPeriodica,
                    TipoMovimiento = "Transferencia periódica",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= "99345678945",
                    FechaMovimiento = DateTime.Now.AddDays(-3),
                    Importe = (decimal)5.50,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.Redondeo,
                    TipoMovimiento = "Redondeo Tarjeta",
                    CodigoProductoAsociado = "12345678901234567890"
                },
                new MovimientoMeta()
                {
                    IdMovimiento= "1345678945",
                    FechaMovimiento = DateTime.Now,
                    Importe = (decimal)2.18,
                    TextoProcedenciaMovimiento = "Cuenta ***916",
                    TipoMetodoAhorro = TipoMetodoAhorro.Redondeo,
                    TipoMovimiento = "Redondeo Tarjeta",
                    CodigoProductoAsociado = "12345678901234567890"
                }
            }
        };

        // Same sequence as the other methods: the full list is built first, then PreExecute is
        // awaited, then the completed task's result is returned.
        await this.PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns all four goals from the fields, together with one fixed balance summary. Two calls
    /// on the same instance give the same goal data, because nothing here rebuilds those objects.
    /// </summary>
    public async Task<ObtenerMetasResponse> ObtenerMetas()
    {
        // Goals appear in declaration order: vehiculo, estudios, viaje, reformarCocina. This
        // differs from the order in which GetDetalleMeta tests them.
        var response = new ObtenerMetasResponse
        {
            Metas = new List<Meta>
            {
                vehiculo,
                estudios,
                viaje,
                reformarCocina,
            },
            SaldosCuentaMetas = new List<SaldosCuentaMetas>
            {
                new SaldosCuentaMetas
                {
                    // The three balances agree: 1000 assigned to goals plus 2000 unassigned equals
                    // the 3000 account balance.
                    CuentaMetasAsociada = "12345678901234567890",
                    SaldoCuentaMetasAsociada = 3000,
                    SaldoTotalAsignadoAMetas = 1000,
                    SaldoSinAsignar = 2000,
                }
            }
        };

        // Awaited only after the response object exists, so PreExecute cannot change which goals
        // are listed.
        await this.PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns eight contributions for any idMeta; the argument is not read. FechaOperacion values
    /// lie between ten days and one day before the call.
    /// </summary>
    public async Task<GetAportacionesEnMetaResponse> GetAportacionesEnMeta([AliasAs("idMeta")] Guid idMeta)
    {
        // A new list is built on every call, so the first entry's Id changes between calls.
        var response = new GetAportacionesEnMetaResponse
        {
            Aportaciones = new List<Aportacion>
            {
                new Aportacion
                {
                    // Only this first entry sets Id. The other seven leave it at the default for
                    // Aportacion, so they share one Id value, and code that keys on Id cannot tell
                    // them apart. The eight amounts total 30045.
                    Id= Guid.NewGuid(),
                    CuentaOrigenCcc = "12345678901234567890",
                    IbanCuentaMetaDestino = "ES1298765432109876543210",
                    Importe = 25000,
                    FechaOperacion = DateTime.Now.AddDays(-10)
                },
                new Aportacion
                {
                    CuentaOrigenCcc = "12345678901234567890",
                    IbanCuentaMetaDestino = "ES1298765432109876543210",
                    Importe = 220,
                    FechaOperacion = DateTime.Now.AddDays(-10)
                },
                new Aportacion
                {
                    CuentaOrigenCcc = "12345678901234567890",
                    IbanCuentaMetaDestino = "ES1298765432109876543210",
                    Importe = 2350,
                    FechaOperacion = DateTime.Now.AddDays(-9)
                },
                new Aportacion
                {
                    CuentaOrigenCcc = "12345678901234567890",
                    IbanCuentaMetaDestino = "ES1298765432109876543210",
                    Importe = 50,
                    FechaOperacion = DateTime.Now.AddDays(-8)
                },
                new Aportacion
                {
                    CuentaOrigenCcc = "12345678901234567890",
                    IbanCuentaMetaDestino = "ES1298765432109876543210",
                    Importe = 20,
                    FechaOperacion = DateTime.Now.AddDays(-7)
                },
                new Aportacion
                {
                    CuentaOrigenCcc = "12345678901234567890",
                    IbanCuentaMetaDestino = "ES1298765432109876543210",
                    Importe = 30,
                    FechaOperacion = DateTime.Now.AddDays(-7)
                },
                new Aportacion
                {
                    CuentaOrigenCcc = "12345678901234567890",
                    IbanCuentaMetaDestino = "ES1298765432109876543210",
                    Importe = 2125,
                    FechaOperacion = DateTime.Now.AddDays(-1)
                },
                new Aportacion
                {
                    CuentaOrigenCcc = "12345678901234567890",
                    IbanCuentaMetaDestino = "ES1298765432109876543210",
                    Importe = 250,
                    FechaOperacion = DateTime.Now.AddDays(-1)
                },
            }
        };

        // Same build-then-PreExecute-then-return sequence as the other queries.
        await this.PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns nine withdrawals for any idMeta; the argument is unused. Unlike
    /// GetAportacionesEnMeta, every entry gets its own Id from Guid.NewGuid on each call.
    /// </summary>
    public async Task<GetRetiradasDeMetaResponse> GetRetiradasDeMeta([AliasAs("idMeta")] Guid idMeta)
    {
        // All nine share the same origin and destination accounts; they differ only in amount,
        // date and Id.
        var response = new GetRetiradasDeMetaResponse
        {
            Retiradas = new List<Retirada>
            {
                new Retirada
                {
                    // The amounts are 50, 100, 500, 50, 100, 20, 100, 80 and 10, for a total of
                    // 1010. Dates range from ten days to one day before the call, oldest first.
                    Id= Guid.NewGuid(),
                    CuentaMetasOrigenCcc = "1298765432109876543210",
                    IbanCuentaDestino = "ES12345678901234567890",
                    Importe = 50,
                    FechaOperacion = DateTime.Now.AddDays(-10)
                },
                new Retirada
                {
                    Id= Guid.NewGuid(),
                    CuentaMetasOrigenCcc = "1298765432109876543210",
                    IbanCuentaDestino = "ES12345678901234567890",
                    Importe = 100,
                    FechaOperacion = DateTime.Now.AddDays(-10)
                },
                new Retirada
                {
                    Id= Guid.NewGuid(),
                    CuentaMetasOrigenCcc = "1298765432109876543210",
                    IbanCuentaDestino = "ES12345678901234567890",
                    Importe = 500,
                    FechaOperacion = DateTime.Now.AddDays(-9)
                },
                new Retirada
                {
                    Id= Guid.NewGuid(),
                    CuentaMetasOrigenCcc = "1298765432109876543210",
                    IbanCuentaDestino = "ES12345678901234567890",
                    Importe = 50,
                    FechaOperacion = DateTime.Now.AddDays(-9)
                },
                new Retirada
                {
                    Id= Guid.NewGuid(),
                    CuentaMetasOrigenCcc = "1298765432109876543210",
                    IbanCuentaDestino = "ES12345678901234567890",
                    Importe = 100,
                    FechaOperacion = DateTime.Now.AddDays(-8)
                },
                new Retirada
                {
                    Id= Guid.NewGuid(),
                    CuentaMetasOrigenCcc = "1298765432109876543210",
                    IbanCuentaDestino = "ES12345678901234567890",
                    Importe = 20,
                    FechaOperacion = DateTime.Now.AddDays(-5)
                },
                new Retirada
                {
                    Id= Guid.NewGuid(),
                    CuentaMetasOrigenCcc = "1298765432109876543210",
                    IbanCuentaDestino = "ES12345678901234567890",
                    Importe = 100,
                    FechaOperacion = DateTime.Now.AddDays(-2)
                },
                new Retirada
                {
                    Id= Guid.NewGuid(),
                    CuentaMetasOrigenCcc = "1298765432109876543210",
                    IbanCuentaDestino = "ES12345678901234567890",
                    Importe = 80,
                    FechaOperacion = DateTime.Now.AddDays(-1)
                },
                new Retirada
                {
                    Id= Guid.NewGuid(),
                    CuentaMetasOrigenCcc = "1298765432109876543210",
                    IbanCuentaDestino = "ES12345678901234567890",
                    Importe = 10,
                    FechaOperacion = DateTime.Now.AddDays(-1)
                },
            }
        };

        // PreExecute runs after the nine entries are built; an exception from it discards them.
        await this.PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns the fixed catalogue of four income concepts that percentage saving can apply to. It
    /// takes no arguments and gives the same content on every call.
    /// </summary>
    public async Task<ObtenerConceptosAhorroPorcentualIngresoResponse> ObtenerConceptosAhorroPorcentual()
    {
        // The list is rebuilt on every call, so callers may change the returned list without
        // affecting later calls.
        var response = new ObtenerConceptosAhorroPorcentualIngresoResponse
        {
            ConceptosAhorroPorcentualIngreso = new List<ConceptosAhorroPorcentualIngreso>
            {
                new ConceptosAhorroPorcentualIngreso
                {
                    // Ids are 0, 12, 13 and 14, which are not contiguous, so callers must match
                    // concepts by Id rather than by position in the list.
                    Id= 0,
                    NombreConcepto = "OPERACION EN EFECTIVO"
                },
                new ConceptosAhorroPorcentualIngreso
                {
                    Id = 12,
                    NombreConcepto = "OPERACIÓN VALORES"
                },
                new ConceptosAhorroPorcentualIngreso
                {
                    Id = 13,
                    NombreConcepto = "TRANSFERENCIA INTERNA (exceptuando entre tus cuentas)"
                },
                new ConceptosAhorroPorcentualIngreso
                {
                    Id = 14,
                    NombreConcepto = "TRANSFERENCIA EXTERNA"
                }
            }
        };

        // Awaited before the catalogue is returned, as in the other methods.
        await this.PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns one contribution-detail record that ignores both idMeta and idMovimiento. Id and
    /// IdMeta are new Guids on every call, so neither echoes the arguments, and two calls never
    /// return the same Id.
    /// </summary>
    public async Task<GetDetalleMovimientoAportacionResponse> GetDetalleMovimientoAportacion([AliasAs("idMeta")] Guid idMeta, [AliasAs("idMovimiento")] Guid idMovimiento)
    {
        // Rejected is false and RejectedMessage is empty, which gives the accepted case only.
        // Importe 80 and a date one day before the call match the last-but-one entry pattern of
        // GetRetiradasDeMeta, but no id links them.
        var response = new GetDetalleMovimientoAportacionResponse
        {
            Id = Guid.NewGuid(),
            CuentaMetasOrigenCcc = "1298765432109876543210",
            IbanCuentaDestino = "ES12345678901234567890",
            Importe = 80,
            FechaOperacion = DateTime.Now.AddDays(-1),
            IdMeta = Guid.NewGuid(),
            NombreUsuario = "Lucia",
            Rejected = false,
            RejectedMessage = ""
        };

        // PreExecute is awaited after the record is built, so its outcome decides whether the
        // caller receives it.
        await this.PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns one withdrawal-detail record and ignores both ids. The field values are the same as
    /// in GetDetalleMovimientoAportacion; only the response type differs.
    /// </summary>
    public async Task<GetDetalleMovimientoRetiradaResponse> GetDetalleMovimientoRetirada([AliasAs("idMeta")] Guid idMeta, [AliasAs("idMovimiento")] Guid idMovimiento)
    {
        // Id and IdMeta come from Guid.NewGuid per call, and Rejected is false with an empty
        // message, so this method gives no rejected case.
        var response = new GetDetalleMovimientoRetiradaResponse
        {
            Id = Guid.NewGuid(),
            CuentaMetasOrigenCcc = "1298765432109876543210",
            IbanCuentaDestino = "ES12345678901234567890",
            Importe = 80,
            FechaOperacion = DateTime.Now.AddDays(-1),
            IdMeta = Guid.NewGuid(),
            NombreUsuario = "Lucia",
            Rejected = false,
            RejectedMessage = ""
        };

        // Same build, then PreExecute, then return sequence.
        await this.PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns one percentage-saving movement detail. Both ids are ignored, and IdMovimiento,
    /// IdMeta and the nested AhorroPorcentualIngreso Id are all new Guids on each call.
    /// </summary>
    public async Task<GetDetalleMovimientoAhorroPorcentualResponse> GetDetalleMovimientoAhorroPorcentual([AliasAs("idMeta")] Guid idMeta, [AliasAs("idMovimiento")] Guid idMovimiento)
    {
        // Original income amount that the percentage is applied to.
        var movimientoOriginal = 800;
        // Percentage of the original amount, as a whole number: 10 means ten percent.
        var porcentaje = 10;
        // Cap on the amount saved from a single income.
        var limite = 100;

        // Importe is the literal 80, which agrees with the locals: 10 percent of 800 is 80, below
        // the cap of 100, so the cap does not apply. Importe is not computed from them, so
        // changing any of the three locals leaves Importe at 80 unless it is edited too.
        var response = new GetDetalleMovimientoAhorroPorcentualResponse()
        {
            IdMovimiento = Guid.NewGuid(),
            IbanCuentaOrigen = "1298765432109876543210",
            IbanCuentaMetasDestino = "ES12345678901234567890",
            Importe = 80,
            AhorroPorcentualIngreso = new AhorroPorcentual() { Id = Guid.NewGuid() },
            IdMeta = Guid.NewGuid(),
            ImporteMovimientoOriginal = movimientoOriginal,
            PorcentajeAhorroOriginal = porcentaje,
            LimiteMaximoAhorroOriginal = limite,
            Rejected = false,
            RejectedMessage = ""
        };

        // Awaited after the detail is filled in and before it is returned.
        await this.PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns one periodic-transfer movement detail built partly from the request. request must
    /// not be null, because its Importe and FechaMovimiento are read while building the response,
    /// before PreExecute runs. idMeta is not read.
    /// </summary>
    public async Task<GetDetalleMovimientoTransferenciaPeriodicaResponse> GetDetalleMovimientoTransferenciaPeriodica([AliasAs("idMeta")] Guid idMeta, [Query] GetDetalleMovimientoTransferenciaPeriodicaRequest request)
    {
        // Importe appears twice: at the top level and in the nested TransferenciaPeriodica, both
        // copied from request.Importe, so the two always agree. IdMovimiento is 0 whatever the
        // request contains.
        var response = new GetDetalleMovimientoTransferenciaPeriodicaResponse
        {
            IdMovimiento = 0,
            Importe = request.Importe,
            FechaMovimiento = request.FechaMovimiento,
            TransferenciaPeriodica = new TransferenciaPeriodicaConsulta
            {
                Id = Guid.NewGuid(),
                Importe = request.Importe,
                Acumulado = 123.04M,
                CuentaOrigenCcc = "12345678901234567890",
                CuentaCccMetasDestino = "65432127801234567890",
                EsSaldoAcumuladoCalculadoPorBdd = true,
                Estado = EstadoMetodoDeAhorroConsulta.Activa,
                FechaComienzo = DateTime.Now.AddDays(-30),
                FechaCreacion = DateTime.Now.AddDays(-31),
                FechaModificacion = DateTime.Now.AddDays(-30),
                FechaUltimaSincronizacion = DateTime.Now.AddDays(-30),
                HostId = "BD123",
                IndicadorDomicilioOrdenante = 1,
                MetaId = Guid.NewGuid(),
                NombreTitular = "Nombre Titular",
                Periodicidad = PeriodicidadConsulta.Semanal
            }
        };

        // Runs only if building the response succeeded; a null request fails before this point.
        await this.PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns one card-rounding movement detail and ignores both idMeta and idMovimiento.
    /// IdMovimiento is fixed at 1345678945, the same literal as the last rounding entry in
    /// GetMovimientosMeta, so it links back to that list only when the caller asks for that id.
    /// </summary>
    public async Task<GetDetalleMovimientoRedondeoTarjetaResponse> GetDetalleMovimientoRedondeoTarjeta([AliasAs("idMeta")] Guid idMeta, [AliasAs("idMovimiento")] long idMovimiento)
    {
        // ImporteTotal 2.50 equals the ImporteOriginal of the single original movement listed, and
        // FechaMovimiento matches that movement's FechaOperacion offset of three days before the
        // call.
        GetDetalleMovimientoRedondeoTarjetaResponse response = new GetDetalleMovimientoRedondeoTarjetaResponse
        {
            FechaMovimiento = DateTime.Now.AddDays(-3),
            IdMovimiento = 1345678945,
            ImporteTotal = (decimal)2.50,
            TarjetaOriginal = "4921630592328753",
            MovimientosOriginales = new List<MovimientoOriginalTarjeta>
            {
                new MovimientoOriginalTarjeta()
                {
                    // There is one original card movement with a FactorMultiplicador of 2.0. Its
                    // date is taken from its own DateTime.Now call, so it can differ by a tick
                    // from FechaMovimiento above.
                    FechaOperacion = DateTime.Now.AddDays(-3),
                    ImporteOriginal = (decimal)2.50,
                    FactorMultiplicador = (decimal)2.0,
                    Concepto = "Mercadona La Campana"
                }
            }
        };

        // Awaited last, after the detail and its nested list exist, as in every other method of
        // this class.
        await this.PreExecute();

        return await Task.FromResult(response);
    }
}
