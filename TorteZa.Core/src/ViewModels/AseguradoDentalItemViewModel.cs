/*
 * Holds the editable data of one insured person in the dental simulation list, along with the
 * title, labels and hints that the parent screen fills in when it creates the entry. The parent
 * also hands in its own command instances. As a result, edits here re-evaluate the parent's
 * Continuar state, and the parent's date picker and delete commands receive this entry as their
 * argument. Edits to name, surnames and identity document also fire ModificarDatoAseguradoCommand
 * when one is assigned.
 */
using MvvmCross.Commands;
using TorteZa.Core.Services;
using MvvmCross.Localization;
using System;

namespace TorteZa.Core.ViewModels
{
    public class AseguradoDentalItemViewModel : ParcialBaseViewModel
    {
        #region Campos

        #region Títulos
        string _Titulo;
        public string Titulo { get => _Titulo; set => SetProperty(ref _Titulo, value); }
        #endregion
        #region Nombre
        string _Nombre;
        /// <summary>
        /// Every name edit re-evaluates the shared ContinuarCommand and starts
        /// ModificarDatoAseguradoCommand without awaiting it. The ?. calls do nothing while either
        /// command is unassigned.
        /// </summary>
        public string Nombre { get => _Nombre; set { SetProperty(ref _Nombre, value); ContinuarCommand?.RaiseCanExecuteChanged(); ModificarDatoAseguradoCommand?.ExecuteAsync(); } }

        public string NombreTitulo { get; set; }
        public string NombreHint { get; set; }

        #endregion

        #region Primer Apellido
        string _Apellidos;
        public string Apellidos
        {
            get { return _Apellidos; }
            set
            {
                SetProperty(ref _Apellidos, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
                ModificarDatoAseguradoCommand?.ExecuteAsync();
            }
        }
        public string ApellidosTitulo { get; set; }
        public string ApellidosHint { get; set; }
        #endregion

        #region Código Postal

        string _CodigoPostal;
        /// <summary>
        /// Postal code and birth date only refresh ContinuarCommand. Name, surnames and document
        /// also fire ModificarDatoAseguradoCommand.
        /// </summary>
        public string CodigoPostal { get => _CodigoPostal; set { SetProperty(ref _CodigoPostal, value); ContinuarCommand?.RaiseCanExecuteChanged(); } }


        #endregion

        #region Documento Identificación
        string _DocumentoIdentificacion;
        public string DocumentoIdentificacion
        {
            get { return _DocumentoIdentificacion; }
            set
            {
                SetProperty(ref _DocumentoIdentificacion, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
                ModificarDatoAseguradoCommand?.ExecuteAsync();
            }
        }

        public string DocumentoIdentificacionTitulo { get; set; }
        public string DocumentoIdentificacionHint { get; set; }
        #endregion



        #region Fecha de Nacimiento

        DateTime? _FechaNacimiento;
        public DateTime? FechaNacimiento
        {
            get
            {
                return _FechaNacimiento;
            }
            set
            {
                SetProperty(ref _FechaNacimiento, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Display text for the birth date. It is not derived from FechaNacimiento here, so whoever
        /// sets the date must set this too.
        /// </summary>
        string _FechaNacimientoStr;
        public string FechaNacimientoStr
        {
            get => _FechaNacimientoStr;
            set => SetProperty(ref _FechaNacimientoStr, value);
        }

        public string FechaNacimientoTitulo { get; set; }
        public string FechaNacimientoHint { get; set; }

        public IMvxAsyncCommand<AseguradoDentalItemViewModel> SeleccionarFechaNacimientoAseguradoCommand { get; set; }
        #endregion

        /// <summary>
        /// A public field that the parent fills with its own ContinuarCommand, so every entry and
        /// the parent share one command and one CanExecute check.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand;
        public IMvxAsyncCommand<AseguradoDentalItemViewModel> EliminarAseguradoCommand { get; set; }
        public IMvxAsyncCommand ModificarDatoAseguradoCommand;
        #endregion
    }
}
