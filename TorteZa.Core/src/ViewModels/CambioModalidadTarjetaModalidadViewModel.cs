/*
 * Holds one payment-mode option as bindable properties, each setter storing its value through the
 * base view model's SetProperty.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// One selectable payment-mode option, with its name, icon, description and selected state for
    /// the picker.
    /// </summary>
    public class CambioModalidadTarjetaModalidadViewModel : ParcialBaseViewModel
    {
        private string _nombre;

        public string Nombre { get => _nombre; set => SetProperty(ref _nombre, value); }

        private string _Icono;

        public string Icono { get => _Icono; set => SetProperty(ref _Icono, value); }

        private string _descripcion;

        public string Descripcion { get => _descripcion; set => SetProperty(ref _descripcion, value); }

        private ModificarModalidadEnum _tipoModalidad;

        /// <summary>
        /// Unlike the list item, setting TipoModalidad raises no extra notifications, since no
        /// property here is computed from it.
        /// </summary>
        public ModificarModalidadEnum TipoModalidad { get => _tipoModalidad; set => SetProperty(ref _tipoModalidad, value); }

        private bool _Seleccionada;

        /// <summary>
        /// Each option holds only its own flag, and nothing here clears Seleccionada on the other
        /// options.
        /// </summary>
        public bool Seleccionada { get => _Seleccionada; set => SetProperty(ref _Seleccionada, value); }
    }
}
