/*
 * Declares integer preference storage by string key, with a caller-supplied default that is 0 when
 * omitted.
 */
namespace TorteZa.Core.JaltatixManagers
{
	public interface IAppPreferences
	{
		int GetInt(string key, int defaultValue = 0);
		void SetInt(string key, int value);
	}
}
