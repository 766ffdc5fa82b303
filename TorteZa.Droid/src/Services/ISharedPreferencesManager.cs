using Android.Content;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// Hands out the app's encrypted shared preferences.
    /// </summary>
    public interface ISharedPreferencesManager
    {
        ISharedPreferences GetSharedPreferences(Context context);
    }
}
