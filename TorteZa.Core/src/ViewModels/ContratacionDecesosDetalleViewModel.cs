/*
 * Builds the read-only summary of a decesos contract before signing. Initialize turns
 * InputParameter.DatosSeguroDecesos into localized strings for the tomador and the payment data,
 * plus one item per extra insured person, each set through SetProperty so bound views refresh.
 * Afterwards one command fetches master data again to open the particular conditions PDF, and the
 * other forwards the same data to the signing screen. IsBusy covers Initialize, and
 * IsBusyDocumento covers the PDF download.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDecesosDetalleViewModel
        : BaseReturnableWizardViewModel<ContratacionDecesosDetalleViewModelArgs>
    {
        #region Fields

        private string _nombreTomador;
        private string _esAseguradoTomador;
        private string _FechaNacimientoTomadorStr;
        private string _CodigoPostalTomador;
        private string _DocumentoIdentificacionTomador;
        private ObservableCollection<AseguradoDecesosItemViewModel> _asegurados;

        private string _CuentaCargo;
        private string _FormaPago;
        private string _FechaOperacion;
        private string _FechaEfecto;
        private AmountViewModel _TotalPoliza;

        private IMvxAsyncCommand _VerCondicionesAceptadasCommand;
        private IMvxAsyncCommand _FirmarCommand;

        #endregion

        #region Overrides

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion
        /// <summary>
        /// The base Initialize is awaited before InputParameter is read. An exception part-way
        /// leaves the earlier properties set and the later ones unset, and finally clears IsBusy
        /// either way.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Joins the three name parts with single spaces. Every part goes through
                // null-conditional access, so a missing Tomador gives a string of two spaces
                // rather than an exception.
                NombreTomador = $"{InputParameter?.DatosSeguroDecesos?.Tomador?.Nombre} {InputParameter?.DatosSeguroDecesos?.Tomador?.Apellido1} {InputParameter?.DatosSeguroDecesos?.Tomador?.Apellido2}";
                // The localized "Asegurado" template gets the localized Si or No text. Only an
                // explicit true counts as Si, so a null flag or a missing Tomador shows No.
                EsAseguradoTomador = string.Format(GetLocalizedText("Asegurado"), (InputParameter?.DatosSeguroDecesos?.Tomador?.TomadorIgualAsegurado == true ? GetLocalizedText("Si") : GetLocalizedText("No")));
                // If Tomador is missing, the date text is null, and string.Format writes a null
                // argument as empty, so the label appears with no date.
                FechaNacimientoTomadorStr = string.Format(GetLocalizedText("FechaNacimiento"), InputParameter?.DatosSeguroDecesos?.Tomador?.FechaNacimiento.ToString("dd/MM/yyyy"));
                CodigoPostalTomador = string.Format (GetLocalizedText ("CodigoPostal"), InputParameter?.DatosSeguroDecesos?.Tomador?.CodigoPostal);
                // The NIF is taken from App.Usuario, not from the Tomador in InputParameter.
                DocumentoIdentificacionTomador = string.Format(GetLocalizedText("NIF"), App.Usuario.NIF);

                CuentaCargo = InputParameter?.DatosSeguroDecesos?.NumeroCuenta;
                FormaPago = string.Format (GetLocalizedText ("FormaPago"), InputParameter?.DatosSeguroDecesos?.FormaPagoSeleccionada.ToString());
                FechaOperacion = string.Format(GetLocalizedText("FechaOperacion"), DateTime.Now.ToString("dd/MM/yyyy"));
                FechaEfecto = string.Format(GetLocalizedText("FechaEfecto"), InputParameter?.DatosSeguroDecesos?.FechaEfecto.Value.ToString("dd/MM/yyyy"));
                TotalPoliza = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroDecesos?.TotalPoliza), "€");

                // Offsets the numbering of the insured list: when the tomador is also insured, the
                // tomador takes number 1 and the listed insured start at 2. For example, two
                // entries with TomadorIgualAsegurado true give titles numbered 2 and 3; with false
                // they are numbered 1 and 2.
                var ClienteEsAsegurado = (InputParameter?.DatosSeguroDecesos?.Tomador?.TomadorIgualAsegurado == true ? 1 : 0);

                // With a null or empty list, Asegurados is never assigned and stays null, so bound
                // views must tolerate a null collection.
                if (InputParameter?.DatosSeguroDecesos?.Asegurados != null && InputParameter.DatosSeguroDecesos.Asegurados.Any())
                {
                    // The items are gathered in a local collection and assigned once, so bound
                    // views get a single property change instead of one per item.
                    var colAsegurados = new ObservableCollection<AseguradoDecesosItemViewModel>();
                    int index = 1;
                    foreach (var asegurado in InputParameter?.DatosSeguroDecesos?.Asegurados)
                    {
                        // Titulo fills the "AeguradoTitulo" template with index plus the offset,
                        // and Nombre joins Nombre and Apellidos. The date and the document reuse
                        // the FechaNacimiento and NIF templates used for the tomador.
                        var aseguradoViewModel = new AseguradoDecesosItemViewModel
                        {
                            Titulo = string.Format(GetLocalizedText("AeguradoTitulo"),(index + ClienteEsAsegurado).ToString()),
                            Nombre = $"{asegurado.Nombre} {asegurado.Apellidos}",
                            FechaNacimientoStr = string.Format(GetLocalizedText("FechaNacimiento"), asegurado.FechaNacimientoStr),
                            DocumentoIdentificacion = string.Format(GetLocalizedText("NIF"), asegurado.DocumentoIdentificacion)
                        };
                        colAsegurados.Add(aseguradoViewModel);
                        index++;
                    }
                    Asegurados = colAsegurados;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError (ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Properties

        public string NombreTomador
        {
            get
            {
                return _nombreTomador;
            }
            set
            {
                SetProperty(ref _nombreTomador, value);
            }
        }

        public string EsAseguradoTomador
        {
            get
            {
                return _esAseguradoTomador;
            }
            set
            {
                SetProperty(ref _esAseguradoTomador, value);
            }
        }

        public string FechaNacimientoTomadorStr
        {
            get
            {
                return _FechaNacimientoTomadorStr;
            }
            set
            {
                SetProperty(ref _FechaNacimientoTomadorStr, value);
            }
        }

        public string CodigoPostalTomador
        {
            get
            {
                return _CodigoPostalTomador;
            }
            set
            {
                SetProperty(ref _CodigoPostalTomador, value);
            }
        }

        public string DocumentoIdentificacionTomador
        {
            get
            {
                return _DocumentoIdentificacionTomador;
            }
            set
            {
                SetProperty(ref _DocumentoIdentificacionTomador, value);
            }
        }

        public ObservableCollection<AseguradoDecesosItemViewModel> Asegurados
        {
            get
            {
                return _asegurados;
            }
            set
            {
                SetProperty(ref _asegurados, value);
            }
        }

        public string CuentaCargo
        {
            get
            {
                return _CuentaCargo;
            }
            set
            {
                SetProperty(ref _CuentaCargo, value);
            }
        }

        public string FormaPago
        {
            get
            {
                return _FormaPago;
            }
            set
            {
                SetProperty(ref _FormaPago, value);
            }
        }

        public string FechaOperacion
        {
            get
            {
                return _FechaOperacion;
            }
            set
            {
                SetProperty(ref _FechaOperacion, value);
            }
        }

        public string FechaEfecto
        {
            get
            {
                return _FechaEfecto;
            }
            set
            {
                SetProperty(ref _FechaEfecto, value);
            }
        }

        public AmountViewModel TotalPoliza
        {
            get
            {
                return _TotalPoliza;
            }
            set
            {
                SetProperty(ref _TotalPoliza, value);
            }
        }

        #endregion

        #region Commands

        public IMvxAsyncCommand VerCondicionesAceptadasCommand
        {
            get
            {
                // Built on first access and cached in the field, so every binding gets the same
                // command instance. Its can-execute check always returns true.
                _VerCondicionesAceptadasCommand = _VerCondicionesAceptadasCommand ?? new MvxAsyncCommand(async () => await ExecuteVerCondicionesAceptadasCommand(), () => CanExecuteVerCondicionesAceptadasCommand());
                return _VerCondicionesAceptadasCommand;
            }
        }
        private async Task ExecuteVerCondicionesAceptadasCommand()
        {
            try
            {
                // IsBusyDocumento, not IsBusy, marks the PDF download, and finally clears it even
                // when fetching or opening throws.
                IsBusyDocumento = true;

                // Master data is fetched again on each tap. When the result or its PDF URL is
                // null, the command ends without opening anything and without a message.
                var result = await Mvx.IoCProvider.Resolve<ISegurosDecesosManager>().GetDatosMaestros();
                if (result != null && result.UrlDocumentoPdfCondicionesParticulares != null)
                {
                    // The saved file name ends in today's date as ddMMyyyy (two-digit day and
                    // month, four-digit year, no separators), and the viewer title is fixed text.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(result.UrlDocumentoPdfCondicionesParticulares, $"Condiciones particulares, generales y especiales_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Condiciones Particulares");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteVerCondicionesAceptadasCommand()
        {
            return true;
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                _FirmarCommand = _FirmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());
                return _FirmarCommand;
            }
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Passes the same DatosSeguroDecesos object on to the signing screen. Any
                // navigation exception goes to HandleTalvotixError.
                await _navigationService.Navigate<ContratacionDecesosFirmaViewModel, ContratacionDecesosFirmaViewModelArgs>(new() { DatosSeguroDecesos = InputParameter?.DatosSeguroDecesos });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        #endregion
    }
}
