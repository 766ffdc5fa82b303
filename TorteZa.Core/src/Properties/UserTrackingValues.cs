namespace TorteZa.Core.Properties;

/// <summary>
/// Values the analytics tracking of the procedures uses.
/// </summary>
public static class UserTrackingValues
{
    public static class ProceduresDataLayerValues
    {
        /// <summary>
        /// Step numbers of a procedure, as DataLayerBuilder.WithEvent(int, string) takes them.
        /// </summary>
        public static class TrackEvents
        {
            public const int Event4 = 4;
            public const int Event13 = 13;
        }
    }
}
