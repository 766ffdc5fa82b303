/*
 * Lets the user edit an existing goal received in InputParameter.Meta and sends the changes to
 * IOperativasMetasManager.ModificarMeta. The goal's name, category, amount, target date and image
 * can all be changed. Initialize loads the categories, preselects the goal's own category, then
 * copies the goal's values into the bindable properties. Several property setters raise
 * AceptarObjetivoCommand.RaiseCanExecuteChanged. Bound controls then query its CanExecute check,
 * and that check is also what parses ImporteStr into the _ImporteModificado field the request
 * later sends. Accept is enabled only when the inputs are valid and at least one edited value
 * differs from the original goal.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Mobile.Platform.Media;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetaViewModel : BaseWizardViewModel<ModificarMetaViewModelArgs>
    {
        /// <summary>
        /// Holds the goal's original target date as loaded by CargarDatos, while FechaObjetivo
        /// holds the editable one.
        /// </summary>
        public DateTime? _fechaObjetivo;
        /// <summary>
        /// Amount parsed from ImporteStr, or 0 when parsing or the range check fails. It is written
        /// only by ValidarImporte, which runs inside the accept command's CanExecute check, and its
        /// value is what ExecuteAceptarObjetivoCommand sends.
        /// </summary>
        private double _ImporteModificado;
        /// <summary>
        /// Each command field is created on the first read of its property and reused afterwards.
        /// </summary>
        private IMvxAsyncCommand _cambiarImagenCategoriaCommand;
        private IMvxAsyncCommand<CategoriaItemViewModel> _seleccionarCategoriaCommand;
        private IMvxAsyncCommand _seleccionarFechaObjetivoCommand;
        private IMvxAsyncCommand _aceptarObjetivoCommand;

        #region Properties 

        public override bool OcultarToolbarInferior
        {
            get
            {
                return false;
            }
        }

        public ModificarMetaViewModel() : base()
        { }

        private IList<CategoriaItemViewModel> categorias;

        public IList<CategoriaItemViewModel> Categorias
        {
            get { return categorias; }
            set { SetProperty(ref categorias, value); }
        }
        private CategoriaItemViewModel categoriaSeleccionada;
        /// <summary>
        /// The setters of CategoriaSeleccionada, Nombre, Importe, ImporteStr, FechaObjetivo and
        /// ImagenMeta re-evaluate AceptarObjetivoCommand so the accept button tracks every edited
        /// field. Display-only properties such as NombreCategoria, FechaObjetivoStr and
        /// IsIndependizarme do not.
        /// </summary>
        public CategoriaItemViewModel CategoriaSeleccionada
        {
            get { return categoriaSeleccionada; }
            set
            {
                SetProperty(ref categoriaSeleccionada, value);
                AceptarObjetivoCommand.RaiseCanExecuteChanged();
            }
        }
        private string nombre;
        public string Nombre
        {
            get { return nombre; }
            set
            {
                SetProperty(ref nombre, value);
                AceptarObjetivoCommand.RaiseCanExecuteChanged();
            }
        }
        private string nombreCategoria;
        public string NombreCategoria
        {
            get { return nombreCategoria; }
            set { SetProperty(ref nombreCategoria, value); }
        }
        private AmountViewModel importe;

        public AmountViewModel Importe
        {
            get { return importe; }
            set
            {
                SetProperty(ref importe, value);
                AceptarObjetivoCommand.RaiseCanExecuteChanged();
            }
        }

        private string importeStr;

        public string ImporteStr
        {
            get { return importeStr; }
            // Raising CanExecuteChanged here is what re-parses the text: the resulting
            // CanExecuteAceptarObjetivoCommand call runs ValidarImporte, which refreshes
            // _ImporteModificado.
            set
            {
                SetProperty(ref importeStr, value);
                AceptarObjetivoCommand.RaiseCanExecuteChanged();
            }
        }
        private DateTime? fechaObjetivo;
        public DateTime? FechaObjetivo
        {
            get { return fechaObjetivo; }
            set
            {
                SetProperty(ref fechaObjetivo, value);
                AceptarObjetivoCommand.RaiseCanExecuteChanged();
            }
        }
        private string fechaObjetivoStr;

        public string FechaObjetivoStr
        {
            get { return fechaObjetivoStr; }
            set { SetProperty(ref fechaObjetivoStr, value); }
        }
        private byte[] imagenMeta;

        public byte[] ImagenMeta
        {
            get { return imagenMeta; }
            set
            {
                SetProperty(ref imagenMeta, value);
                AceptarObjetivoCommand.RaiseCanExecuteChanged();
            }
        }
        private bool isIndependizarme;
        public bool IsIndependizarme
        {
            get { return isIndependizarme; }
            set { SetProperty(ref isIndependizarme, value); }
        }

        #endregion

        #region Methods Overrides 

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                await Task.Delay(1000);

                // Categories are loaded before CargarDatos, and LoadCategorias itself reads
                // InputParameter.Meta.Categoria to preselect the goal's category.
                await LoadCategorias();

                CargarDatos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Private Metods

        /// <summary>
        /// Copies the goal's values into the bindable properties, each assignment re-evaluating the
        /// accept command. The target date is kept twice: the original in _fechaObjetivo and the
        /// editable value in FechaObjetivo.
        /// </summary>
        private void CargarDatos()
        {
            Nombre = InputParameter?.Meta?.Nombre;
            NombreCategoria = InputParameter?.Meta?.NombreCategoria;
            Importe = InputParameter?.Meta?.ImporteDecimales;
            ImporteStr = InputParameter?.Meta?.ImporteDecimales.Amount.ToString();

            _fechaObjetivo = InputParameter?.Meta?.FechaObjetivo;
            FechaObjetivo = InputParameter?.Meta?.FechaObjetivo;
            // Display text uses day/month/year, the same format used for the date picker's result.
            FechaObjetivoStr = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
            ImagenMeta = InputParameter?.Meta?.ImagenMeta;
        }

        /// <summary>
        /// Points each category item's SeleccionarCategoriaCommand at this view model's command, so
        /// a tap on any item runs ExecuteSeleccionarCategoriaCommand here. Categorias is assigned
        /// even when the list is null or empty.
        /// </summary>
        private async Task LoadCategorias()
        {
            var _contratarCuentasMetasManager = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();
            var categorias = _contratarCuentasMetasManager.ObtenerCategorias();
            if (categorias != null && categorias.Any())
            {
                foreach (var item in categorias)
                {
                    item.SeleccionarCategoriaCommand = SeleccionarCategoriaCommand;
                }
                IsIndependizarme = false;
            }
            Categorias = categorias;

            if (Categorias != null)
            {
                // Preselects the category equal to the goal's own, going through
                // ExecuteSeleccionarCategoriaCommand so the item is marked and IsIndependizarme is
                // set. If none matches, CategoriaSeleccionada stays null and accept stays
                // disabled.
                var categoria = Categorias.Where(c => c.Categoria == InputParameter.Meta.Categoria).FirstOrDefault();
                if (categoria != null)
                {
                    await ExecuteSeleccionarCategoriaCommand(categoria);
                }
            }

        }

        #endregion

        #region Commands

        public IMvxAsyncCommand CambiarImagenCategoriaCommand
        {
            get
            {
                return _cambiarImagenCategoriaCommand ?? (_cambiarImagenCategoriaCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteCambiarImagenCategoriaCommand();
                }));
            }
        }

        /// <summary>
        /// Shows an action sheet with two localized options and dispatches by comparing the
        /// returned text with the same localized strings. Any other answer, such as the cancel
        /// text, matches neither branch and leaves the image as it was. IsBusy stays true while the
        /// camera or gallery is open.
        /// </summary>
        private async Task ExecuteCambiarImagenCategoriaCommand()
        {
            var opciones = new List<string>()
            {
                GetLocalizedText("Hacerfoto"),
                GetLocalizedText("Seleccionarfoto")
            };

            var respuesta = await _navigationService.ShowActionSheetDialogAsync(GetLocalizedText("Foto"), GetLocalizedText("Cancel"), opciones, ConfirmationButtonStyle.Blanco);

            try
            {
                IsBusy = true;

                if (respuesta.Equals(GetLocalizedText("Hacerfoto")))
                {
                    await HacerFotografia();
                    return;
                }

                if (respuesta.Equals(GetLocalizedText("Seleccionarfoto")))
                {
                    await SeleccionarImagenGaleria();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task HacerFotografia()
        {
            try
            {
                // On Android the permissions service is checked first, and the method returns
                // without a message when it reports false.
                if (App.IsAndroid())
                {
                    if (!Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions()) return;
                }

                if (!MediaPicker.IsCaptureSupported) return;
                FileResult file = await MediaPicker.CapturePhotoAsync();
                // A null result means no photo came back, so ImagenMeta keeps its current value.
                if (file == null) return;

                // On Android the file's orientation is adjusted before its bytes are read, so the
                // thumbnail is built from the adjusted file.
                if (App.IsAndroid())
                {
                    await Mvx.IoCProvider.Resolve<IMediaFileExtensions>().FixOrientationAsync(file);
                }

                Stream imgStream = await file.OpenReadAsync();
                // Only a thumbnail-sized image is kept. Assigning ImagenMeta re-evaluates the
                // accept command.
                byte[] img = Mvx.IoCProvider.Resolve<IImageService>().CreateThumbnail(imgStream.ToArray(), ImageSize.Thumbnail);
                ImagenMeta = img;
            }
            catch (PermissionException)
            {
                await _navigationService.ShowAlertDialogAsync("",
                    "",
                    GetLocalizedSharedText("Ok"));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Follows the same steps as HacerFotografia, but takes the file from
        /// IMediaStorageService.PickPhoto. Any exception here is passed to HandleTalvotixError.
        /// </summary>
        private async Task SeleccionarImagenGaleria()
        {
            try
            {
                if (!MediaPicker.IsCaptureSupported) return;
                FileResult file = await Mvx.IoCProvider.Resolve<IMediaStorageService>().PickPhoto();
                if (file == null) return;

                if (App.IsAndroid())
                {
                    await Mvx.IoCProvider.Resolve<IMediaFileExtensions>().FixOrientationAsync(file);
                }

                Stream imgStream = await file.OpenReadAsync();

                byte[] img = Mvx.IoCProvider.Resolve<IImageService>().CreateThumbnail(imgStream.ToArray(), ImageSize.Thumbnail);
                ImagenMeta = img;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand<CategoriaItemViewModel> SeleccionarCategoriaCommand
        {
            get
            {
                return _seleccionarCategoriaCommand ?? (_seleccionarCategoriaCommand = new MvxAsyncCommand<CategoriaItemViewModel>(async (categoria) =>
                {
                    await ExecuteSeleccionarCategoriaCommand(categoria);
                }, (categoria) =>
                {
                    return CanExecuteSeleccionarCategoriaCommand(categoria);
                }));
            }
        }

        /// <summary>
        /// Clears Seleccionada on every item before setting it on the chosen one, so at most one
        /// item is marked. IsIndependizarme becomes true only for CategoriaEnum.Independizarme. A
        /// null Categorias makes the loop throw, and that exception goes to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteSeleccionarCategoriaCommand(CategoriaItemViewModel categoria)
        {
            try
            {
                foreach (var item in Categorias)
                {
                    item.Seleccionada = false;
                }
                categoria.Seleccionada = true;
                CategoriaSeleccionada = categoria;
                if (CategoriaSeleccionada.Categoria == CategoriaEnum.Independizarme)
                {
                    IsIndependizarme = true;
                }
                else
                {
                    IsIndependizarme = false;
                }
                
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Refuses only a null item; any non-null category can be selected.
        /// </summary>
        private bool CanExecuteSeleccionarCategoriaCommand(CategoriaItemViewModel categoria)
        {
            if (categoria != null)
                return true;

            return false;
        }

        public IMvxAsyncCommand SeleccionarFechaObjetivoCommand
        {
            get
            {
                return _seleccionarFechaObjetivoCommand ?? (_seleccionarFechaObjetivoCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteSeleccionarFechaObjetivoCommand();
                }, () =>
                {
                    return CanExecuteSeleccionarFechaObjetivoCommand();
                }));
            }
        }

        /// <summary>
        /// Opens a date picker limited to the range from now to 50 years ahead. Both branches of
        /// SelectedDate yield the same value as FechaObjetivo, so the picker opens on the current
        /// target date. Cancelling returns no value and leaves both the date and its text
        /// unchanged.
        /// </summary>
        private async Task ExecuteSeleccionarFechaObjetivoCommand()
        {
            try
            {
                var dialogService = Mvx.IoCProvider.Resolve<IDialogService>();
                var result = await dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MaximumDate = DateTime.Now.AddYears(50),
                    MinimumDate = DateTime.Now,
                    SelectedDate = _fechaObjetivo == FechaObjetivo ? _fechaObjetivo : FechaObjetivo
                });

                if (result.HasValue)
                {
                    FechaObjetivo = result.Value;
                    FechaObjetivoStr = result.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Picking a date is always allowed.
        /// </summary>
        private bool CanExecuteSeleccionarFechaObjetivoCommand()
        {
            return true;
        }

        public IMvxAsyncCommand AceptarObjetivoCommand
        {
            get
            {
                return _aceptarObjetivoCommand ?? (_aceptarObjetivoCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteAceptarObjetivoCommand();
                }, () =>
                {
                    return CanExecuteAceptarObjetivoCommand();
                }));
            }
        }

        private async Task ExecuteAceptarObjetivoCommand()
        {
            try
            {
                IsBusy = true;

                var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

                ModificarMetaRequest solicitud = new ModificarMetaRequest
                {
                    ImporteObjetivoAhorro = Convert.ToDecimal(_ImporteModificado),
                    Categoria = CategoriaSeleccionada.Categoria,
                    FechaLimite = (DateTime)FechaObjetivo,
                    ImagenBase64 = ImagenMeta != null && ImagenMeta.Length > 0 ? Convert.ToBase64String(ImagenMeta) : null,
                    Nombre = Nombre
                };

                // The goal is identified by the original Meta.Id, while the edited values travel
                // in the request.
                var modificarResult = await _operativasMetasManager.ModificarMeta(InputParameter.Meta.Id, solicitud);
                // A rejected result shows a generic error dialog. After that, navigation to
                // MisFinanzasViewModel with the goals tab selected happens whether or not the
                // result was rejected. An exception skips the navigation.
                if (modificarResult.Rejected)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorGenericMessage"),
                      GetLocalizedSharedText("ErrorTitle"),
                      GetLocalizedSharedText("Ok"));
                }

                MisFinanzasViewModelArgs item = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(item);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The conditions short-circuit left to right. ValidarImporte, which updates
        /// _ImporteModificado, runs only when the name is non-empty, a category is selected and
        /// ImporteStr is non-empty. ValidarModificacion comes last, so a valid but unchanged form
        /// still disables accept.
        /// </summary>
        private bool CanExecuteAceptarObjetivoCommand()
        {
            if (!string.IsNullOrEmpty(Nombre) &&
                CategoriaSeleccionada is not null &&
                !string.IsNullOrEmpty(ImporteStr) &&
                ValidarImporte(ImporteStr) &&
                _ImporteModificado >= 5 &&
                _ImporteModificado <= 1000000 &&
                FechaObjetivo != null &&
                ValidarModificacion())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns dots into commas and parses with es-ES, whose decimal separator is the comma. Only
        /// the decimal-point style is allowed, so signs, spaces and thousands separators fail. For
        /// example, "12.50" becomes "12,50", parses to 12.5, is stored and returns true. "4" parses
        /// but is below the range, so 0 is stored. "1.000,50" becomes "1,000,50", which has two
        /// separators and fails to parse. Both bounds are inclusive.
        /// </summary>
        private bool ValidarImporte(string importe)
        {
            if (double.TryParse(importe.Replace(".", ","), NumberStyles.AllowDecimalPoint,
                    CultureInfo.CreateSpecificCulture("es-ES"), out double importeParseado))
            {
                if (importeParseado >= 5 && importeParseado <= 1000000)
                {
                    _ImporteModificado = importeParseado;
                    return true;
                }
            }
            _ImporteModificado = (double)0;
            return false;
        }

        /// <summary>
        /// Returns false only when the name, category, amount text, date and image all equal the
        /// original goal's; any single difference returns true. ImagenMeta is compared by
        /// reference, so it is unchanged only while it is the same array loaded by CargarDatos. The
        /// amount is compared as text, so a text that parses to the original value but is written
        /// differently still counts as a change.
        /// </summary>
        private bool ValidarModificacion() 
        {
            if (Nombre == InputParameter?.Meta.Nombre &&
                CategoriaSeleccionada?.Categoria == InputParameter?.Meta?.Categoria &&
                ImporteStr == InputParameter?.Meta?.ImporteDecimales?.AmountValue.ToString() &&
                FechaObjetivo == InputParameter?.Meta?.FechaObjetivo &&
                ImagenMeta == InputParameter?.Meta?.ImagenMeta)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
