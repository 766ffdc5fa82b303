/*
 * Refit client contract with a single parameterless GET that fetches the family role.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IContratosFamiliaService
    {
        [Get("/api/contratosfamilia/rol-familia")]
        Task<ObtenerRolFamiliaResponse> ObtenerRolFamilia();
    }
}
