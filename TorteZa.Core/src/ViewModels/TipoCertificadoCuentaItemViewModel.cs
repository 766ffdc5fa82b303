/*
 * Bindable certificate type with a numeric code, a description, a selection flag and its list of
 * languages. Every property stores its value through SetProperty, so replacing a value goes
 * through the same path as any other change.
 */
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class TipoCertificadoCuentaItemViewModel : ParcialBaseViewModel
    {
        private int _Codigo;
        public int Codigo
        {
            get => _Codigo;
            set => SetProperty(ref _Codigo, value);
        }

        private string _Descripcion;
        public string Descripcion
        {
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }

        /// <summary>
        /// A plain flag on this item, so nothing in this class clears the flag on other types when
        /// one is selected.
        /// </summary>
        private bool _Seleccionado;
        public bool Seleccionado
        {
            get => _Seleccionado;
            set => SetProperty(ref _Seleccionado, value);
        }

        /// <summary>
        /// SetProperty sees only a replaced list reference, and List&lt;T&gt; raises no events of
        /// its own, so adding or removing items in the existing list raises no change notification.
        /// </summary>
        private List<IdiomaItemViewModel> _Idiomas;
        public List<IdiomaItemViewModel> Idiomas
        {
            get => _Idiomas;
            set => SetProperty(ref _Idiomas, value);
        }
    }
}
