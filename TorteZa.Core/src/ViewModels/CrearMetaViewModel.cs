/*
 * Drives a multi-step wizard for creating a savings goal. The user picks a category, types a name
 * and an amount, chooses a target date and optionally a photo, then turns on one of three mutually
 * exclusive saving methods. ContinuarCommand packs everything into a MetaItemViewModel and
 * navigates to the step view model for the chosen method. The shared _flat object collects
 * analytics properties across the steps and is handed on to the next screen. The amount is parsed
 * only inside the CanExecute check of AceptarObjetivoCommand, and the Continue check reads that
 * cached value.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using Mobile.Platform.Media;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Screen state and commands for the goal-creation wizard. The two expandable panels (goal data
    /// and saving method) are kept mutually exclusive by their property setters, and each opening
    /// or confirmation step sends an analytics state.
    /// </summary>
    public class CrearMetaViewModel : BaseWizardViewModel<CrearMetaViewModelArgs>
    {
        #region Overrides
        public override bool OcultarToolbarInferior
        {
            get { return false; }
        }
        #endregion

        #region Singletons
        #endregion

        #region Fields
        /// <summary>
        /// Numeric amount cached by ValidarImporteAhorro. It holds the parsed value when the last
        /// validation passed and 0 when it failed. CanExecuteCrearMetaCommand and the navigation
        /// payload read it instead of parsing ImporteAhorro again.
        /// </summary>
        private double _ImporteAhorroSeleccionado;

        #region Limites importes

        /// <summary>
        /// Inclusive upper bound for the goal amount. ValidarImporteAhorro and
        /// CanExecuteCrearMetaCommand both check it.
        /// </summary>
        private double _importeMaximo = 1000000;
        /// <summary>
        /// Inclusive lower bound. Because a failed validation stores 0, this bound also makes
        /// CanExecuteCrearMetaCommand reject an amount that was never validated successfully.
        /// </summary>
        private double _importeMinimo = 5;
        #endregion

        /// <summary>
        /// Analytics properties shared by the tracking methods and passed into the next wizard
        /// screen. It is mutated in place, so ProductName and ProcessName set in step 1 are visible
        /// to steps 2 and 3 and to the navigation arguments.
        /// </summary>
        PropiedadesFlat _flat;

        /// <summary>
        /// Backing fields for lazily created commands; each command property builds its instance
        /// once on first access and reuses it afterwards.
        /// </summary>
        private IMvxAsyncCommand _cambiarImagenCategoriaCommand;
        private IMvxAsyncCommand _seleccionarObjetivoCommand;
        private IMvxAsyncCommand<CategoriaItemViewModel> _seleccionarCategoriaCommand;
        private IMvxAsyncCommand _seleccionarFechaObjetivoCommand;
        private IMvxAsyncCommand _aceptarObejtivoCommand;
        private IMvxAsyncCommand _seleccionarMetodoAhorroCommand;
        private IMvxAsyncCommand _seleccionarMetodoAhorroPorcentajeCommand;
        private IMvxAsyncCommand _seleccionarMetodoAhorroRedondeoCommand;
        private IMvxAsyncCommand _continuarCommand;

        private IList<CategoriaItemViewModel> categorias;
        private CategoriaItemViewModel categoriaSeleccionada;
        private string nombreObjetivo;
        private string importeAhorro;
        private DateTime? fechaObjetivo;
        private string fechaObjetivoStr;
        private bool metodoAhorroPeriodicoSeleccionado;
        private bool _MetodoAhorroPorcentajeSeleccionado;
        private bool _MetodoAhorroRedondeoSeleccionado;
        private bool objetivoExpanded;
        private bool metodoAhorroExpanded;
        private bool metodoAhorroEnabled;
        private byte[] _imagenMeta;
        private string nombreObjetivoStr;
        private string metodoAhorroStr;
        private bool isIndependizarme;

        #endregion

        #region Constructors
        public CrearMetaViewModel() : base()
        {
        }
        #endregion

        #region Init methods
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Reuses the caller's analytics object when one was passed. Otherwise it starts a
                // fresh one whose origin the tracking calls report.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "mis finanzas" };

                // Esperar para asegurar la analytica
                await Task.Delay(1000);

                // Runs after the delay and inside the try, so a failure while loading categories
                // reaches HandleTalvotixError and IsBusy is still reset in finally.
                LoadCategorias();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the category list from the goals manager and wires each item's selection command
        /// back to this view model. It also preselects any item whose category is Otra.
        /// </summary>
        private void LoadCategorias()
        {
            var categorias = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>().ObtenerCategorias();

            // Categorias is assigned even when the list is null or empty; wiring and preselection
            // are skipped then and CategoriaSeleccionada stays unset.
            if (categorias != null && categorias.Any())
            {
                // Set command to ViewModel
                foreach (var item in categorias)
                {
                    item.SeleccionarCategoriaCommand = SeleccionarCategoriaCommand;
                    if (item.Categoria == CategoriaEnum.Otra)
                    {
                        item.Seleccionada = true;
                        // If several items had category Otra, each would be marked selected and
                        // the last one would end up as CategoriaSeleccionada.
                        CategoriaSeleccionada = item;
                    }
                }
                IsIndependizarme = false;
            }
            Categorias = categorias;
        }
        #endregion

        #region Commands
        public IMvxAsyncCommand CambiarImagenCategoriaCommand =>
            _cambiarImagenCategoriaCommand ?? (_cambiarImagenCategoriaCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteCambiarImagenCategoriaCommand();
            }));

        private async Task ExecuteCambiarImagenCategoriaCommand()
        {
            var items = new List<string> { GetLocalizedText("Hacerfoto"), GetLocalizedText("Seleccionarfoto") };
            // The action sheet is awaited outside the try block, so an exception from the dialog
            // itself is not routed to HandleTalvotixError here.
            string language = await _navigationService.ShowActionSheetDialogAsync
                    (GetLocalizedText("Foto"), GetLocalizedText("Cancel"), items,
                    ConfirmationButtonStyle.Blanco);
            try
            {
                IsBusy = true;

                // The choice is identified by comparing the returned text with the same localized
                // strings used to build the sheet. Cancel or any other text matches neither branch
                // and leaves the image unchanged.
                if (language.Equals(GetLocalizedText("Hacerfoto")))
                {
                    await HacerFotografia();
                }
                else if (language.Equals(GetLocalizedText("Seleccionarfoto")))
                {
                    await SeleccionarImagenGaleria();
                }                
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Takes a photo with the device camera and stores a thumbnail of it as the goal image. It
        /// returns without changes when the Android permission check fails, capture is unsupported,
        /// or the user cancels (null result).
        /// </summary>
        private async Task HacerFotografia()
        {
            try
            {
                if (App.IsAndroid() && !Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions())
                {
                    return;
                }

                if (!MediaPicker.IsCaptureSupported)
                {
                    return;
                }
                FileResult photo = await MediaPicker.CapturePhotoAsync();

                if (photo == null)
                {
                    return;
                }
                // The orientation fix runs before the stream is opened, so the thumbnail is built
                // from the corrected file.
                if (App.IsAndroid())
                {
                    // Arregla el problema de la orientación en Android de la imagen
                    // tomada por la camara
                    await Mvx.IoCProvider.Resolve<IMediaFileExtensions>().FixOrientationAsync(photo);
                }

                var photoStream = await photo.OpenReadAsync();
                // The photo bytes are reduced to thumbnail size before assignment; ImagenMeta has
                // a private setter and is only written by this method and the gallery picker.
                var thumbnail = Mvx.IoCProvider.Resolve<IImageService>().CreateThumbnail(photoStream.ToArray(), ImageSize.Thumbnail);
                ImagenMeta = thumbnail;
            }
            catch (Microsoft.Maui.ApplicationModel.PermissionException pex)
            {
                // A permission error is reported to the user through an alert with empty title and
                // message and only the shared Ok button.
                await _navigationService.ShowAlertDialogAsync("", "", GetLocalizedSharedText("Ok"));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Lets the user pick an existing image through the media storage service, then applies the
        /// same orientation fix and thumbnail step as the camera path. Errors here go to
        /// HandleTalvotixError.
        /// </summary>
        private async Task SeleccionarImagenGaleria()
        {
            try
            {
                // The gallery path only proceeds when MediaPicker reports capture support.
                if(MediaPicker.IsCaptureSupported)
                {
                    var mediaService = Mvx.IoCProvider.Resolve<IMediaStorageService>();

                    var photo = await mediaService.PickPhoto();

                    if (photo == null)
                    {
                        return;
                    }

                    if (App.IsAndroid())
                    {
                        // Arregla el problema de la orientación en Android de la imagen
                        await Mvx.IoCProvider.Resolve<IMediaFileExtensions>().FixOrientationAsync(photo);
                    }

                    var photoStream = await photo.OpenReadAsync();

                    var thumbnail = Mvx.IoCProvider.Resolve<IImageService>().CreateThumbnail(photoStream.ToArray(), ImageSize.Thumbnail);

                    ImagenMeta = thumbnail;
                }
            }
            catch(Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        public IMvxAsyncCommand SeleccionarObjetivoCommand =>
            _seleccionarObjetivoCommand ?? (_seleccionarObjetivoCommand =
            new MvxAsyncCommand(async () => { await ExecuteSeleccionarObjetivoCommand(); },
            () => { return CanExecuteSeleccionarObjetivoCommand(); }));

        private async Task ExecuteSeleccionarObjetivoCommand()
        {
            try
            {
                // Opening the goal panel goes through the ObjetivoExpanded setter, which sends the
                // step-1 analytics state and collapses the method panel. Each execution sends step
                // 1 again.
                ObjetivoExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarObjetivoCommand()
        {
            return true;
        }
        public IMvxAsyncCommand<CategoriaItemViewModel> SeleccionarCategoriaCommand =>
            _seleccionarCategoriaCommand ?? (_seleccionarCategoriaCommand =
            new MvxAsyncCommand<CategoriaItemViewModel>(async (categoria) => { await ExecuteSeleccionarCategoriaCommand(categoria); },
            (categoria) => { return CanExecuteSeleccionarCategoriaCommand(categoria); }));

        private async Task ExecuteSeleccionarCategoriaCommand(CategoriaItemViewModel categoria)
        {
            try
            {
                // Clears every item before marking the tapped one, so at most one category shows
                // as selected regardless of the previous state.
                foreach (var item in Categorias)
                {
                    item.Seleccionada = false;
                }
                categoria.Seleccionada = true;
                CategoriaSeleccionada = categoria;
                // IsIndependizarme is recomputed on every selection, so moving away from
                // Independizarme resets it to false.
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
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarCategoriaCommand(CategoriaItemViewModel categoria)
        {
            return categoria != null;
        }
        public IMvxAsyncCommand SeleccionarFechaObjetivoCommand =>
            _seleccionarFechaObjetivoCommand ?? (_seleccionarFechaObjetivoCommand =
            new MvxAsyncCommand(async () => { await ExecuteSeleccionarFechaObjetivoCommand(); },
            () => { return CanExecuteSeleccionarFechaObjetivoCommand(); }));

        private async Task ExecuteSeleccionarFechaObjetivoCommand()
        {
            try
            {
                IDialogService dialogService = Mvx.IoCProvider.Resolve<IDialogService>();

                // Only dates from tomorrow up to ten years ahead can be chosen. The picker opens
                // on the current target date or, when none is set, on tomorrow.
                var config = new DatePickerDialogConfig
                {
                    MaximumDate = DateTime.Now.AddYears(10),
                    MinimumDate = DateTime.Now.AddDays(1),
                    SelectedDate = FechaObjetivo ?? DateTime.Now.AddDays(1),

                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    // Permite cerrarlo pulsando en el área gris
                    IsCancellable = true
                };
                DateTime? fecha = await dialogService.DatePickerAsync(config);
                // A null result, as when the dialog is cancelled, clears both the date and its
                // text. A previously chosen date is lost, and the Accept and Continue commands
                // become unavailable.
                if (fecha.HasValue)
                {
                    FechaObjetivo = fecha.Value;
                    // In a custom .NET format string the "/" is replaced by the current culture's
                    // date separator, so the shown text follows the device culture.
                    FechaObjetivoStr = fecha.Value.ToString("dd/MM/yyyy");
                }
                else
                {
                    FechaObjetivo = null;
                    FechaObjetivoStr = string.Empty;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarFechaObjetivoCommand()
        {
            return true;
        }
        public IMvxAsyncCommand AceptarObjetivoCommand =>
            _aceptarObejtivoCommand ?? (_aceptarObejtivoCommand =
            new MvxAsyncCommand(async () => { await ExecuteAceptarObjetivoCommand(); },
            () => { return CanExecuteAceptarObjetivoCommand(); }));

        private async Task ExecuteAceptarObjetivoCommand()
        {
            try
            {
                // Expanding the method panel collapses the goal panel through the setters. Because
                // the goal panel is set to false here, step 1 is not tracked again.
                MetodoAhorroExpanded = true;
                NombreObjetivoStr = String.Empty;
                // Throws if no category is selected; the command's CanExecute requires one, and
                // the exception would go to HandleTalvotixError.
                NombreObjetivoStr = NombreObjetivo + " - " + CategoriaSeleccionada.NombreCategoria;
                // Sends the step-2 analytics state after the summary text has been built; if the
                // summary line throws, this call is skipped.
                CrearMetaDefineLaMeta();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Besides answering CanExecute, this check writes MetodoAhorroEnabled and, through
        /// ValidarImporteAhorro, the cached _ImporteAhorroSeleccionado.
        /// </summary>
        private bool CanExecuteAceptarObjetivoCommand()
        {
            // The && chain short-circuits. When the name is empty, no category is set, or the
            // amount text is empty, ValidarImporteAhorro is not called and
            // _ImporteAhorroSeleccionado keeps its previous value.
            MetodoAhorroEnabled = !String.IsNullOrEmpty(NombreObjetivo) &&
                CategoriaSeleccionada != null &&
                !String.IsNullOrEmpty(ImporteAhorro) && ValidarImporteAhorro(ImporteAhorro) &&
                FechaObjetivo.HasValue;
            return MetodoAhorroEnabled;
        }
        /// <summary>
        /// Validates the typed amount and caches its numeric value. Dots are first turned into
        /// commas, then the text must match the separator pattern and parse under es-ES, whose
        /// decimal separator is the comma, and fall within the limits. For example, "12.5" becomes
        /// "12,5", matches with one decimal comma, parses to 12.5 and is stored. "4" parses, but it
        /// is below 5, so 0 is stored and false returned.
        /// </summary>
        private bool ValidarImporteAhorro(string value)
        {
            if (String.IsNullOrEmpty(value))
                return false;

            var sourceText = value.Replace(".", ",");

            CultureInfo culture = new CultureInfo("es-ES");
            string separadorDecimal = culture.NumberFormat.NumberDecimalSeparator;
            string separadorDeGrupos = culture.NumberFormat.NumberGroupSeparator;

            // Separador de decimales /,/ o /./ donde contenga una única como mucho.
            // Separador de miles /./ -- no se valida pq es opcional y se ha añadido como /,/
            // El separador de miles siempre tiene que ser tres dígitos despues [\\,]\\d{3}
            Regex _regex = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + separadorDeGrupos + @"\d{3})*|\d*))?(\" + separadorDecimal + @"\d{1,2})?)|((\d{1,3}((\" + separadorDeGrupos + @"\d{3})*|\d*))(\" + separadorDecimal + @"\d{0,2})?))\)?$");
            var match = _regex.Match(sourceText);
            double dValue;
            // Only AllowDecimalPoint is permitted, so signs, group separators and surrounding
            // whitespace make the parse fail even if the pattern matched.
            var isNum = double.TryParse(sourceText,
                      System.Globalization.NumberStyles.AllowDecimalPoint,
                      CultureInfo.CreateSpecificCulture("es-ES"),
                      out dValue);
            if (match.Success && isNum && dValue >= _importeMinimo && dValue <= _importeMaximo)
            {
                _ImporteAhorroSeleccionado = dValue;
                return true;
            }

            _ImporteAhorroSeleccionado = 0;
            return false;
        }

        public IMvxAsyncCommand SeleccionarMetodoAhorroCommand =>
            _seleccionarMetodoAhorroCommand ?? (_seleccionarMetodoAhorroCommand =
            new MvxAsyncCommand(async () => { await ExecuteSeleccionarMetodoAhorroCommand(); },
            () => { return CanExecuteSeleccionarMetodoAhorroCommand(); }));

        private async Task ExecuteSeleccionarMetodoAhorroCommand()
        {
            try
            {
                // Each method toggle flips its own flag and clears the other two, so at most one
                // method is ever selected; tapping the active method again leaves none selected.
                MetodoAhorroPeriodicoSeleccionado = !MetodoAhorroPeriodicoSeleccionado;

                MetodoAhorroRedondeoSeleccionado = MetodoAhorroPorcentajeSeleccionado = false;

                if (MetodoAhorroPeriodicoSeleccionado)
                {
                    // Unlike the other two methods, this label is a fixed string rather than a
                    // localized text.
                    MetodoAhorroStr = "Ahorro periódico";
                }
                else
                {
                    MetodoAhorroStr = string.Empty;
                }
                // The step-3 analytics state is sent on every toggle, including when the method is
                // being deselected.
                CrearMetaDefineElMetodo();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarMetodoAhorroCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SeleccionarMetodoAhorroPorcentajeCommand =>
            _seleccionarMetodoAhorroPorcentajeCommand ?? (_seleccionarMetodoAhorroPorcentajeCommand =
            new MvxAsyncCommand(async () => { await ExecuteSeleccionarMetodoAhorroPorcentajeCommand(); },
            () => { return CanExecuteSeleccionarMetodoAhorroPorcentajeCommand(); }));

        private async Task ExecuteSeleccionarMetodoAhorroPorcentajeCommand()
        {
            try
            {
                MetodoAhorroPorcentajeSeleccionado = !MetodoAhorroPorcentajeSeleccionado;

                MetodoAhorroRedondeoSeleccionado = MetodoAhorroPeriodicoSeleccionado = false;

                if (MetodoAhorroPorcentajeSeleccionado)
                {
                    MetodoAhorroStr = GetLocalizedText("AhorroPorcentaje");
                }
                else
                {
                    MetodoAhorroStr = string.Empty;
                }
                CrearMetaDefineElMetodo();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarMetodoAhorroPorcentajeCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SeleccionarMetodoAhorroRedondeoCommand =>
            _seleccionarMetodoAhorroRedondeoCommand ?? (_seleccionarMetodoAhorroRedondeoCommand =
            new MvxAsyncCommand(async () => { await ExecuteSeleccionarMetodoAhorroRedondeoCommand(); },
            () => { return CanExecuteSeleccionarMetodoAhorroRedondeoCommand(); }));

        private async Task ExecuteSeleccionarMetodoAhorroRedondeoCommand()
        {
            try
            {
                // The Redondeo setter does not raise ContinuarCommand's CanExecuteChanged. The two
                // following assignments go through setters that do raise it, so the change is
                // still signalled.
                MetodoAhorroRedondeoSeleccionado = !MetodoAhorroRedondeoSeleccionado;

                MetodoAhorroPorcentajeSeleccionado = MetodoAhorroPeriodicoSeleccionado = false;

                if (MetodoAhorroRedondeoSeleccionado)
                {
                    MetodoAhorroStr = GetLocalizedText("AhorroRedondeo");
                }
                else
                {
                    MetodoAhorroStr = string.Empty;
                }
                CrearMetaDefineElMetodo();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarMetodoAhorroRedondeoCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand ?? (_continuarCommand =
            new MvxAsyncCommand(async () => { await ExecuteCrearMetaCommand(); },
            () => { return CanExecuteCrearMetaCommand(); }));
        
        /// <summary>
        /// Builds the goal from the current form state and navigates to the step screen for the
        /// selected method. Porcentaje is checked first, then Redondeo. Otherwise, the periodic
        /// screen is used, which CanExecuteCrearMetaCommand limits to the case where the periodic
        /// method is selected.
        /// </summary>
        private async Task ExecuteCrearMetaCommand()
        {
            try
            {
                // Records the chosen category name on the shared analytics object before it is
                // passed to the next screen.
                _flat.ProcessTerm = CategoriaSeleccionada.NombreCategoria;

                // The payload starts with the periodic method name and is reused for the other
                // methods, where only Metodo is overwritten and the same Meta instance is wrapped
                // in the method-specific argument type.
                CrearMetaAhorroPeriodicoPasosViewModelArgs args = new CrearMetaAhorroPeriodicoPasosViewModelArgs
                {
                    Meta = new MetaItemViewModel
                    {
                        Categoria = CategoriaSeleccionada.Categoria,
                        FechaObjetivo = FechaObjetivo.Value,
                        ImporteAhorro = new AmountViewModelNoDecimal(_ImporteAhorroSeleccionado, "€"),
                        Nombre = NombreObjetivo,
                        NombreCategoria = CategoriaSeleccionada.NombreCategoria,
                        Metodo = "Ahorro periódico",
                        ImagenMeta = ImagenMeta,
                        Iban = InputParameter?.CuentaMetaSeleccionada?.Iban,
                        NumCuenta = InputParameter?.CuentaMetaSeleccionada?.NumCuenta,
                    },
                    Flat = _flat
                };

                if (MetodoAhorroPorcentajeSeleccionado)
                {
                    args.Meta.Metodo = "Ahorro porcentaje de ingresos";
                    CrearMetaAhorroPorcentajePasosViewModelArgs argsPorcentaje = new CrearMetaAhorroPorcentajePasosViewModelArgs
                    {
                        Meta = args.Meta,
                        Flat = _flat
                    };

                    await _navigationService.Navigate<CrearMetaAhorroPorcentajePasosViewModel, CrearMetaAhorroPorcentajePasosViewModelArgs>(argsPorcentaje);
                    return;
                }

                if (MetodoAhorroRedondeoSeleccionado)
                {
                    args.Meta.Metodo = "Ahorro redondeo";
                    CrearMetaAhorroRedondeoPasosViewModelArgs argsPorcentaje = new CrearMetaAhorroRedondeoPasosViewModelArgs
                    {
                        Meta = args.Meta,
                        Flat = _flat
                    };

                    await _navigationService.Navigate<CrearMetaAhorroRedondeoPasosViewModel, CrearMetaAhorroRedondeoPasosViewModelArgs>(argsPorcentaje);
                    return;
                }

                await _navigationService.Navigate<CrearMetaAhorroPeriodicoPasosViewModel, CrearMetaAhorroPeriodicoPasosViewModelArgs>(args);
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Enables Continue only when the goal data is complete, the cached amount lies within the
        /// limits, a date is set, and one saving method is on. The amount check reads
        /// _ImporteAhorroSeleccionado, which only CanExecuteAceptarObjetivoCommand refreshes.
        /// </summary>
        private bool CanExecuteCrearMetaCommand()
        {
            if (!string.IsNullOrEmpty(NombreObjetivo) &&
                CategoriaSeleccionada != null &&
                !String.IsNullOrEmpty(ImporteAhorro) &&
                (_ImporteAhorroSeleccionado >= _importeMinimo && _ImporteAhorroSeleccionado <= _importeMaximo) &&
                FechaObjetivo.HasValue &&
                (MetodoAhorroPeriodicoSeleccionado || MetodoAhorroPorcentajeSeleccionado || MetodoAhorroRedondeoSeleccionado))

                return true;

            return false;
        }

        #endregion

        #region Properties

        public IList<CategoriaItemViewModel> Categorias
        {
            get => categorias;
            set
            {
                SetProperty(ref categorias, value);
            }
        }

        /// <summary>
        /// Each form setter below raises CanExecuteChanged for both the Accept and the Continue
        /// commands, so the view can re-query their availability after every edit.
        /// </summary>
        public CategoriaItemViewModel CategoriaSeleccionada
        {
            get => categoriaSeleccionada;
            set
            {
                SetProperty(ref categoriaSeleccionada, value);
                AceptarObjetivoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string NombreObjetivo
        {
            get => nombreObjetivo;
            set
            {
                SetProperty(ref nombreObjetivo, value);
                AceptarObjetivoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Raising AceptarObjetivoCommand first matters where the view re-queries in that order:
        /// its CanExecute refreshes the cached amount that ContinuarCommand's check then reads.
        /// </summary>
        public string ImporteAhorro
        {
            get => importeAhorro;
            set
            {
                SetProperty(ref importeAhorro, value);
                AceptarObjetivoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public DateTime? FechaObjetivo
        {
            get => fechaObjetivo;
            set
            {
                SetProperty(ref fechaObjetivo, value);
                AceptarObjetivoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Display text for the chosen date, written only by the date picker command.
        /// </summary>
        public string FechaObjetivoStr
        {
            get => fechaObjetivoStr;
            set
            {
                SetProperty(ref fechaObjetivoStr, value);
            }
        }

        public bool MetodoAhorroPeriodicoSeleccionado
        {
            get => metodoAhorroPeriodicoSeleccionado;
            set
            {
                SetProperty(ref metodoAhorroPeriodicoSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool MetodoAhorroPorcentajeSeleccionado
        {
            get => _MetodoAhorroPorcentajeSeleccionado;
            set
            {
                SetProperty(ref _MetodoAhorroPorcentajeSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool MetodoAhorroRedondeoSeleccionado
        {
            get => _MetodoAhorroRedondeoSeleccionado;
            set
            {
                SetProperty(ref _MetodoAhorroRedondeoSeleccionado, value);
            }
        }

        /// <summary>
        /// Opening this panel sends the step-1 analytics state and closes the method panel. Setting
        /// it to false has no side effect, which ends the mutual updates between the two panels.
        /// </summary>
        public bool ObjetivoExpanded
        {
            get => objetivoExpanded;
            set
            {
                SetProperty(ref objetivoExpanded, value);
                if (value)
                {
                    CrearMetaInicioSeleccionMeta();
                    MetodoAhorroExpanded = false;
                }
            }
        }

        /// <summary>
        /// Opening the method panel closes the goal panel; because that closing assigns false,
        /// ObjetivoExpanded does not track step 1 or call back here.
        /// </summary>
        public bool MetodoAhorroExpanded
        {
            get => metodoAhorroExpanded;
            set
            {
                SetProperty(ref metodoAhorroExpanded, value);
                if (value)
                {
                    ObjetivoExpanded = false;
                }
            }
        }

        /// <summary>
        /// Written as a side effect of CanExecuteAceptarObjetivoCommand, mirroring whether the goal
        /// data is complete.
        /// </summary>
        public bool MetodoAhorroEnabled
        {
            get => metodoAhorroEnabled;
            set
            {
                SetProperty(ref metodoAhorroEnabled, value);
            }
        }
        public byte[] ImagenMeta
        {
            get => _imagenMeta; private set { SetProperty(ref _imagenMeta, value); }
        }

        /// <summary>
        /// Summary text in the form "name - category", rebuilt by AceptarObjetivoCommand.
        /// </summary>
        public string NombreObjetivoStr
        {
            get => nombreObjetivoStr; set { SetProperty(ref nombreObjetivoStr, value); }
        }


        /// <summary>
        /// Label of the active saving method, or empty when none is selected.
        /// </summary>
        public string MetodoAhorroStr
        {
            get => metodoAhorroStr; set { SetProperty(ref metodoAhorroStr, value); }
        }

        /// <summary>
        /// True only while the selected category is Independizarme; LoadCategorias resets it to
        /// false after a non-empty load.
        /// </summary>
        public bool IsIndependizarme
        {
            get => isIndependizarme; set { SetProperty(ref isIndependizarme, value); }
        }
        #endregion

        /// <summary>
        /// Returns null; this screen's analytics are sent by the three tracking methods through
        /// TrackState.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region Metodos privados

        /// <summary>
        /// Step-1 analytics state. It also stamps ProductName and ProcessName onto the shared
        /// _flat, which steps 2 and 3 then report and the next screen receives.
        /// </summary>
        private void CrearMetaInicioSeleccionMeta()
        {
            _flat.ProductName = "cuenta ahorro metas";
            _flat.ProcessName = "crear meta";

            TrackState(new DataLayerBuilder()
               .WithSubsections("mis finanzas", "mis metas", "crear meta", "1 inicio", "", "")
               .WithProcessStep("1")
               .WithProductType("cuentas")
               .WithProductCode(_flat.ProductCode)
               .WithProcessType("operativa cliente")
               .WithProductName(_flat.ProductName)
               .WithProcessStatus("iniciado")
               .WithProcessName("crear meta")
               .WithProcessOrigin(_flat.ProcessOrigin)
               .WithTransactionID(_flat.TransactionId)
               .WithEvent(1, _flat.TransactionId)
               .Build());
        }

        /// <summary>
        /// Step-2 analytics state, sent when the goal data is confirmed. It reads ProductName from
        /// _flat, which holds the step-1 value once step 1 has run.
        /// </summary>
        private void CrearMetaDefineLaMeta()
        {
            TrackState(new DataLayerBuilder()
               .WithSubsections("mis finanzas", "mis metas", "crear meta", "2 define la meta", "", "")
               .WithProcessStep("2")
               .WithProductType("cuentas")
               .WithProductCode(_flat.ProductCode)
               .WithProcessType("operativa cliente")
               .WithProductName(_flat.ProductName)
               .WithProcessStatus("en curso")
               .WithProcessName("crear meta")
               .WithProcessOrigin(_flat.ProcessOrigin)
               .WithTransactionID(_flat.TransactionId)
               .WithEvent(2, _flat.TransactionId)
               .Build());
        }

        /// <summary>
        /// Step-3 analytics state, sent on every saving-method toggle with event number 3.
        /// </summary>
        private void CrearMetaDefineElMetodo()
        {
            TrackState(new DataLayerBuilder()
               .WithSubsections("mis finanzas", "mis metas", "crear meta", "3 define el metodo", "", "")
               .WithProcessStep("3")
               .WithProductType("cuentas")
               .WithProductCode(_flat.ProductCode)
               .WithProcessType("operativa cliente")
               .WithProductName(_flat.ProductName)
               .WithProcessStatus("en curso")
               .WithProcessName("crear meta")
               .WithProcessOrigin(_flat.ProcessOrigin)
               .WithTransactionID(_flat.TransactionId)
               .WithEvent(3, _flat.TransactionId)
               .Build());
        }
        #endregion
    }
    #region NavArgs
    /// <summary>
    /// Navigation arguments carrying a goal, an operation identifier and an error flag.
    /// </summary>
    public class CrearMetaAhorroPeriodicoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public string IdOperacion { get; set; }

        public bool HasError { get; set; }
    }
    #endregion
}
