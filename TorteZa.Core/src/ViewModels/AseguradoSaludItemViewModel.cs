/*
 * Holds one insured person's editable data (name, surnames, postal code, identity document, birth
 * date) as bindable properties for one item in a list. Each data setter stores the value through
 * SetProperty, then asks ContinuarCommand to re-check whether it can run. The name, surname and
 * document setters also start ModificarDatoAseguradoCommand. The owner assigns the commands; until
 * then, the null-conditional calls do nothing.
 */
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class AseguradoSaludItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Public fields, not properties, set by the owning view model; while null, setters skip
        /// them.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand;
        public IMvxAsyncCommand ModificarDatoAseguradoCommand;

        private string _Titulo;
        public string Titulo
        {
            get => _Titulo;
            set => SetProperty(ref _Titulo, value);
        }

        private string _Nombre;
        public string Nombre
        {
            get => _Nombre;
            set
            {
                SetProperty(ref _Nombre, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
                // Fired without awaiting on every set, even when SetProperty found the value
                // unchanged, since its bool result is ignored.
                ModificarDatoAseguradoCommand?.ExecuteAsync();
            }
        }

        private string _Apellidos;
        public string Apellidos
        {
            get => _Apellidos;
            set
            {
                SetProperty(ref _Apellidos, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
                ModificarDatoAseguradoCommand?.ExecuteAsync();
            }
        }

        private string _CodigoPostal;
        public string CodigoPostal
        {
            get => _CodigoPostal;
            set
            {
                // Postal code changes only re-check ContinuarCommand; they do not start
                // ModificarDatoAseguradoCommand.
                SetProperty(ref _CodigoPostal, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        private string _DocumentoIdentificacion;
        public string DocumentoIdentificacion
        {
            get => _DocumentoIdentificacion;
            set
            {
                SetProperty(ref _DocumentoIdentificacion, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
                ModificarDatoAseguradoCommand?.ExecuteAsync();
            }
        }

        private DateTime? _FechaNacimiento;
        public DateTime? FechaNacimiento
        {
            get => _FechaNacimiento;
            set
            {
                // Like the postal code, a birth date change only re-checks ContinuarCommand.
                SetProperty(ref _FechaNacimiento, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        private string _FechaNacimientoStr;
        /// <summary>
        /// Kept apart from FechaNacimiento; nothing here derives one from the other, and setting it
        /// re-checks no command.
        /// </summary>
        public string FechaNacimientoStr
        {
            get => _FechaNacimientoStr;
            set => SetProperty(ref _FechaNacimientoStr, value);
        }

        /// <summary>
        /// Plain auto-properties raise no change notification, so they should be set before the
        /// view binds.
        /// </summary>
        public string NombreTitulo { get; set; }
        public string NombreHint { get; set; }
        public string ApellidosTitulo { get; set; }
        public string ApellidosHint { get; set; }


        public string DocumentoIdentificacionTitulo { get; set; }
        public string DocumentoIdentificacionHint { get; set; }

        public string FechaNacimientoTitulo { get; set; }
        public string FechaNacimientoHint { get; set; }

        /// <summary>
        /// Typed on the item so one shared command can act on whichever item invokes it.
        /// </summary>
        public IMvxAsyncCommand<AseguradoSaludItemViewModel> SeleccionarFechaNacimientoAseguradoCommand { get; set; }
        public IMvxAsyncCommand<AseguradoSaludItemViewModel> EliminarAseguradoCommand { get; set; }
    }
}
