/*
 * Implements IOficinasService by returning the same two-entry list of branches and cash machines
 * for both the nearest-branches search and the area search. Neither method reads its request, so
 * what the caller sends does not change the result, and the DistanciaKm values are fixed rather
 * than computed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas;

using Refit;

namespace TorteZa.Core.Services.Jaltatix.Oficinas
{
	public class OficinasServiceDemo : BaseServiceDemo, IOficinasService
	{
		/// <summary>
		/// There is one list per service instance, and it is shared by reference. Both responses
		/// point at this same List, so a caller that adds or removes entries changes what later
		/// calls on this instance return.
		/// </summary>
		private List<OficinaLocalizacion> listaOficinas = new()
		{
			new OficinaLocalizacion
			{
				Latitud = 41.0517708m,
				Longitud = -0.1375528m,
				CodOficina = "22091",
				Direccion1 = "CL MAYOR 1",
				Direccion2 = "00000 LOCALIDAD (PROVINCIA)",
				DistanciaKm = 6.44345077206254m,
				Fax = "",
				NombreOficina = "CAJ.8934 ANTIGUA 3923 LOCALIDAD",
				Telefono1 = "",
				Telefono2 = "",
				EsCajero = true
			},
			new OficinaLocalizacion
			{
				Latitud = 41.048963m,
				Longitud = -0.130022m,
				CodOficina = "30201",
				Direccion1 = "AV PRINCIPAL 10",
				Direccion2 = "00000 LOCALIDAD (PROVINCIA)",
				DistanciaKm = 7.14787291285805m,
				Fax = "96111111111",
				NombreOficina = "3903 LOCALIDAD",
				Telefono1 = "900000000",
				Telefono2 = "",
				EsCajero = false
			}
		};

		public async Task<ObtenerLocalizacionDeOficinasMasCercanasResponse> ObtenerLocalizacionOficinasMasCercanas([Body] ObtenerLocalizacionDeOficinasMasCercanasRequest request)
		{
			ObtenerLocalizacionDeOficinasMasCercanasResponse response = new()
			{
				ListadoOficinas = listaOficinas,
				Rejected = false,
				RejectedMessage = string.Empty
			};

			await PreExecute();
			// The response is returned directly rather than through Task.FromResult, and the async
			// method wraps it into the completed task the same way.
			return response;
		}

		public async Task<ObtenerLocalizacionOficinasAreaResponse> ObtenerLocalizacionOficinasPorArea([Body] ObtenerLocalizacionDeOficinasAreaRequest request)
		{
			ObtenerLocalizacionOficinasAreaResponse response = new()
			{
				ListadoOficinas = listaOficinas,
				Rejected = false,
				RejectedMessage = string.Empty
			};

			await PreExecute();
			return response;
		}
	}
}
