namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Who moved the branches map's camera last, written from that map: the user's gesture, an
    /// animation of the map's own API or one that the screen started.
    /// </summary>
    public enum CameraMovementReasons
    {
        GestureDetected,
        Api,
        DeveloperAnimation
    }
}
