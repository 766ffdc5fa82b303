/*
 * Builds the product-contracting sections shown in the UI from the carousel configuration.
 * ObtenerSeccionesContratacionProductos asks the cache service for an
 * ObtenerCarruselContratacionResponse stored under a fixed file key, and supplies the
 * configuration service call as the fetch lambda. It then maps the response's Secciones into
 * section and item view models.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static TorteZa.Core.Helpers.Constants;

namespace TorteZa.Core.JaltatixManagers.ContratacionProductos
{
	public class ContratacionProductosManager : IContratacionProductosManager
	{
		public async Task<IEnumerable<ContratarProductoSeccionViewModel>> ObtenerSeccionesContratacionProductos()
		{
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
			var configService = Mvx.IoCProvider.Resolve<IConfiguracionService>();

            // The lambda defers ObtenerCarruselContrataciones, so the cache service decides
            // whether it runs; the key, CACHE_SHORTER and the true flag are passed through
            // unchanged.
            var obj = await cacheService.GetDataCacheJaltatix<ObtenerCarruselContratacionResponse>
			("contraction_productos_disponibles_v2.txt", CACHE_SHORTER, () => configService.ObtenerCarruselContrataciones(), true);

			return CreateSeccionesFromResponse(obj.Secciones);
		}

		/// <summary>
		/// Returns an empty list for null secciones and drops any section without products; three
		/// sections where one has no products yield two view models, in input order.
		/// </summary>
		private List<ContratarProductoSeccionViewModel> CreateSeccionesFromResponse(IEnumerable<SeccionCarrusel> secciones)
		{
			List<ContratarProductoSeccionViewModel> liseccionesViewModel = new List<ContratarProductoSeccionViewModel>();

			if (secciones != null)
			{
				foreach (SeccionCarrusel seccion in secciones)
				{
					// ?.Any() == true treats a null Productos like an empty one, so the Select
					// below never runs on null.
					if (seccion.Productos?.Any() == true)
					{
						ContratarProductoSeccionViewModel seccionViewModel = new ContratarProductoSeccionViewModel()
						{
							Title = seccion.Nombre,
							Productos = seccion.Productos.Select(p => new ContratarProductoItemViewModel
							{
								Nombre = p.Nombre,
								Imagen = p.Imagen,
								TipoAccion = p.TipoAccion,
								Url = p.RutaAccion
							}).ToList()
						};
						liseccionesViewModel.Add(seccionViewModel);
					}
				}
			}

			return liseccionesViewModel;
		}
	}
}
