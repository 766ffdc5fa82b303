namespace TorteZa.Core.Services
{
    /// <summary>
    /// What the app tells the anti-fraud SDK: who it is and where in the app the customer is.
    /// A screen without a position of its own is named after its view model.
    /// </summary>
    public static class WelremexConstants
    {
        public const string CUSTOMERID = "TorteZa";

        public const string LoginApp = "LoginApp";
        public const string ContratacionPrestamoCID = "ContratacionPrestamoCID";
        public const string CambioClaveFirma = "CambioClaveFirma";
    }
}
