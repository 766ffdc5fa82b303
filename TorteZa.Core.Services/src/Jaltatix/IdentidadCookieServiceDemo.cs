/*
 * Implements IIdentidadCookieService for demo use: GetCookiesIdentidad only awaits the inherited
 * PreExecute and does nothing else.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Insurbot;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class IdentidadCookieServiceDemo : BaseServiceDemo, IIdentidadCookieService
    {
        public async Task GetCookiesIdentidad()
        {
            await PreExecute();
        }
    }
}
