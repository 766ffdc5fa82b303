/*
 * Implements IConsultaLeasingService with one method that returns the detail of a leasing product,
 * built on each call from constant amounts and rates. numeroProducto is never read, so every
 * product number yields the same contract.
 */
using System.Threading.Tasks;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion.Leasing;

namespace TorteZa.Core.Services.Jaltatix.Leasing
{
	public class ConsultaLeasingServiceDemo : BaseServiceDemo, IConsultaLeasingService
	{
		public async Task<ObtenerDetalleProductoLeasingResponse> ObtenerDetalleProductoLeasing(string numeroProducto)
		{
			ObtenerDetalleProductoLeasingResponse response = new()
			{
				Anexo = new Anexo
				{
					CodigoCuenta = null!,
					Fianza = default(decimal),
					FechaContratacion = System.DateTime.Now.AddDays(-250),
					Duracion = 37,
					NifUsuario = "12345678Z",
					NombreUsuario = "Usuario Demo Ficticio",
					PorcentajeComisionApertura = 0.75m
				},
				Detalle = new Detalle
				{
					Cuota = 298.99m,
					FechaActualizacionInfo = System.DateTime.Now.AddDays(-50),
					ImporteCuotasDevueltas = default(decimal),
					PeriodicidadAmortizacion = TipoPeriodoFinanciacion.MENSUAL,
					PorcentajeInteres = 2.95m,
					ValorResidual = 298.99m,
					CuotasDevueltas = 0
				},
				Encabezado = new Encabezado
				{
					LimiteInicial = 10588m,
					SaldoActual = 6112.15m
				},
				TipoProductoFinanciacion = TipoProductoFinanciacion.LEASING,
				Rejected = false,
				RejectedMessage = string.Empty
			};

			await PreExecute();
			return await Task.FromResult(response);
		}
	}
}
