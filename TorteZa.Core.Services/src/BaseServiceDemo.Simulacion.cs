using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    public partial class BaseServiceDemo
    {
        /// <summary>
        /// When set, every demo call fails as a call made with no connection would.
        /// </summary>
        public static bool SimularErrorConexion { get; set; }

        /// <summary>
        /// The canned answers that the demo takes from the app rather than building them itself.
        /// </summary>
        protected FormsApp formsApp = new FormsApp();

        public void SimulateErrorConnection()
        {
            if (SimularErrorConexion)
            {
                throw new ConnTalvotixException(ConnStatus.NoConnection);
            }
        }
    }
}
