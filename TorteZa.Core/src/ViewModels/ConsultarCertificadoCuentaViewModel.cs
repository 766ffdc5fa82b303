/*
 * Drives a two-step screen where the user picks one of their accounts and then browses that
 * account's certificate orders, with filtering, paging, detail navigation and PDF download.
 * Initialize loads the accounts on which the user appears as holder with a qualifying ownership
 * code, closes the screen if none remain, and may pick one automatically. Choosing an account
 * clears the filters and loads page one of its orders. Filtering, removing a filter chip and
 * show-more all build the same request from the shared filter properties: the first two replace
 * the list, while show-more appends to it. CuentasExpanded and CertificadoExpanded act as an
 * accordion, so turning one on turns the other off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using TorteZa.Core.Models;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Newtonsoft.Json;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.JsonLocalization;
using System.Collections.ObjectModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;

namespace TorteZa.Core.ViewModels
{
    public class ConsultarCertificadoCuentaViewModel : BaseReturnableWizardViewModel<ConsultarCertificadoCuentaViewModelArgs>
    {
        /// <summary>
        /// Analytics properties used when tracking the consultation and passed on to the filter
        /// screen. Set in Initialize, with a default process origin when the input brings none.
        /// </summary>
        private PropiedadesFlat _flat;
        public ConsultarCertificadoCuentaViewModel() { }
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Runs after base initialization. It sets the title, opens the account panel (which
        /// collapses the certificate panel) and loads the accounts. If loading leaves no accounts,
        /// an alert is shown and the screen closes before the user can act. Exceptions go to the
        /// shared error handler with its second argument true, unlike the command handlers below,
        /// which pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Input without Flat still gets a non-null object, so later tracking calls have a
                // ProcessOrigin.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };
                CuentasExpanded = true;

                await LoadCuentas();

                // Cuentas is only assigned when the manager returns accounts. On an empty result
                // it keeps its earlier value, which is null on first load, and either case leads
                // to the alert and close.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para esta operación", "", "Ok");
                    await _navigationService.Close(this);
                    return;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally 
            { 
                IsBusy = false; 
            }
        }

        /// <summary>
        /// Builds the account list and decides the first step. An account is kept only if its
        /// holder list contains the current user's NICI with ownership code T, F, U or D, and only
        /// if it is marked consultable. The accounts that pass are mapped to item view models.
        /// Holder details are fetched with one awaited call per account, so load time grows with
        /// the number of accounts.
        /// </summary>
        private async Task LoadCuentas()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var certificadosManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();
            var cuentas = await cuentasManager.GetMisCuentas();

            if(cuentas != null && cuentas.Any())
            {
                var cuentasConPermiso = new List<CuentaManagerModel>();
                foreach (var cuenta in cuentas)
                {
                    //Comprobar que la cuenta tiene el titular del usuario con permiso sobre la propia cuenta (Titularidad -> T - F - U - D)
                    var detallesTitulares = await cuentasManager.GetTitularesCuenta(cuenta?.Numero);
                    // The NICI is compared as a string, so the holder's Nici must equal
                    // App.Usuario.NICI.ToString() exactly, formatting included.
                    var tieneTitularDelUsuario = detallesTitulares.Titulares.Any(t => t.Nici == App.Usuario.NICI.ToString() && (t.Titularidad == "T" || t.Titularidad == "F" || t.Titularidad == "U" || t.Titularidad == "D"));
                    if (tieneTitularDelUsuario) 
                    { 
                        cuentasConPermiso.Add(cuenta);
                    }
                }
                Cuentas = cuentasManager.MappingCuentas(cuentasConPermiso.Where(c => c.EsConsultable).ToList());
            }

            // With exactly one account there is no choice to make: it is selected and its
            // certificates are loaded at once. This check runs first, so a preselected IBAN is
            // ignored when there is a single account. Example: with two accounts and an input IBAN
            // matching the second, the second is selected; with no match, the account panel stays
            // open as set in Initialize.
            if (Cuentas?.Count == 1)
            {
                await SeleccionarCuentaCommand.ExecuteAsync(Cuentas[0]);
                await SiguienteCuentaCommand.ExecuteAsync(null);
            }

            else if (!string.IsNullOrEmpty(InputParameter?.IbanCuentaSeleccionada))
            {
                var cuenta = Cuentas?.Where(c => c.Iban == InputParameter.IbanCuentaSeleccionada).FirstOrDefault();
                if (cuenta != null)
                {
                    await SeleccionarCuentaCommand.ExecuteAsync(cuenta);
                    await SiguienteCuentaCommand.ExecuteAsync(null);
                }
            }
            else
            {
                // No single account and no preselection, so the account list stays open for the
                // user to choose.
                CuentasExpanded = true;
            }
        }
        #region CONTROL MULTIPLES CUENTAS
        private List<CuentaItemViewModel> cuentas;
        public List<CuentaItemViewModel> Cuentas
        {
            get { return this.cuentas; }
            set { this.SetProperty(ref this.cuentas, value); }
        }
        private CuentaItemViewModel cuentaSeleccionada;
        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return this.cuentaSeleccionada; }
            // Raising CanExecuteChanged lets the next button enable as soon as a selection exists,
            // since its CanExecute checks this property.
            set
            {
                this.SetProperty(ref this.cuentaSeleccionada, value);
                SiguienteCuentaCommand?.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Created lazily on first access. The false argument disallows concurrent executions, so a
        /// second tap while one run is active does not start another. The other commands here
        /// follow the same pattern.
        /// </summary>
        private MvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;

        /// <summary>
        /// Command para seleccionar una cuenta.
        /// </summary>
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand =>
            _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaCommand(), false));

        /// <summary>
        /// Clears every IsSelected flag first so exactly one item ends up selected, stores the
        /// selection and records the consultation state for analytics. A null argument throws
        /// inside the try after the flags are already cleared, and ends in the error handler.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var item in Cuentas)
                {
                    item.IsSelected = false;
                }

                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;

                RegistrarConsultaCertificadosFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        /// <summary>
        /// Selection is only possible once the account list has items.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaCommand() => Cuentas != null && Cuentas.Any();


        private MvxAsyncCommand _siguienteCuentaCommand;
        public IMvxAsyncCommand SiguienteCuentaCommand =>
            _siguienteCuentaCommand ?? (_siguienteCuentaCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCuentaCommand(), () => CanExecuteSiguienteCuentaCommand(), false));

        /// <summary>
        /// Moves to the certificate step. Opening that panel collapses the account list, the
        /// filters are cleared so the new account starts unfiltered, and page one of the account's
        /// orders is loaded. It reads CuentaSeleccionada, which its CanExecute requires to be set.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                IsBusy = true;

                CertificadoExpanded = true;

                ResetFiltros();

                await LoadCertificadosCuenta(CuentaSeleccionada.Iban);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally { IsBusy = false; }
        }

        private bool CanExecuteSiguienteCuentaCommand() => CuentaSeleccionada != null;
        #endregion
        /// <summary>
        /// Clears every filter property, including the chip collection, without fetching anything;
        /// callers reload afterwards.
        /// </summary>
        private void ResetFiltros()
        {
            FiltrosAplicados = null;
            FechaEmision = null;
            FechaHastaFiltro = null;
            EstadoSeleccionado = null;
            TipoCertificadoSeleccionado = null;
        }
        private bool _CuentasExpanded;
        public bool CuentasExpanded
        {
            get { return _CuentasExpanded; }
            // Accordion rule: turning this panel on turns the certificate panel off. That setter's
            // own rule does not bounce back, because it only acts on true. Setting this to false
            // leaves the other panel unchanged.
            set
            {
                SetProperty(ref _CuentasExpanded, value);
                if (value)
                {
                    CertificadoExpanded = !value;
                }
            }
        }

        /// <summary>
        /// Fetches page one (50 records) of the orders for the given IBAN with no filters, replaces
        /// the grouped list and resets the page counter so show-more continues from page two.
        /// </summary>
        private async Task LoadCertificadosCuenta(string iban)
        {
            var certificadosManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();

            var request = new ObtenerOrdenesCertificadosRequest { CuentaCargo = new List<string> { iban }, Pagina = 1, RegistrosPagina = 50};
			var response = await certificadosManager.ObtenerOrdenesCertificados(request);

            // A null response or null order list maps to an empty list, not null, so the no-data
            // message shows.
            Certificados = MappingCertificados(response?.Ordenes);
            VerMas = response.VerMas;
            _pagina = 1;

			NoDataVisible = Certificados == null || !Certificados.Any();
			NoDataStr = (Certificados == null || !Certificados.Any()) ? GetLocalizedText("NoDataStr") : String.Empty;
            // FiltroVisible is only set here, so after an unfiltered load with no results the
            // filter button stays hidden, and filtered reloads leave it unchanged.
            FiltroVisible = Certificados != null && Certificados.Any();
		}
        /// <summary>
        /// Copies each order DTO into an item view model. It adds readable state text, enables
        /// download only for finished orders, and hands every item this view model's shared
        /// download and detail commands. The items are then grouped by day. Null or empty input
        /// returns an empty list.
        /// </summary>
        private List<CertificadoCuentaGroup> MappingCertificados(IEnumerable<OrdenesCertificadosDto> certificados)
        {
            var certificadosVM = new List<CertificadoCuentaItemViewModel>();
            var certificadosGroup = new List<CertificadoCuentaGroup>();
            if (certificados != null && certificados.Any())
            {
				foreach (var certificado in certificados)
                {
                    var itemModel = new CertificadoCuentaItemViewModel
                    {
                        IdOperacion = certificado.IdOperacion,
                        Cuenta = certificado.Cuenta,
                        CuentaCargo = certificado.CuentaCargo,
                        IsFirmaUsuarioPendiente = certificado.IsFirmaUsuarioPendiente,
                        TipoOperacionFirma = certificado.TipoOperacionFirma,
                        FechaOpercion = certificado.FechaOperacion,
                        Estado = certificado.Estado,
                        EstadoStr = GetDescripcionEstado(certificado.Estado),
                        IdCertificado = certificado.IdCertificado,
                        TipoCertificado = certificado.TipoCertificado,                        
                        DescargarVisible = certificado.Estado == EstadosOperacionCertificadosDto.Finalizado,
                        DescargarCommand = DescargarCommand,
						DescargarTitle = GetLocalizedText("Descargar"),
						VerDetalleCommand = VerDetalleCommand,
						VerDetalleTitle = GetLocalizedText("VerDetalle")
					};
					
					certificadosVM.Add(itemModel);
				}
                certificadosGroup = GetCertificadosAgroupados(certificadosVM);
            }
            return certificadosGroup;
        }
        /// <summary>
        /// Maps a state to fixed Spanish display text; any state not listed yields an empty string.
        /// </summary>
        private string GetDescripcionEstado(EstadosOperacionCertificadosDto estado)
        {
            string descripcion = string.Empty;
            switch (estado)
            {
				case EstadosOperacionCertificadosDto.Eliminado:
                    descripcion = "Eliminada";
                    break;
                case EstadosOperacionCertificadosDto.Error:
                    descripcion = "Error";
                    break;
                case EstadosOperacionCertificadosDto.Finalizado:
                    descripcion = "Finalizada";
                    break;
                case EstadosOperacionCertificadosDto.FirmaCancelada:
                    descripcion = "Firma Cancelada";
                    break;
                case EstadosOperacionCertificadosDto.FirmaPendiente:
                    descripcion = "Firma Pendiente";
                    break;
                case EstadosOperacionCertificadosDto.Iniciado:
                    descripcion = "Iniciada";
                    break;
                case EstadosOperacionCertificadosDto.NoAutorizado:
                    descripcion = "No Autorizada";
                    break;
                case EstadosOperacionCertificadosDto.Procesando:
                    descripcion = "Procesando";
                    break;
            }
            return descripcion;
        }
        /// <summary>
        /// Sorts items newest first and groups them by their date formatted as dd MMM yy in the
        /// current localization culture, with dots removed and text upper-cased. Groups get indexes
        /// 0, 1, 2 in that order, which is also newest first because GroupBy keeps the order in
        /// which keys first appear.
        /// </summary>
        private List<CertificadoCuentaGroup> GetCertificadosAgroupados(IEnumerable<CertificadoCuentaItemViewModel> certificados)
        {
			var movimientosGroup = new List<CertificadoCuentaGroup>();
			var _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
			var movsAgroup = certificados.OrderByDescending(mov => mov.FechaOpercion)
										.GroupBy(mov => mov.FechaOpercion.ToString("dd MMM yy", new CultureInfo(_localizationService.GetCurrentCulture())).Replace(".", "").ToUpper())
										.ToList();
			var index = 0;
			foreach (var grp in movsAgroup)
			{
				var grpMod = new CertificadoCuentaGroup(index++, grp.Key, grp);
				movimientosGroup.Add(grpMod);

				// The last item of each group, the oldest of that day, is flagged to close the
				// group.
				grpMod.Last().UltimoDelMes = true;

				// The key already contains the day, so each group holds a single day and this
				// marks only its first, newest item to show the date. Example: three orders on one
				// day form one group; the first gets MostrarFecha and the third gets UltimoDelMes.
				grpMod.GroupBy(g => g.FechaOpercion.Day).ToList().ForEach(grp =>
				{
					grp.First().MostrarFecha = true;
				});
			}
			return movimientosGroup;
		}

        private CertificadoCuentaItemViewModel _CertificadoSeleccionado;
        public CertificadoCuentaItemViewModel CertificadoSeleccionado
        {
            get { return _CertificadoSeleccionado; }
            set { SetProperty(ref _CertificadoSeleccionado, value); }
        }
        private IList<CertificadoCuentaGroup> _Certificados;

        public IList<CertificadoCuentaGroup> Certificados
        {
            get { return _Certificados; }
            set
            {
                SetProperty(ref _Certificados, value);
                // Keeps the filter button's state in step when the list is replaced. In-place
                // additions from show-more bypass this setter.
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }
        private bool _NoDataVisible;
        public bool NoDataVisible
        {
            get { return _NoDataVisible; }
            set { SetProperty(ref _NoDataVisible, value); }
        }

        private MvxAsyncCommand<CertificadoCuentaItemViewModel> _descargarCommand;
        public IMvxAsyncCommand<CertificadoCuentaItemViewModel> DescargarCommand =>
            _descargarCommand ?? (_descargarCommand = new MvxAsyncCommand<CertificadoCuentaItemViewModel>(async (certificado) => await ExecuteDescargarCommand(certificado), (certificado) => CanExecuteDescargarCommand(), false));

        /// <summary>
        /// Downloads the certificate by id, decodes the Base64 content and opens it as a PDF, then
        /// marks the item as downloaded and records the download event. A null result from the
        /// manager opens the certificate error screen instead. This handler uses IsBusyDocumento
        /// rather than IsBusy.
        /// </summary>
        private async Task ExecuteDescargarCommand(CertificadoCuentaItemViewModel certificado)
        {
            try
            {
                IsBusyDocumento = true;
                var certificadosManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();
                var contenidoCrdto = await certificadosManager.DescargarCertificadoCuenta(certificado?.IdCertificado);
                if (contenidoCrdto != null)
                {
                    var docManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // Se abre el documento para dar al usuario la opción de verlo, compartirlo o guardarlo
                    string fileName = DateTime.Now.ToString("ddMMyyyy") + "_" + contenidoCrdto.NombreFichero;
                    // The saved name gets the current day as eight digits (ddMMyyyy) and an
                    // underscore in front, and the title is the file name without ".pdf". For
                    // example, cert.pdf gets the title cert.
                    await docManager.OpenPdf(Convert.FromBase64String(contenidoCrdto.Contenido), fileName, contenidoCrdto.NombreFichero.Replace(".pdf", ""));
                    // Set only after the open call returns, so an exception while opening leaves
                    // the item unmarked.
                    certificado.Descargado = true;
                    RegistrarEventoDescargarCertificadoFlat();
                }
                else
				{
					var errorViewModelArgs = new ConsultarCertificadoCuentaErrorViewModelArgs
					{
						Title = GetLocalizedText("ErrorTitle")
					};
					await _navigationService.Navigate<ConsultarCertificadoCuentaErrorViewModel, ConsultarCertificadoCuentaErrorViewModelArgs>(errorViewModelArgs);
				}
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
			finally { IsBusyDocumento = false; }
		}
		private bool CanExecuteDescargarCommand() => true;

        private MvxAsyncCommand<CertificadoCuentaItemViewModel> _verDetalleCommand;
        public IMvxAsyncCommand<CertificadoCuentaItemViewModel> VerDetalleCommand =>
            _verDetalleCommand ?? (_verDetalleCommand = new MvxAsyncCommand<CertificadoCuentaItemViewModel>(async (certificado) => await ExecuteVerDetalleCommand(certificado), (certificado) => CanExecuteVerDetalleCommand(), false));

        /// <summary>
        /// Opens the detail screen, passing only the order's operation id.
        /// </summary>
        private async Task ExecuteVerDetalleCommand(CertificadoCuentaItemViewModel certificado)
        {
			try
			{
                IsBusy = true;
				var args = new ConsultarCertificadoCuentaDetalleViewModelArgs
				{
					IdOperacion = certificado.IdOperacion
				};
				await _navigationService.Navigate<ConsultarCertificadoCuentaDetalleViewModel, ConsultarCertificadoCuentaDetalleViewModelArgs>(args);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
			finally 
            { 
                IsBusy = false; 
            }
		}
		private bool CanExecuteVerDetalleCommand() => true;

		private bool _CertificadoExpanded;
		public bool CertificadoExpanded
		{
            get { return _CertificadoExpanded; }
            set
            {
				// Mirror of CuentasExpanded: opening the certificate panel collapses the account
				// list.
				SetProperty(ref _CertificadoExpanded, value);
				if (value)
				{
					CuentasExpanded = !value;
				}
			}
		}

		#region Filtros

		private MvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand =>
            _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(async () => await ExecuteFiltrarCommand(), () => CanExecuteFiltrarCommand(), false));

        /// <summary>
        /// Opens the filter screen with the current filter values and awaits its result. A returned
        /// object replaces all five filter properties, and a null result clears them all. Page one
        /// is then fetched again with those filters, the list is replaced and paging is reset.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
			IsBusy = true;
			try
            {
                var filtrosVM = new CertificadoCuentaFiltroItemViewModel {
                    FiltrosAplicados = FiltrosAplicados,
                    TipoCertificadoSeleccionado = TipoCertificadoSeleccionado,
                    EstadoSeleccionado = EstadoSeleccionado,
                    FechaEmision = FechaEmision,
                    FechaHasta = FechaHastaFiltro
                };

                var navigationArgs = new ConsultarCertificadoCuentaFiltroViewModelArgs
                {
                    Filtros = filtrosVM,
                    Flat = _flat
                };

                var filtros = await _navigationService.Navigate<ConsultarCertificadoCuentaFiltroViewModel, ConsultarCertificadoCuentaFiltroViewModelArgs, CertificadoCuentaFiltroItemViewModel>(navigationArgs);

                if (filtros != null)
                {
                    FiltrosAplicados = filtros.FiltrosAplicados;
                    TipoCertificadoSeleccionado = filtros.TipoCertificadoSeleccionado;
                    EstadoSeleccionado = filtros.EstadoSeleccionado;
                    FechaEmision = filtros.FechaEmision;
                    FechaHastaFiltro = filtros.FechaHasta;
                }
                else
                {
                    FiltrosAplicados = null;
                    TipoCertificadoSeleccionado = null;
                    EstadoSeleccionado = null;
                    FechaEmision = null;
                    FechaHastaFiltro = null;
                }

                var certificadosManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();
                // A key of -1 sends null for that field, so the request carries no type or state
                // restriction. Any other key is cast to the enum; for example, a state entry with
                // key 3 becomes a one-item list holding (EstadosOperacionCertificadosDto)3. Dates
                // are passed through unchanged, null included.
                var request = new ObtenerOrdenesCertificadosRequest
                { 
                    CuentaCargo = new List<string> { CuentaSeleccionada.Iban },
                    Pagina = 1,
                    RegistrosPagina = 50,
                    FechaDesde = FechaEmision,
                    FechaHasta = FechaHastaFiltro,
                    TipoCertificado = TipoCertificadoSeleccionado.HasValue && TipoCertificadoSeleccionado.Value.Key != -1 ? new List<TipoCertificadoEnum> { (TipoCertificadoEnum)TipoCertificadoSeleccionado.Value.Key } : null,
                    Estados = EstadoSeleccionado.HasValue && EstadoSeleccionado.Value.Key != -1 ? new List<EstadosOperacionCertificadosDto> { (EstadosOperacionCertificadosDto)EstadoSeleccionado.Value.Key } : null,
                };

                var response = await certificadosManager.ObtenerOrdenesCertificados(request);

                Certificados = MappingCertificados(response?.Ordenes);
                VerMas = response.VerMas;
                _pagina = 1;

                NoDataVisible = Certificados == null || !Certificados.Any();
                NoDataStr = (Certificados == null || !Certificados.Any()) ? GetLocalizedText("NoDataStr") : String.Empty;

                // The setters only notify when the value changes. These calls also refresh the
                // view when the same reference was assigned.
                await RaisePropertyChanged("FiltrosAplicados");
                await RaisePropertyChanged("Certificados");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally { IsBusy = false; }
        }
        private bool CanExecuteFiltrarCommand() => true;

        private MvxAsyncCommand<KeyValueString> _eliminarFiltroCommand;
        public IMvxCommand<KeyValueString> EliminarFiltroCommand =>
            _eliminarFiltroCommand ?? (_eliminarFiltroCommand = new MvxAsyncCommand<KeyValueString>(async (eliminarFiltro) => await ExecuteEliminarFiltroCommand(eliminarFiltro)));

        /// <summary>
        /// Removes one applied-filter chip. The Key decides which filter properties are cleared:
        /// "Fecha" clears both dates, and any other unlisted key only removes the chip. The list is
        /// then reloaded from page one with the remaining filters, built the same way as in
        /// ExecuteFiltrarCommand. This command has no CanExecute check.
        /// </summary>
        private async Task ExecuteEliminarFiltroCommand(KeyValueString eliminarFiltro)
        {
            IsBusy = true;
            try
            {
                if (eliminarFiltro.Key == "Fecha")
                {
                    FechaEmision = null;
                    FechaHastaFiltro = null;
                }
                else if (eliminarFiltro.Key == "TipoCertificado")
                {
                    TipoCertificadoSeleccionado = null;
                }
                else if (eliminarFiltro.Key == "Estado")
                {
                    EstadoSeleccionado = null;
                }

                // ObservableCollection raises its own change event when the entry is removed; a
                // null collection is skipped.
                FiltrosAplicados?.Remove(eliminarFiltro);

                var certificadosManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();
                var request = new ObtenerOrdenesCertificadosRequest
                {
                    CuentaCargo = new List<string> { CuentaSeleccionada.Iban },
                    Pagina = 1,
                    RegistrosPagina = 50,
                    FechaDesde = FechaEmision,
                    FechaHasta = FechaHastaFiltro,
                    TipoCertificado = TipoCertificadoSeleccionado.HasValue && TipoCertificadoSeleccionado.Value.Key != -1 ? new List<TipoCertificadoEnum> { (TipoCertificadoEnum)TipoCertificadoSeleccionado.Value.Key } : null,
                    Estados = EstadoSeleccionado.HasValue && EstadoSeleccionado.Value.Key != -1 ? new List<EstadosOperacionCertificadosDto> { (EstadosOperacionCertificadosDto)EstadoSeleccionado.Value.Key } : null,
                };

                var response = await certificadosManager.ObtenerOrdenesCertificados(request);

                Certificados = MappingCertificados(response?.Ordenes);
                VerMas = response.VerMas;
                _pagina = 1;

                NoDataVisible = Certificados == null || !Certificados.Any();
                NoDataStr = (Certificados == null || !Certificados.Any()) ? GetLocalizedText("NoDataStr") : String.Empty;

                await RaisePropertyChanged("FiltrosAplicados");
                await RaisePropertyChanged("Certificados");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally 
            { 
                IsBusy = false; 
            }
        }

        private bool _FiltroVisible;
        public bool FiltroVisible
        {
            get { return _FiltroVisible; }
            set { SetProperty(ref _FiltroVisible, value); }
        }

        /// <summary>
        /// Chips for the active filters. They come from the filter screen and are only replaced,
        /// cleared or reduced here.
        /// </summary>
        private ObservableCollection<KeyValueString> _filtrosAplicados;
        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get { return _filtrosAplicados; }
            set { SetProperty(ref _filtrosAplicados, value); }
        }

        private DateTime? _FechaEmision;
        public DateTime? FechaEmision
        {
            get { return _FechaEmision; }
            set { SetProperty(ref _FechaEmision, value); }
        }

        private DateTime? _FechaHastaFiltro;
        public DateTime? FechaHastaFiltro
        {
            get { return _FechaHastaFiltro; }
            set { SetProperty(ref _FechaHastaFiltro, value); }
        }

        
        /// <summary>
        /// The Key is cast to TipoCertificadoEnum for requests unless it is -1; null means no type
        /// has been chosen.
        /// </summary>
        private KeyValuePair<int, string>? _TipoCertificadoSeleccionado;
        public KeyValuePair<int, string>? TipoCertificadoSeleccionado
        {
            get { return _TipoCertificadoSeleccionado; }
            set { SetProperty(ref _TipoCertificadoSeleccionado, value); }
        }

        
        /// <summary>
        /// The Key is cast to EstadosOperacionCertificadosDto for requests unless it is -1; null
        /// means no state has been chosen.
        /// </summary>
        private KeyValuePair<int, string>? _EstadoSeleccionado;
        public KeyValuePair<int, string>? EstadoSeleccionado
        {
            get { return _EstadoSeleccionado; }
            set { SetProperty(ref _EstadoSeleccionado, value); }
        }

        #endregion Filtros

		/// <summary>
		/// Last page fetched. Every full reload sets it back to 1, and each show-more request asks
		/// for _pagina + 1.
		/// </summary>
		private int _pagina = 1;
        private bool verMas;
        public bool VerMas
        {
            get { return verMas; }
            // Holds whether the service reported more pages. Raising CanExecuteChanged enables or
            // disables the show-more button, whose CanExecute returns this value.
            set
            {
                SetProperty(ref verMas, value);
                VerMasOrdenesCommand?.RaiseCanExecuteChanged();
            }
        }

        private MvxAsyncCommand _verMasOrdenesCommand;

        /// <summary>
        /// Command para mostrar más datos.
        /// </summary>
        public IMvxAsyncCommand VerMasOrdenesCommand =>
            _verMasOrdenesCommand ?? (_verMasOrdenesCommand = new MvxAsyncCommand(async () => await ExecuteVerMasOrdenesCommand(), () => CanExecuteVerMasImpuestosCommand(), false));

        /// <summary>
        /// Fetches the next 50-record page with the current filters and merges it into the existing
        /// groups. _pagina advances as soon as a response arrives, even an empty one. Example:
        /// after a reload _pagina is 1; two taps request pages 2 and 3 and leave it at 3.
        /// </summary>
        private async Task ExecuteVerMasOrdenesCommand()
        {
            try
            {
                IsBusy = true;

				var certificadosManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();

				var request = new ObtenerOrdenesCertificadosRequest
				{ 
                    CuentaCargo = new List<string> { CuentaSeleccionada.Iban }, 
                    Pagina = _pagina + 1, 
                    RegistrosPagina = 50,
					FechaDesde = FechaEmision,
					FechaHasta = FechaHastaFiltro,
					TipoCertificado = TipoCertificadoSeleccionado.HasValue && TipoCertificadoSeleccionado.Value.Key != -1 ? new List<TipoCertificadoEnum> { (TipoCertificadoEnum)TipoCertificadoSeleccionado.Value.Key } : null,
					Estados = EstadoSeleccionado.HasValue && EstadoSeleccionado.Value.Key != -1 ? new List<EstadosOperacionCertificadosDto> { (EstadosOperacionCertificadosDto)EstadoSeleccionado.Value.Key } : null,
				};
				var response = await certificadosManager.ObtenerOrdenesCertificados(request);
                VerMas = response.VerMas;
                _pagina += 1;
                if (response != null && response.Ordenes != null && response.Ordenes.Any())
                {
                    var group = MappingCertificados(response?.Ordenes);
                    AddOrdenesToGroup(group);
                    // AddOrdenesToGroup changes the list in place without going through the
                    // Certificados setter, so the view must be told here.
                    await RaisePropertyChanged("Certificados");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteVerMasImpuestosCommand() => VerMas;

        /// <summary>
        /// Merges new day groups into Certificados. A group whose key already exists and is
        /// non-empty gets the new items appended at its end; otherwise the new group is added as it
        /// is. Both casts require the groups to be List&lt;CertificadoCuentaItemViewModel&gt; at
        /// runtime, or they throw InvalidCastException. Example: when one page ends on a given day
        /// and the next starts on it, the result is one group holding both sets of items.
        /// </summary>
        private void AddOrdenesToGroup(List<CertificadoCuentaGroup> group)
        {
            if (Certificados == null)
            {
                Certificados = new List<CertificadoCuentaGroup>();
            }

            foreach (var item in group)
            {
                var groupIdBook = Certificados.FirstOrDefault(c => c.Key == item.Key);
                if (groupIdBook != null && groupIdBook.Any())
                {
                    foreach (var book in (List<CertificadoCuentaItemViewModel>)item)
                    {
                        ((List<CertificadoCuentaItemViewModel>)groupIdBook).Add(book);
                    }
                    continue;
                }
                Certificados.Add(item);
            }
        }

        /// <summary>
        /// Returns null; screen tracking is sent through TrackState and TrackInteraction in the
        /// methods below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends a state-tracking record for the certificate consultation, using the process origin
        /// and transaction id from _flat. Nothing is sent when no account is selected.
        /// </summary>
        private void RegistrarConsultaCertificadosFlat()
        {
            if (CuentaSeleccionada != null)
            {
                TrackState(new DataLayerBuilder()
                    .WithSubsections("cuentas", "certificados", "consulta certificado titularidad", "", "", "")
                    .WithProductName("certificado titularidad")
                    .WithProductType("cuentas")
                    .WithProcessOrigin(_flat?.ProcessOrigin)
                    .WithTransactionID(_flat?.TransactionId)
                    .Build());
            }
        }

        /// <summary>
        /// Sends the download interaction event. Its transaction id comes straight from the input
        /// parameter, not from _flat, so it is null when the screen was opened without Flat.
        /// </summary>
        private void RegistrarEventoDescargarCertificadoFlat()
        {
            TrackInteraction("downClickElement", new DataLayerBuilder()
                    .WithProductName("certificado titularidad")
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithEventAction("descargar")
                    .WithEventCategory("descargas")
                    .WithEventDetail("descargas certificado")
                    .WithEvent("event62")
                    .Build());
        }
    }
}
