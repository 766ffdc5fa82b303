/*
 * Holds one row of the device list as bindable properties, each raising change notifications
 * through SetProperty. The listing view model fills every field when it builds the rows. It also
 * gives each row the same delete command, which is typed to take a row.
 */
#nullable enable

using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosListItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// The string fields start empty rather than null, so bindings see "" until the listing
        /// assigns a value.
        /// </summary>
        private string _idDispositivo = string.Empty;

        public string IdDispositivo
        {
            get => _idDispositivo;
            set => SetProperty(ref _idDispositivo, value);
        }

        private string _nombreDispositivo = string.Empty;

        public string NombreDispositivo
        {
            get => _nombreDispositivo;
            set => SetProperty(ref _nombreDispositivo, value);
        }

        private string _ultimoUso = string.Empty;

        /// <summary>
        /// Left empty when the listing cannot parse the device's last-use text.
        /// </summary>
        public string UltimoUso
        {
            get => _ultimoUso;
            set => SetProperty(ref _ultimoUso, value);
        }

        private bool _esDispositivoActivo;

        public bool EsDispositivoActivo
        {
            get => _esDispositivoActivo;
            set => SetProperty(ref _esDispositivoActivo, value);
        }

        private bool _esTablet;

        /// <summary>
        /// Set by the listing from a device type code comparison.
        /// </summary>
        public bool EsTablet
        {
            get => _esTablet;
            set => SetProperty(ref _esTablet, value);
        }

        private IMvxAsyncCommand<GestionDispositivosListItemViewModel>? _eliminarCommand;

        /// <summary>
        /// Unlike the other properties, this one is nullable. It stays null unless the listing
        /// assigns its shared command.
        /// </summary>
        public IMvxAsyncCommand<GestionDispositivosListItemViewModel>? EliminarCommand
        {
            get => _eliminarCommand;
            set => SetProperty(ref _eliminarCommand, value);
        }
    }
}
