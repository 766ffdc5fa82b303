/*
 * Holds the latest finance terms version as a string.
 */
namespace TorteZa.Core.Models
{
    public class UltimaVersionTerminos
    {
        string _UltimaVersionTerminosFinanzas;

        /// <summary>
        /// The property passes straight through to the private field, with no validation or
        /// notification.
        /// </summary>
        public string UltimaVersionTerminosFinanzas
        {
            get
            {
                return _UltimaVersionTerminosFinanzas;
            }
            set
            {
                _UltimaVersionTerminosFinanzas = value;
            }
        }

        public UltimaVersionTerminos()
        {

        }
    }
}
