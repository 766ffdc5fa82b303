/*
 * Data holder for an account row with five text fields and no change notifications.
 */
namespace TorteZa.Core.ViewModels
{
    public class AltaCuentaItemViewModel
    {
        public string Cuenta {get; set;}
        public string NumCuenta {get; set;}
        public string Ordenante {get; set;}
        public string Titular {get; set;}
        public string Domicilio {get; set;}
    }
}
