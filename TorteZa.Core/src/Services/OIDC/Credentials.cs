/*
 * Carries the result of a sign-in or token refresh: tokens, access-token expiry, the user
 * principal, and an Error text whose presence makes IsError true.
 */
using System.Security.Claims;

namespace TorteZa.Core.Services.OIDC
{
	public class Credentials
	{
		public string AccessToken { get; set; } = "";
		public DateTimeOffset AccessTokenExpiration { get; set; }
		public string IdentityToken { get; set; } = "";
		public string RefreshToken { get; set; } = "";

		public bool IsError => !string.IsNullOrEmpty(Error);
		public string Error { get; set; } = "";

		public ClaimsPrincipal User { get; set; }
	}
}
