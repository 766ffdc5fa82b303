/*
 * Demo token service whose GetToken awaits the inherited PreExecute and returns a fixed bearer
 * token valid for 3600 seconds, without contacting any server.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;

namespace TorteZa.Core.Services.Jaltatix
{
    public class SegurosIberServiceDemo : BaseServiceDemo, ISegurosIberService
    {
        public async Task<GetTokenResponse> GetToken()
        {
            // Every field is a constant, so each call returns the same token.
            GetTokenResponse response = new GetTokenResponse
            {
                Access_token = "c5b5d498-a291-314k-87d8-dbd0d27687mm",
                Expires_in = 3600,
                Scope = "application_scope demo",
                Token_type = "Bearer"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
