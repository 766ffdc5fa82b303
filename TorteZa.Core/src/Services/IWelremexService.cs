namespace TorteZa.Core.Services
{
    /// <summary>
    /// Contract for the Welremex session data for this app session.
    /// </summary>
    public interface IWelremexService
    {
        /// <summary>
        /// Clean Welremex session so User cannot be enrolled for Androids 
        /// </summary>
        void ClearSessionInfo();
        void SetPosition(string position);
        /// <summary>
        /// The session token and nici identify the user; activarActiveDefense turns active defense
        /// on.
        /// </summary>
        void SetSessionInfo(string sessionToken, string nici, bool activarActiveDefense);
    }
}
