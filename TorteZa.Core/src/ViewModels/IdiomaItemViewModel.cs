/*
 * Bindable language option with a description and a code. It can be built empty or copied from an
 * IdiomaCertificadoDto, and both properties store their values through SetProperty.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;

namespace TorteZa.Core.ViewModels
{
    public class IdiomaItemViewModel : ParcialBaseViewModel
    {
        public IdiomaItemViewModel()
        {

        }

        /// <summary>
        /// Copies both values from the DTO, so a null argument throws NullReferenceException.
        /// </summary>
        public IdiomaItemViewModel(IdiomaCertificadoDto idioma)
        {
            Descripcion = idioma.Descripcion;
            Codigo = idioma.Codigo;
        }

        private string _Descripcion;
        public string Descripcion
        {
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }

        private string _Codigo;
        public string Codigo
        {
            get => _Codigo;
            set => SetProperty(ref _Codigo, value);
        }
    }
}
