/*
 * Stands in for the family-contracts service: it always reports the adult family role after
 * awaiting the PreExecute step inherited from BaseServiceDemo.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia;

namespace TorteZa.Core.Services.Jaltatix;

public class ContratosFamiliaServiceDemo : BaseServiceDemo, IContratosFamiliaService
{
    public async Task<ObtenerRolFamiliaResponse> ObtenerRolFamilia()
    {
        var response = new ObtenerRolFamiliaResponse()
        {
            Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.RolFamilia.Adulto
        };
        await PreExecute();
        return await Task.FromResult(response);
    }
}
