/*
 * Keeps an in-memory, per-contract list of product profile entries (alias, order, visibility and
 * operability flags) and wraps the profile service calls that read or change them. The dictionary
 * is keyed by the current user's ContratoEnCurso, or the empty string when that is null.
 * GetPerfiladoProductos fills it on first read. Alias and order edits then patch the list in
 * place, while the update and finalise-operability calls re-fetch it and replace it whole. Every
 * remote call goes through the cache service's no-cache method, with the profile service resolved
 * from the IoC container. Photo methods store bytes on App.Usuario and mirror them to the
 * remembered-user file, and adding or deleting a photo also publishes a message.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public class PerfiladoManager : IPerfiladoManager
    {
        private readonly ICacheService _cacheService;

		/// <summary>
		/// Per-contract cache, public and mutable; ClearPerfilado swaps the whole instance rather
		/// than clearing entries.
		/// </summary>
		public ConcurrentDictionary<string , IList<PerfiladoProducto>> _cachedProductos = new ConcurrentDictionary<string, IList<PerfiladoProducto>>();

        public PerfiladoManager()
        {
			_cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        }

        /// <summary>
        /// Replacing the dictionary forces the next GetPerfiladoProductos to fetch again for every
        /// contract.
        /// </summary>
        public void ClearPerfilado()
        {
			_cachedProductos = new ConcurrentDictionary<string, IList<PerfiladoProducto>>();
        }

		public async Task<IList<PerfiladoProducto>> GetPerfiladoProductos()
		{
			// On a cache miss it fetches from the service. When tokens are missing or the fetch
			// throws, an empty list is returned and not cached, so the next call retries.
			if (!_cachedProductos.TryGetValue(App.Usuario?.ContratoEnCurso ?? string.Empty, out var respModel))
			{
				try
				{
					if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) || string.IsNullOrEmpty(App.Usuario?.SessionToken))
					{
						return new List<PerfiladoProducto>();
					}
					// The contract is read before the await, so the result is stored under the
					// contract that was active when the request started.
					var contrato = App.Usuario.ContratoEnCurso;
					var response = await _cacheService.GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<IPerfilService>().GetPerfiladoProductos());
                
					respModel = response.PerfiladoProductos.ToList();
					// TryAdd leaves an entry added by a concurrent call in place; this call still
					// returns its own freshly fetched list.
					_cachedProductos.TryAdd(contrato ?? string.Empty, respModel);
				}
				catch (Exception)
				{
					return new List<PerfiladoProducto>();
				}
			}

			// Returns the cached list instance itself, so callers that add to it or edit its items
			// change the cache directly.
			return respModel;
		}

		/// <summary>
		/// After the update succeeds, the list is re-fetched and overwrites the cache. Any
		/// exception, including one from the re-fetch, yields an empty response even if the update
		/// went through.
		/// </summary>
		public async Task<PerfilProductosUpdateResponse> UpdatePerfiladoProductos(PerfilProductosUpdateRequest request)
		{
			try
			{
				var perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

				var response = await _cacheService.GetDataNoCacheJaltatix(() => perfiladoService.UpdatePerfiladoProductos(request));

				var model = await _cacheService.GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<IPerfilService>().GetPerfiladoProductos());
				SetPerfiladoProductos(model.PerfiladoProductos.ToList());
				return response;
			}
			catch (Exception)
			{
				return new PerfilProductosUpdateResponse();
			}
		}

		private void SetPerfiladoProductos(IList<PerfiladoProducto> perfiladoProductos)
		{
			// Indexer assignment overwrites any existing entry; App.Usuario must be non-null here.
			_cachedProductos[App.Usuario.ContratoEnCurso ?? string.Empty] = perfiladoProductos;
		}

		public async Task CambiarAliasProducto(CambiarAliasProductoRequest request)
        {
			if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) || string.IsNullOrEmpty(App.Usuario?.SessionToken))
			{
				throw new ArgumentNullException(nameof(App.Usuario.TokenIdentity));
			}

			// Card numbers containing '*' are masked and cannot be sent for an alias change.
			if (request.ClaseCuenta == "TS" && request.NumeroProducto.Contains("*"))
			{
				throw new Exception("Tarjeta ofuscada");
			}

			var reqService = new EditarAliasRequest
			{
				Alias = request.NuevoAlias,
				ClaseCuenta = request.ClaseCuenta,
				Numero = request.NumeroProducto
			};

			var response = await _cacheService.GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<IPerfilService>().EditarAliasProducto(reqService));
		
			// If the fetch failed, GetPerfiladoProductos returns an uncached empty list; the
			// ContainsKey check detects that case and skips local patching.
			var perfiladoProductos = await GetPerfiladoProductos();
			if (!_cachedProductos.ContainsKey(App.Usuario?.ContratoEnCurso ?? string.Empty))
			{
				return;
			}
			// Every entry matching both class and number gets the new alias; with no match, a new
			// entry is appended with order 0 and all flags enabled.
			var registrosModificar = perfiladoProductos.Where(p => p.ClaseCuenta == reqService.ClaseCuenta && p.Numero == reqService.Numero).ToList();
			
			if (registrosModificar.Any())
			{
				registrosModificar.ForEach(p => p.Alias = reqService.Alias);
			}
			else
			{
				var nuevoPerfil = new PerfiladoProducto
				{
					Alias = reqService.Alias,
					ClaseCuenta = reqService.ClaseCuenta,
					Numero = reqService.Numero,
					Orden = 0,
					EsConsultable = true,
					Oculto = false,
					OcultoBuzon = false,
					EsOperable = true
				};
				perfiladoProductos.Add(nuevoPerfil);
			}
			
			SetPerfiladoProductos(perfiladoProductos);
			
		}
		
		public async Task OrdenProductosGuardar(ProductosOrdenProductosGuardarRequest request)
		{
			if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) || string.IsNullOrEmpty(App.Usuario?.SessionToken))
			{
				throw new ArgumentNullException(nameof(App.Usuario.TokenIdentity));
			}

			// Flattens the products of all categories into one list, sending the unmasked number
			// as the key.
			var reqService = new EditarOrdenRequest
			{
				OrdenProductos = request.Categorias.SelectMany(c => c.Productos).Select(p => new ProductoOrden
				{
					ClaseCuenta = p.ProductoTipo,
					Numero = p.NumeroSinOfuscar,
					Orden = p.Orden
				})
			};
			
			var response = await _cacheService.GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<IPerfilService>().EditarOrdenesProductos(reqService));

			var perfiladoProductos = await GetPerfiladoProductos();
			if (!_cachedProductos.ContainsKey(App.Usuario?.ContratoEnCurso ?? string.Empty))
			{
				return;
			}
			// OrdenProductos is a lazy Select, so this loop re-projects from request.Categorias.
			// Unmatched products are appended with an empty alias, the given order and default
			// flags.
			foreach (var cambio in reqService.OrdenProductos)
			{
				var registrosModificar = perfiladoProductos.Where(p => p.ClaseCuenta == cambio.ClaseCuenta && p.Numero == cambio.Numero).ToList();
				
				if (registrosModificar.Any())
				{
					registrosModificar.ForEach(p => p.Orden = cambio.Orden);
				}
				else
				{
					var nuevoPerfil = new PerfiladoProducto
					{
						Alias = string.Empty,
						ClaseCuenta = cambio.ClaseCuenta,
						Numero = cambio.Numero,
						Orden = cambio.Orden
					};
					perfiladoProductos.Add(nuevoPerfil);
				}
			}
			SetPerfiladoProductos(perfiladoProductos);
		}

		/// <summary>
		/// Finds the cached entry for a product, or builds a default one from the passed alias and
		/// order.
		/// </summary>
		public async Task<PerfiladoProducto> GetPerfiladoProducto(string claseCuenta, string numero, string aliasPM = "", int ordenPM = 0)
		{
			var c = await GetPerfiladoProductos();
			PerfiladoProducto perfiladoProducto;
			// Masked card numbers match on the text before the first '*' and after the last. For
			// example, "1234**5678" splits into "1234", "", "5678" and matches "1234000000005678".
			if (claseCuenta == "TS" && numero.Contains('*'))
			{
				var splitted = numero.Split('*');
				perfiladoProducto = c.FirstOrDefault(p => p.ClaseCuenta == claseCuenta && p.Numero.StartsWith(splitted.First()) &&
				                                          p.Numero.EndsWith(splitted.Last()));
			}
			else
			{
				// Other numbers match on Numero alone, regardless of ClaseCuenta.
				perfiladoProducto = c.FirstOrDefault(p => p.Numero == numero);
			}

			if (perfiladoProducto != null)
			{
				if (string.IsNullOrEmpty(perfiladoProducto.Alias))
				{
					// Fills the alias on the cached object itself, so the fallback alias persists
					// in the cache.
					perfiladoProducto.Alias = aliasPM;
				}
				return perfiladoProducto;
			}
			
			// A product not found gets a default entry that is returned but not added to the
			// cache.
			return new PerfiladoProducto
			{
				Alias = aliasPM,
				ClaseCuenta = claseCuenta,
				Numero = numero,
				Orden = ordenPM,
				EsConsultable = true,
				Oculto = false,
				OcultoBuzon = false,
				EsOperable = true
			};
		}

		[Obsolete]
		public async Task<Producto> AplicarPerfilado(Producto p)
        {
            if (p == null)
            {
                return p;
            }

            // A non-empty realm other than the one literal, compared in lower case, gets order 999
            // before lookup, so it stays at 999 when no profile entry exists.
            if (!String.IsNullOrWhiteSpace(p.RealmIdentifier) && p.RealmIdentifier.ToLower() != "talvotix")
            {
                p.Orden = 999;
            }

            // The incoming alias and order are kept in AliasPM/OrdenPM before being overlaid with
            // profile values.
            p.AliasPM = p.Alias;
            p.OrdenPM = p.Orden;
			
			var producto = await GetPerfiladoProducto(p.Prefijo, p.Numero, p.Alias, p.Orden);

			p.Alias = producto.Alias;
			p.Orden = producto.Orden ?? 0;
			
			// Only AH and TS products take consultable/operable from the profile; every other
			// product is forced visible and operable, and Oculto is always false.
			if (p.Prefijo == "AH" || p.Prefijo == "TS")
			{
				p.EsConsultable = producto.EsConsultable;
				p.Oculto = false;
				p.Operable = producto.EsOperable;
			}
			else
			{
				p.EsConsultable = true;
				p.Oculto = false;
				p.Operable = true;
			}
			
            return p;
        }


		public async Task SetContratoPorDefecto(string contrato)
		{
			// Missing tokens skip the call, and any service error is swallowed.
			try
			{
				if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) || string.IsNullOrEmpty(App.Usuario?.SessionToken))
				{
					return;
				}

				await _cacheService.GetDataNoCacheJaltatix(
						() => Mvx.IoCProvider.Resolve<IPerfilService>().SeleccionarContratoPorDefecto(new SeleccionarContratoPorDefectoRequest()
						{ 
							Contrato = contrato
						}));
			}
			catch (Exception)
			{
				// ignore
			}
		}

		/// <summary>
		/// Unlike the finalise step, this has no catch, so service exceptions reach the caller.
		/// </summary>
		public async Task<IniciarOperacionResponse> IniciarModificarOperatividad(IniciarModificarOperatividadRequest request)
		{
			var perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

			var response = await _cacheService.GetDataNoCacheJaltatix(() => perfiladoService.IniciarModificarOperatividad(request));

			return response;
		}
		
		/// <summary>
		/// Re-fetches the profile after finalising, like UpdatePerfiladoProductos, and returns an
		/// empty response on any exception.
		/// </summary>
		public async Task<FinalizarModificarOperatividadResponse> FinalizarModificarOperatividad(FinalizarOperacionRequest request)
		{
			try
			{
				var perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

				var response = await _cacheService.GetDataNoCacheJaltatix(() => perfiladoService.FinalizarModificarOperatividad(request));

				var model = await _cacheService.GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<IPerfilService>().GetPerfiladoProductos());
				SetPerfiladoProductos(model.PerfiladoProductos.ToList());
				return response;
			}
			catch (Exception)
			{
				return new FinalizarModificarOperatividadResponse();
			}
		}
		
		/// <summary>
		/// Plain pass-throughs to the service; exceptions propagate.
		/// </summary>
		public async Task<GetLimitesResponse> GetLimites()
		{
			var perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

			var response = await _cacheService.GetDataNoCacheJaltatix(() => perfiladoService.GetLimites());

			return response;
		}
		
		public async Task<IniciarOperacionResponse> IniciarModificarLimites(IniciarModificarLimitesRequest request)
		{
			var perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

			var response = await _cacheService.GetDataNoCacheJaltatix(() => perfiladoService.IniciarModificarLimites(request));

			return response;
		}
		
		public async Task<FinalizarModificarLimitesResponse> FinalizarModificarLimites(FinalizarOperacionRequest request)
		{
			var perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

			var response = await _cacheService.GetDataNoCacheJaltatix(() => perfiladoService.FinalizarModificarLimites(request));

			return response;
		}

		public async Task ObtenerFoto()
		{
			try
			{
				var perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();
				var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

				var response = await _cacheService.GetDataNoCacheJaltatix(() => perfiladoService.ObtenerFoto());
				// Collapses a doubled "image/image/" prefix, drops everything up to the last comma
				// (the data-URI header) and decodes the rest. For example,
				// "data:image/png;base64,AAAA" decodes "AAAA".
				App.Usuario.FotoBytes = response.Foto != null ? Convert.FromBase64String(ReplaceCabeceraImagenWeb(response.Foto.Replace("image/image/", "image/"))) : null;
			}
			catch
			{
				App.Usuario.FotoBytes = null;
			}

			// Runs after both success and failure, so a failed fetch also writes a null avatar to
			// the remembered user.
			UpdateFotoInRememberUser();
		}
		
		public async Task AñadirModificarFoto(byte[] foto, string contentType)
		{
			var perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			// A content type of "image/png" becomes "png", producing "data:image/png;base64,…" for
			// the request.
			var cType = contentType.Replace("image/", "");
			var request = new ModificarFotoRequest
			{
				Foto = $"data:image/{cType};base64,{Convert.ToBase64String(foto)}"
			};
			await _cacheService.GetDataNoCacheJaltatix(() => perfiladoService.AñadirModificarFoto(request));

			// Local bytes change only after the remote call completes without throwing.
			App.Usuario.FotoBytes = foto;

            UpdateFotoInRememberUser();
			PublishAvatarInMenu();
		}
		
		public async Task EliminarFoto()
		{
			var perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			await _cacheService.GetDataNoCacheJaltatix(() => perfiladoService.EliminarFoto());

			App.Usuario.FotoBytes = null;

            UpdateFotoInRememberUser();
			PublishAvatarInMenu();
        }

		private void UpdateFotoInRememberUser()
		{
			// Skipped in the "FAKE" environment or when no user is remembered; otherwise the whole
			// RememberUser model is rewritten to the file.
			if (ApiSettings.Entorno != "FAKE" && App.RememberUser != null)
			{
				App.RememberUser.UserAvatar = App.Usuario.FotoBytes;
				Mvx.IoCProvider.Resolve<IFileService>().WriteTextFile<RememberUserModel>("user_recordado.txt", App.RememberUser);
			}
		}

		private void PublishAvatarInMenu()
		{
			var _mvxMessenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
			_mvxMessenger.Publish(new UserPhotoChangedMessage(this));
		}

		private string ReplaceCabeceraImagenWeb(string foto)
		{
			// A string without a comma is returned whole.
			return foto.Split(',').Last();
		}
    }
}
