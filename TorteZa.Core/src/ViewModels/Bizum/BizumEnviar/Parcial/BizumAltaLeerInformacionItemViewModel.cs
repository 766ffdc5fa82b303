namespace TorteZa.Core.ViewModels.Bizum.BizumEnviar.Parcial
{
    /// <summary>
    /// Holds whether the user has read and accepted the information shown at sign-up.
    /// </summary>
    public class BizumAltaLeerInformacionItemViewModel
    {
        /// <summary>
        /// Si indica que el usuario ha leido y aceptado la información o no
        /// </summary>
        public bool Aceptado { get; set; }

        public BizumAltaLeerInformacionItemViewModel(bool aceptado)
        {
            Aceptado = aceptado;
        }
    }
}
