/*
 * Opens a Bizum session for the signed-in user and copies the returned profile into
 * App.Usuario.PerfilBizum, which is the shared state the other methods read. TryInicioSesionBizum
 * sets the order. InicioSesionCeca first creates PerfilBizum holding the session id.
 * ConsultarDatosUsuarioBizum then reads that id and fills in the rest of the profile.
 * EnsureAlertasPushSuscritas finally subscribes or unsubscribes Bizum push alerts based on that
 * profile. The session and profile methods turn a non-empty CodigoError, or an exception inside
 * their try, into a response with Rejected set. The two Gestion methods are plain pass-throughs
 * that let exceptions propagate.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using ContractBizum = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;

namespace TorteZa.Core.JaltatixManagers
{
    public class GestionUsuarioManager : IGestionUsuarioManager
    {
        public async Task<InicioSesionCecaResponse> InicioSesionCeca()
        {
            IGestionUsuarioCecaService _gestionUsuarioService = Mvx.IoCProvider.Resolve<IGestionUsuarioCecaService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            try
            {
                // Built inside the try, so a null App.Usuario throws here and the catch returns a
                // rejected response.
                var requestInicioSesionCeca = new InicioSesionCecaRequest()
                {
                    IdUsuario = App.Usuario.CodigoUsuario,
                    TokenSesion = App.Usuario.SessionToken,
                };

                var responseInicioSesionCeca = await _cacheService.GetDataNoCacheJaltatix<InicioSesionCecaResponse>(() =>
                {
                    return _gestionUsuarioService.InicioSesionCeca(requestInicioSesionCeca);
                });

                if (responseInicioSesionCeca != null)
                {
                    // Rejected is derived here rather than taken from the service. Any non-empty
                    // CodigoError makes it true, and a null or empty CodigoError makes it false.
                    responseInicioSesionCeca.Rejected = !string.IsNullOrEmpty(responseInicioSesionCeca?.CodigoError);
                }

                if (responseInicioSesionCeca != null && !responseInicioSesionCeca.Rejected)
                {
                    if (!string.IsNullOrEmpty(responseInicioSesionCeca.SessionId))
                    {
                        // A new DatosUsuarioBizum replaces any earlier profile, which drops the
                        // fields ConsultarDatosUsuarioBizum filled in until it runs again. If
                        // SessionId is empty, the old profile stays.
                        App.Usuario.PerfilBizum = new DatosUsuarioBizum()
                        {
                            CecaSesionId = responseInicioSesionCeca.SessionId
                        };
                    }
                }
                // A null service response is returned as null. TryInicioSesionBizum then throws
                // reading Rejected and ends up returning false.
                return responseInicioSesionCeca;
            }
            catch (Exception)
            {
                return new InicioSesionCecaResponse() { Rejected = true };
            }
        }

        public async Task<ContractBizum.ConsultarDatosUsuarioBizumResponse> ConsultarDatosUsuarioBizum()
        {
            IBizumComunService _bizumComunService = Mvx.IoCProvider.Resolve<IBizumComunService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            try
            {
                // Depends on PerfilBizum having been created by InicioSesionCeca. If it is null,
                // this access throws and the catch returns a rejected response.
                var request = new ContractBizum.ConsultarDatosUsuarioBizumRequest()
                {
                    SessionId = App.Usuario.PerfilBizum.CecaSesionId
                };

                var response = await _cacheService.GetDataNoCacheJaltatix<ContractBizum.ConsultarDatosUsuarioBizumResponse>(() =>
                {
                    return _bizumComunService.ConsultarDatosUsuarioBizum(request);
                });

                if (response != null)
                {
                    response.Rejected = !string.IsNullOrEmpty(response?.CodigoError);
                }
                if (response != null && !response.Rejected)
                {
                    App.Usuario.PerfilBizum.EstadoUsuario = response.EstadoConsulta;
                    // True exactly when a non-empty Pin came back. A null or empty Pin is still
                    // stored below.
                    App.Usuario.PerfilBizum.TieneC2Er = !string.IsNullOrEmpty(response.Pin);
                    App.Usuario.PerfilBizum.Pin = response.Pin;
                    App.Usuario.PerfilBizum.Nick = response.Nick;
                    App.Usuario.PerfilBizum.Email = response.Email;
                    App.Usuario.PerfilBizum.Movil = response.Movil;

                    App.Usuario.PerfilBizum.Nombre = response.NombreUsuario;
                    App.Usuario.PerfilBizum.Apellidos = response.ApellidosUsuario;
                    App.Usuario.PerfilBizum.TipoDocumento = response.TipoDocumento;
                    App.Usuario.PerfilBizum.Dni = response.Dni;
                    App.Usuario.PerfilBizum.TieneNotificacionActivaBizum = response.TieneNotificacionActivaBizumMovil;
                    // The user's account is the entry whose Iban equals response.Iban, or null if
                    // none matches. If the list is null or empty, CuentaUsuario keeps its previous
                    // value.
                    if(response.CuentasBancarias  != null && response.CuentasBancarias.Any())
                        App.Usuario.PerfilBizum.CuentaUsuario = response.CuentasBancarias.FirstOrDefault(c => c.Iban == response.Iban);

                }
                return response;
            }
            catch (Exception)
            {
                return new ContractBizum.ConsultarDatosUsuarioBizumResponse() { Rejected = true };
            }
        }

        public async Task<bool> TryInicioSesionBizum()
        {
            try
            {
                var responseInicioSesion = await InicioSesionCeca();
                if (responseInicioSesion.Rejected)
                {
                    return false;
                }

                var responseConsultaBizum = await ConsultarDatosUsuarioBizum();
                // A null consultation response does not stop the sequence; only an explicit
                // Rejected does.
                if (responseConsultaBizum != null && responseConsultaBizum.Rejected)
                {
                    return false;
                }

                var responseConfiguracion = await EnsureAlertasPushSuscritas();
                if (!responseConfiguracion)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public async Task<bool> EnsureAlertasPushSuscritas()
        {
            try
            {
                INotificacionesManager _notificationsManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
                // Alerts are registered only when a profile exists and IsBizumActivado() holds,
                // and are removed otherwise, including when PerfilBizum is null. Any exception
                // here, including a failed Resolve, yields false.
                if (App.Usuario.PerfilBizum != null && App.Usuario.PerfilBizum.IsBizumActivado())
                    await _notificationsManager.AltaAlertasBizum();
                else
                    await _notificationsManager.BajaAlertasBizum();

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method and FinalizarGestionUsuarioCeca are pass-throughs with no Rejected
        /// computation and no catch, so callers see the raw responses and any exceptions.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarGestionUsuarioCeca(IniciarGestionUsuarioCecaRequest request)
        {
            IGestionUsuarioCecaService _gestionUsuarioService = Mvx.IoCProvider.Resolve<IGestionUsuarioCecaService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(() =>
            {
                return _gestionUsuarioService.IniciarGestionUsuarioCeca(request);
            });
        }

        public async Task<FinalizarGestionUsuarioCecaResponse> FinalizarGestionUsuarioCeca(FinalizarOperacionRequest request)
        {
            IGestionUsuarioCecaService _gestionUsuarioService = Mvx.IoCProvider.Resolve<IGestionUsuarioCecaService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix<FinalizarGestionUsuarioCecaResponse>(() =>
            {
                return _gestionUsuarioService.FinalizarGestionUsuarioCeca(request);
            });
        }





    }
}
