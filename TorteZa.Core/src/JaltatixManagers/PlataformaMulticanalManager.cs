/*
 * Logs the current user in to the multichannel platform and stores the returned login code and
 * ticket on the shared App.Usuario. Users of type ParticularSoloConsulta go through the
 * consult-only login, and all other types go through the standard login. The method returns false
 * on an empty ticket or any exception. Only a successful login starts the token refresh timer.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Microsoft.Extensions.Logging;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    public class PlataformaMulticanalManager : IPlataformaMulticanalManager
    {
        public async Task<bool> TryLoginPM()
        {
            try
            {
                IUsuarioService _usuarioService = Mvx.IoCProvider.Resolve<IUsuarioService>();
                // A null App.Usuario or a failed service resolution throws here and ends in the
                // catch block, returning false.
                if (App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta)
                {
                    var responseLoginPm = await _usuarioService.LoginPmConsultas();

                    // An empty ticket returns false before any user fields are changed and before
                    // the refresh timer starts.
                    if (string.IsNullOrEmpty(responseLoginPm.TicketPM))
                    {
                        return false;
                    }
                    else
                    {
                        MapLoginConsultasResponse(responseLoginPm);
                    }
                }
                else
                {
                    var responseLoginPm = await _usuarioService.LoginPM();

                    if (string.IsNullOrEmpty(responseLoginPm.TicketPM))
                    {
                        return false;
                    }
                    else
                    {
                        MapLoginResponse(responseLoginPm);
                    }
                }
            }
            catch (Exception e)
            {
                //LOG ERROR

                Mvx.IoCProvider.Resolve<ILogger<PlataformaMulticanalManager>>().LogDebug("ERROR AL OBTENER EL TOKEN DE PLATAFORMA MULTICANAL: + " + e.Message);
                // The exception is logged at debug level and not rethrown, so callers see only
                // false.
                return false;
            }

            // The timer period of 3600 seconds (one hour) matches the TokenPMExpireInSeconds value
            // set by both mappers.
            Mvx.IoCProvider.Resolve<ISessionService>().StartTimerRefreshToken(TimeSpan.FromSeconds(3600));
            return true;
        }

        /// <summary>
        /// The two mappers set the same three fields and differ only in which response type they
        /// read.
        /// </summary>
        private void MapLoginResponse(GetLoginPMResponse responseLoginPm)
        {
            App.Usuario.CodigoUsuario = responseLoginPm.LoginPM;
            App.Usuario.Ticket = responseLoginPm.TicketPM;
            App.Usuario.TokenPMExpireInSeconds = 3600;
        }
        private void MapLoginConsultasResponse(GetLoginPMConsultasResponse responseLoginPm)
        {
            App.Usuario.CodigoUsuario = responseLoginPm.LoginPM;
            App.Usuario.Ticket = responseLoginPm.TicketPM;
            App.Usuario.TokenPMExpireInSeconds = 3600;
        }
    }
}
