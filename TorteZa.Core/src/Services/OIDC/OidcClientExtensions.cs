/*
 * Copies the tokens, access-token expiry and error of an OIDC login or refresh result into a
 * Credentials object, so both flows give callers the same shape.
 */
using Duende.IdentityModel.OidcClient;
using Duende.IdentityModel.OidcClient.Results;

namespace TorteZa.Core.Services.OIDC
{
	public static class OidcClientExtensions
	{
		public static Credentials ToCredentials(this LoginResult loginResult)
		{
			// Fields are copied as they are, and Error is not checked here, so callers must
			// inspect Error on the returned Credentials.
			return new Credentials
			{
				AccessToken = loginResult.AccessToken,
				IdentityToken = loginResult.IdentityToken,
				RefreshToken = loginResult.RefreshToken,
				AccessTokenExpiration = loginResult.AccessTokenExpiration,
				User = loginResult.User,
				Error = loginResult.Error
			};
		}

		/// <summary>
		/// The refresh result carries no ClaimsPrincipal, so User stays null on refreshed
		/// credentials.
		/// </summary>
		public static Credentials ToCredentials(this RefreshTokenResult refreshTokenResult)
		{
			// The mapping matches the login overload except for User.
			return new Credentials
			{
				AccessToken = refreshTokenResult.AccessToken,
				IdentityToken = refreshTokenResult.IdentityToken,
				RefreshToken = refreshTokenResult.RefreshToken,
				AccessTokenExpiration = refreshTokenResult.AccessTokenExpiration,
				Error = refreshTokenResult.Error,
			};
		}
	}
}
