/*
 * Lists the periodic transfer orders of one of the user's current accounts and routes the user to
 * edit, delete or create orders. Initialize loads the accounts, then auto-commits an account when
 * there is only one or when the input arguments name an IBAN. Choosing an account is a two-step
 * flow: SeleccionarCuentaCommand marks a tentative CuentaSeleccionada, and
 * SiguienteCuentaCargoCommand copies it to CuentaGuardada and loads that account's orders. Each
 * list item holds this view model's shared menu, edit and delete commands. Edit and delete receive
 * the item plus CuentaGuardada's alias and IBAN, and create receives the flat properties captured
 * at the end of Initialize.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TransferenciasPeriodicasEliminarViewModel = TorteZa.Core.ViewModels.TransferenciasPeriodicasEliminarViewModel;


namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasConsultaViewModel : BaseViewModel<TransferenciasPeriodicasConsultaViewModelArgs>
    {
        /// <summary>
        /// Set at the end of Initialize and passed untouched to the create screen; it stays null if
        /// Initialize throws before that assignment.
        /// </summary>
        private PropiedadesFlat _flat = null;
        private IList<CuentaItemViewModel> _cuentas;
        private CuentaItemViewModel _cuentaSeleccionada;
        private CuentaItemViewModel _cuentaGuardada;
        private bool _CuentasExpanded;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _siguienteCuentaCargoCommand;
        private IList<TransferenciaPeriodicaListItemViewModel> _transferenciasPeriodicas;
        private IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> _mostrarMenuCommand;
        private IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> _editarCommand;
        private IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> _eliminarCommand;
        private IMvxAsyncCommand _crearNuevaOrdenCommand;

        public TransferenciasPeriodicasConsultaViewModel()
        {
        }

        /// <summary>
        /// Nested command helpers reset IsBusy to false in their own finally blocks, so the busy
        /// flag can drop before this method finishes.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");


                CuentasExpanded = false;
                await LoadCuentas();


                // With no accounts, the user is alerted and presentation returns to the root.
                // Execution then continues into the checks below.
                if (this.Cuentas == null || this.Cuentas != null && this.Cuentas.Count() == 0)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinCuentas"), "", GetLocalizedSharedText("Ok"));
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }

                // A single account needs no user choice, so it is selected and committed at once,
                // which also loads its orders.
                if (Cuentas.Count() == 1)
                {
                    await ExecuteSeleccionarCuentaCommand(Cuentas.First());
                    await ExecuteSiguienteCuentaCargoCommand();
                }

                // An IBAN in the arguments preselects the first account with that IBAN. If the
                // single-account branch already ran, selecting the same instance is a no-op, but
                // the orders are loaded again.
                if (!string.IsNullOrEmpty(InputParameter?.IbanCuentaSeleccionada))
                {
                    CuentaItemViewModel cuentaACargo = Cuentas.Where(c => c.Iban == InputParameter?.IbanCuentaSeleccionada).FirstOrDefault();
                    await ExecuteSeleccionarCuentaCommand(cuentaACargo);
                    await ExecuteSiguienteCuentaCargoCommand();
                }
                // When no flat properties are supplied, a default whose ProcessOrigin is "todas
                // las operativas" is used.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" }; ;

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
        /// The raw account list is mapped by the cuentas manager into item view models. Assigning
        /// Cuentas raises change notification through SetProperty.
        /// </summary>
        private async Task LoadCuentas()
        {
            var _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var misCuentasResponse = await _cuentasManager.GetMisCuentas();
            Cuentas = _cuentasManager.MappingCuentasCorrientesSinMeta(misCuentasResponse.ToList());
        }



        /// <summary>
        /// Queries orders for the committed account, not the tentative selection. The concept
        /// catalogue is fetched on every load so each order's savings-concept id can be resolved to
        /// a short description.
        /// </summary>
        private async Task LoadConsultas()
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();
            var listadoTransferenciasPeriodicas = await service.ObtenerTransferenciasPeriodicas(CuentaGuardada?.NumCuenta);
            var request = await service.ObtenerListadoConceptos();



            var result = new List<TransferenciaPeriodicaListItemViewModel>();

            // If ListadoPeriodicas is null, the lifted comparison i < null is false, so the loop
            // does not run and the list becomes empty.
            for (int i = 0; i < listadoTransferenciasPeriodicas.ListadoPeriodicas?.Count(); i++)
            {
                var consulta = listadoTransferenciasPeriodicas.ListadoPeriodicas.ElementAt(i);

                // The payer name comes from the logged-in App.Usuario rather than from the order.
                // The amount is converted to double and tagged with "€". Every item shares this
                // view model's command instances, so item actions come back here.
                TransferenciaPeriodicaListItemViewModel transfMapeada = new TransferenciaPeriodicaListItemViewModel()
                {
                    NombreOrdenante = App.Usuario.Nombre,
                    NumeroOrden = consulta.DatosOperacion.IdOrden,
                    Situacion = consulta.DatosOperacion.Estado.ToString(),
                    Beneficiario = consulta.Beneficiario.Nombre,
                    BeneficiarioStr = GetLocalizedText("Beneficiario"),
                    CuentaOrdenante = consulta.Ordenante.NumeroCuentaCcc,
                    Importe = new AmountViewModel(Convert.ToDouble(consulta.DatosOperacion.Importe), "€"),
                    ImporteStr = GetLocalizedText("Importe"),
                    PeriodicidadReal = consulta.DatosOperacion.Periodicidad.ToString(),
                    PeriodicidadStr = GetLocalizedText("Periodicidad"),
                    DatosOriginales = consulta,
                    ConceptoAhorro = request == null ? string.Empty : request.ConceptosAhorro?.Where(c => c.Id == consulta.DatosOperacion.IdConceptoAhorro).Select(c => c.DescripcionCorta).FirstOrDefault(),
                    ConceptoUsuario = consulta.DatosOperacion.ConceptoUsuario,
                    MostrarMenuCommand = MostrarMenuCommand,
                    EditarCommand = EditarCommand,
                    EliminarCommand = EliminarCommand,
                    NumeroVeces = consulta.DatosOperacion.NumeroVeces,
                    Oficina = consulta.DatosOperacion.Oficina
                };
                
                // Null parts interpolate as empty. For example, savings concept "A" and user
                // concept "B" give "A - B", and no matching savings concept gives " - B".
                transfMapeada.Concepto = $"{transfMapeada.ConceptoAhorro} - {transfMapeada.ConceptoUsuario}";
                transfMapeada.Periodicidad = consulta.DatosOperacion.Periodicidad.ToString();
                    
                result.Add(transfMapeada);
            }

            // Replacing the whole list raises one change notification and recomputes NoDataStr in
            // the setter.
            TransferenciasPeriodicas = result;        
        }

        public IList<CuentaItemViewModel> Cuentas
        {
            get => _cuentas;
            set => SetProperty(ref _cuentas, value);
        }        


        public CuentaItemViewModel CuentaSeleccionada
        {
            get => _cuentaSeleccionada;
            // Null is ignored, so once an account is chosen the selection cannot be cleared
            // through this property.
            set
            {
                if (value != null)
                {
                    SetProperty(ref _cuentaSeleccionada, value);
                    // The next-step command's CanExecute depends on CuentaSeleccionada, so bound
                    // controls must re-query it after every change.
                    SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();                                    

                }
            }
        }

        public CuentaItemViewModel CuentaGuardada
        {
            get => _cuentaGuardada;
            set
            {
                // Like CuentaSeleccionada, null is ignored, so the committed account used by edit
                // and delete can only be replaced by another account.
                if (value != null)
                {
                    SetProperty(ref _cuentaGuardada, value);
                    SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public bool CuentasExpanded
        {
            get => _CuentasExpanded;
            set => SetProperty(ref _CuentasExpanded, value);
        }

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            // Created lazily once and cached. Its CanExecute rejects a null account.
            get => _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (CuentaItemViewModel cuenta) => 
            { 
                await ExecuteSeleccionarCuentaCommand(cuenta); 
            }, (CuentaItemViewModel cuenta) => { return CanExecuteSeleccionarCuentaCommand(cuenta); }));
        }

        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // Compares references. Re-selecting the same instance skips the loop but still
                // runs the finally block that clears IsBusy.
                if (CuentaSeleccionada != cuenta)
                {
                    IsBusy = true;

                    foreach (var c in Cuentas)
                    {
                        // Matching is by IBAN, so every list entry sharing the chosen IBAN is
                        // marked selected and all others are cleared.
                        if (c.Iban == cuenta.Iban)
                            c.IsSelected = true;
                        else
                            c.IsSelected = false;
                    }

                    // Marks the passed instance even if it is not an element of Cuentas.
                    cuenta.IsSelected = true;

                    CuentaSeleccionada = cuenta;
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

        private bool CanExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            return cuenta != null;
        }

        public IMvxAsyncCommand SiguienteCuentaCargoCommand
        {
            get => _siguienteCuentaCargoCommand ?? (_siguienteCuentaCargoCommand = new MvxAsyncCommand(
                async () => { await ExecuteSiguienteCuentaCargoCommand(); },
                () => { return CanExecuteSiguienteCuentaCargoCommand(); })
                );
        }

        private async Task ExecuteSiguienteCuentaCargoCommand()
        {
            try
            {
                IsBusy = true;
                // Commits the tentative choice before loading, because LoadConsultas reads
                // CuentaGuardada.
                CuentaGuardada = CuentaSeleccionada;
                await LoadConsultas();
                // Only reached when loading succeeds, so on an error the account list stays
                // expanded.
                CuentasExpanded = false;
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

        private bool CanExecuteSiguienteCuentaCargoCommand()
        {
            return CuentaSeleccionada != null;
        }

        public IList<TransferenciaPeriodicaListItemViewModel> TransferenciasPeriodicas
        {
            get => _transferenciasPeriodicas;
            // The check runs on the new value. An empty list shows the localized "NoData" text,
            // and any non-empty list clears it.
            private set
            {
                SetProperty(ref _transferenciasPeriodicas, value);

                if (!TransferenciasPeriodicas.Any())
                {
                    NoDataStr = GetLocalizedText("NoData");
                    return;
                }

                NoDataStr = null;
            }
        }

        public IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> MostrarMenuCommand => _mostrarMenuCommand ??
            (_mostrarMenuCommand = new MvxAsyncCommand<TransferenciaPeriodicaListItemViewModel>(
                async (TransferenciaPeriodicaListItemViewModel seleccion) => { await ExecuteMostrarMenuCommand(seleccion); }));

        private async Task ExecuteMostrarMenuCommand(TransferenciaPeriodicaListItemViewModel _transferencia)
        {
            try
            {
                // Toggles the item's menu, then hides it after 3000 ms no matter what the toggle
                // did. Each tap starts its own delay, so an earlier tap can hide a menu opened by
                // a later one.
                _transferencia.MostrarMenuVisible = !_transferencia.MostrarMenuVisible;
                await Task.Delay(3000);
                _transferencia.MostrarMenuVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> EditarCommand => _editarCommand ??
           (_editarCommand = new MvxAsyncCommand<TransferenciaPeriodicaListItemViewModel>(
               async (TransferenciaPeriodicaListItemViewModel consulta) => { await ExecuteEditarCommand(consulta); }));

        private async Task ExecuteEditarCommand(TransferenciaPeriodicaListItemViewModel _transferencia)
        {
            try
            {
                // The order is paired with the committed account, the same one whose orders are
                // listed.
                var parametros = new TransferenciasPeriodicasEditarViewModelArgs
                {
                    Orden = _transferencia,
                    NombreCuentaSeleccionada = CuentaGuardada.Alias,
                    IbanCuentaSeleccionada = CuentaGuardada.Iban
                };
                await _navigationService.Navigate<TransferenciasPeriodicasEditarViewModel, TransferenciasPeriodicasEditarViewModelArgs>(parametros);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> EliminarCommand => _eliminarCommand ??
          (_eliminarCommand = new MvxAsyncCommand<TransferenciaPeriodicaListItemViewModel>(
              async (TransferenciaPeriodicaListItemViewModel consulta) => { await ExecuteEliminarCommand(consulta); }));

        /// <summary>
        /// Like editing, this passes CuentaGuardada, the account whose orders are listed, as the
        /// account of the order being deleted.
        /// </summary>
        private async Task ExecuteEliminarCommand(TransferenciaPeriodicaListItemViewModel _transferencia)
        {
            try
            {
                var parametros = new TransferenciasPeriodicasEliminarViewModelArgs
                {
                    Orden = _transferencia,
                    NombreCuentaSeleccionada = CuentaGuardada.Alias,
                    IbanCuentaSeleccionada = CuentaGuardada.Iban,
                    
                };
                await _navigationService.Navigate<TransferenciasPeriodicasEliminarViewModel, TransferenciasPeriodicasEliminarViewModelArgs>(parametros);                    


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// CanExecute always returns true, so creating an order does not require a committed
        /// account.
        /// </summary>
        public IMvxAsyncCommand CrearNuevaOrdenCommand => _crearNuevaOrdenCommand ??
            (_crearNuevaOrdenCommand = new MvxAsyncCommand(async () => { await ExecuteCrearNuevaOrdenCommand(); },
                () => { return CanExecuteCrearNuevaOrdenCommand(); }));

        private async Task ExecuteCrearNuevaOrdenCommand()
        {
            try
            {
                // Only the flat properties are passed; no account or order goes to the create
                // screen.
                await _navigationService.Navigate<TransferenciasPeriodicasCrearViewModel, TransferenciasPeriodicasCrearViewModelArgs>(new TransferenciasPeriodicasCrearViewModelArgs { Flat = _flat });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCrearNuevaOrdenCommand()
        {
            return true;
        }

    }
    
}
