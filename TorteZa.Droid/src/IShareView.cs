namespace TorteZa.Droid
{
    /// <summary>
    /// Implemented by the fragments that share a capture once the main activity has the permissions it asked for.
    /// </summary>
    public interface IShareView
    {
        void OnNecessaryPermissionsGranted();
    }
}
