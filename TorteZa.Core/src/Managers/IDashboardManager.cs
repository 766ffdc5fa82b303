/*
 * Declares asynchronous dashboard report queries; only the expense distribution one is
 * parameterized, by date.
 */
using TorteZa.Core.Managers.Models;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers;

public interface IDashboardManager
{
    Task<IngresosGastosResponse> InformeIngresosGatos();
    Task<GastosResponse> GetDistribucionGastos(DateTime fecha);
    Task<FeedMovimientosInformeResponse> FeedMovimientos();
}
