/*
 * Turns a request to open a screen, given as a destination view-model type plus a text key, into
 * the matching navigation call with the right parameters. Navigate checks the type against a fixed
 * chain of cases and hands each match to a private handler. Many handlers resolve the custom
 * navigation service and the view model now on screen from the IoC container, then use the current
 * screen's type to choose what to send: a preselected account or plan read from that screen, and a
 * ProcessOrigin string inside a PropiedadesFlat that records where the flow began. Some handlers
 * instead tell the current screen to navigate itself, and two first ask the user in a confirmation
 * dialog. Types that match no case get a plain navigation with no parameters.
 */
using System;
using System.Threading.Tasks;
using Common.ProductoModels;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Localization;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Holds no fields, so nothing is kept between calls. Every method resolves its services from
    /// Mvx.IoCProvider each time it runs. IMvxTextProvider, IMvxNavigationServiceCustom and
    /// ICurrentViewModelPresenter must therefore be registered before any method here is first
    /// called.
    /// </summary>
    public static class NavigateToPageHelper
    {
        /// <summary>
        /// Looks up a localized string by key in the shared section. The namespace and section come
        /// from Constants.GeneralNamespace and Constants.Shared, and the key is passed to
        /// IMvxTextProvider.GetText unchanged. Within this class it supplies the button labels for
        /// the pension-plan confirmation dialogs, with keys "Si" and "No".
        /// </summary>
        public static string GetLocalizedSharedText(string key)
        {
            // The provider is resolved on every call rather than cached, so a lookup always uses
            // whatever instance the container holds at that moment.
            IMvxTextProvider textProvider = Mvx.IoCProvider.Resolve<IMvxTextProvider>();
            string namespaceShared = Constants.GeneralNamespace;
            string section = Constants.Shared;

            return textProvider.GetText(namespaceShared, section, key);
        }
        /// <summary>
        /// Dispatches on the exact destination type. Each if compares with ==, which matches only
        /// that Type object, so a subclass of a listed view model matches no case and reaches the
        /// generic call at the end. The checks run in order, and the first match returns at once.
        /// claveTexto matters only for TarjetasViewModel. For example, ("tarjetasBloqueadas",
        /// typeof(TarjetasViewModel)) opens the blocked-cards list, while ("otra",
        /// typeof(TarjetasViewModel)) falls through to a parameterless navigation to
        /// TarjetasViewModel.
        /// </summary>
        internal static void Navigate(string claveTexto, Type viewModelDestinationType)
        {
            // This instance is used only by the fallback at the end of the method; each handler
            // resolves its own copy.
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            if (viewModelDestinationType == typeof(TransferenciasViewModel))
            {
                // Transfers are handled before everything else, and the handler chooses the
                // preselected account from the current screen.
                HandleNavigationToTransferenciasViewModel();
                return;
            }
            if (viewModelDestinationType == typeof(TraspasosViewModel))
            {
                HandleNavigationToTraspasos();
                return;
            }
            // Both detail types share one handler. That handler ignores which of the two was
            // requested and lets the current product list screen open its own selected product.
            if (viewModelDestinationType == typeof(CuentaDetailViewModel) || viewModelDestinationType == typeof(TarjetaDetailViewModel))
            {
                HandleNavigationToProductDetailViewModel();
                return;
            }
            // A request for AnularTarjetaViewModel does not navigate to that type here. The
            // handler asks the current card screen to run its blocking flow, and if that screen is
            // not a card screen, no navigation happens.
            if (viewModelDestinationType == typeof(AnularTarjetaViewModel))
            {
                HandleNavigationToBloquearTarjeta();
                return;
            }
            // Deferring a card purchase takes different paths depending on the screen it starts
            // from; see the handler.
            if (viewModelDestinationType == typeof(AplazarCompraTarjetaViewModel))
            {
                HandleNavigationToAplazarCompraTarjeta();
                return;
            }
            // The key comparison is an exact, case-sensitive string match. Any other key,
            // including null, skips this case, and TarjetasViewModel then reaches the generic
            // navigation at the end.
            if (viewModelDestinationType == typeof(TarjetasViewModel) && claveTexto == "tarjetasBloqueadas")
            {
                HandleNavigationToTarjetasBloqueadas();
                return;
            }
            if (viewModelDestinationType == typeof(RecargarTelefonoViewModel))
            {
                HandleNavigationToRecargarTelefono();
                return;
            }
            if (viewModelDestinationType == typeof(DomiciliacionesViewModel))
            {
                HandleNavigationToDomiciliaciones();
                return;
            }
            // This handler and the next one are async void and open a confirmation dialog before
            // navigating. Navigate returns while the dialog is still open, and the real
            // destination is chosen only after the user answers.
            if (viewModelDestinationType == typeof(AportacionExtraordinariaPensionesViewModel))
            {
                HandleNavigationToAporteExtraordinario();
                return;
            }
            if (viewModelDestinationType == typeof(AltaCuentaPlanesPensionesViewModel))
            {
                HandleNavigationToAltaCuentaPlanesPensiones();
                return;
            }
            if (viewModelDestinationType == typeof(AnularOrdenPensionesViewModel))
            {
                HandleNavigationToAnularOrdenPensiones();
                return;
            }
            if (viewModelDestinationType == typeof(AportacionPeriodicaPensionesViewModel))
            {
                HandleNavigationToAportacionPeriodicaPensiones();
                return;
            }
            if (viewModelDestinationType == typeof(BuscadorPlanesViewModel))
            {
                HandleNavigationToBuscadorPlanesPensiones();
                return;
            }
            if (viewModelDestinationType == typeof(TraspasoInternoPensionesViewModel))
            {
                HandleNavigationToTraspasosPensiones();
                return;
            }
            // From here on, most handlers return a Task. Navigate starts each one and returns
            // without waiting, so the page change can finish after Navigate has already returned
            // to its caller.
            if (viewModelDestinationType == typeof(ConsultaTransferenciasViewModel))
            {
                HandleNavigationToConsultaTransferencias();
                return;
            }
            if (viewModelDestinationType == typeof(AnularTransferenciaListadoViewModel))
            {
                HandleNavigationToConsultaAnularTransferencias();
                return;
            }
            if (viewModelDestinationType == typeof(PagoImpuestosViewModel))
            {
                HandleNavigationToPagoImpuestos();
                return;
            }
            if (viewModelDestinationType == typeof(AgruparMovimientosAplazablesViewModel))
            {
                HandleNavigationToAgruparMovimientosAplazables();
                return;
            }
            if (viewModelDestinationType == typeof(CambioModalidadTarjetaWelcomeViewModel))
            {
                HandleNavigationToCambioModalidadPagoTarjeta();
                return;
            }
            // The requested type is passed on because one handler serves both loan operations and
            // must know which screen to open.
            if (viewModelDestinationType == typeof(AmortizacionPrestamoParcialViewModel) || viewModelDestinationType == typeof(CancelarPrestamoViewModel))
            {
                HandleNavigationToAmortizarCancelarPrestamo(viewModelDestinationType);
                return;
            }
            if (viewModelDestinationType == typeof(ContratarPrestamoViewModel))
            {
                HandleNavigationToContratarPrestamo();
                return;
            }
            if (viewModelDestinationType == typeof(CuadroTalleresWelcomeViewModel))
            {
                HandleNavigationToCuadroTalleresWelcome();
                return;
            }
            if (viewModelDestinationType == typeof(CuadroDentalWelcomeViewModel))
            {
                HandleNavigationToCuadroDentalWelcome();
                return;
            }
            if (viewModelDestinationType == typeof(CuadroMedicoWelcomeViewModel))
            {
                HandleNavigationToCuadroMedicoWelcome();
                return;
            }
            if (viewModelDestinationType == typeof(CorreosCashWelcomeViewModel))
            {
                HandleNavigationToCorreosCashWelcome();
                return;
            }
            if (viewModelDestinationType == typeof(ContratacionSegurosVidaAppWelcomeViewModel))
            {
                HandleNavigationContratacionSegurosVidaAppWelcome();
                return;
            }
            // A request for ContratarTarjetaViewModel ends on SimuladorContratarTarjetaViewModel;
            // see the handler.
            if (viewModelDestinationType == typeof(ContratarTarjetaViewModel))
            {
                HandleNavigationContratarTarjeta();
                return;
            }
            if (viewModelDestinationType == typeof(CambiarClaveFirmaViewModel))
            {
                HandleNavigationCambiarClaveFirma();
                return;
            }
            if (viewModelDestinationType == typeof(AportacionExtraordinariaPlanPensionesEmpleoViewModel))
            {
                HandleNavigationToAporteExtraordinarioPlanPensionesEmpleo();
                return;
            }
            // Reached only when no case above matched. The destination opens with no parameters,
            // so it receives no ProcessOrigin and no preselected product.
            _navigationService.Navigate(viewModelDestinationType);
        }


        /// <summary>
        /// Opens the same destination on both branches; only the recorded origin changes. When the
        /// operations list is on screen the origin is "todas las operativas", and from any other
        /// screen, or when no view model is current, it is "menu operativas".
        /// </summary>
        private static void HandleNavigationToAporteExtraordinarioPlanPensionesEmpleo()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            // CurrentViewModel may be null. A null never passes the type test below, so it takes
            // the else branch.
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is OperativasViewModel)
            {
                AportacionExtraordinariaPlanPensionesEmpleoViewModelArgs parameters = new AportacionExtraordinariaPlanPensionesEmpleoViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                _navigationService.Navigate<AportacionExtraordinariaPlanPensionesEmpleoViewModel, AportacionExtraordinariaPlanPensionesEmpleoViewModelArgs>(parameters);
            }
            else
            {
                AportacionExtraordinariaPlanPensionesEmpleoViewModelArgs parameters = new AportacionExtraordinariaPlanPensionesEmpleoViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AportacionExtraordinariaPlanPensionesEmpleoViewModel, AportacionExtraordinariaPlanPensionesEmpleoViewModelArgs>(parameters);
            }
        }

        /// <summary>
        /// Always opens the card-contracting simulator rather than the type named in the request,
        /// and always records "contratar productos" as the origin. The current screen is not
        /// consulted.
        /// </summary>
        private static void HandleNavigationContratarTarjeta()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();

            SimuladorContratarTarjetaViewModelArgs parameters = new SimuladorContratarTarjetaViewModelArgs
            {
                Flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "contratar productos"

                }
            };
            _navigationService.Navigate<SimuladorContratarTarjetaViewModel, SimuladorContratarTarjetaViewModelArgs>(parameters);


        }

        /// <summary>
        /// Only the origin depends on the current screen. From OperativasViewModel it is "todas las
        /// operativas"; from anywhere else, including the user profile path, it is "perfil
        /// usuario".
        /// </summary>
        private static void HandleNavigationCambiarClaveFirma()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is OperativasViewModel)
            {
                CambiarClaveFirmaViewModelArgs parameters = new CambiarClaveFirmaViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                _navigationService.Navigate<CambiarClaveFirmaViewModel, CambiarClaveFirmaViewModelArgs>(parameters);
            }
            else
            {
                CambiarClaveFirmaViewModelArgs parameters = new CambiarClaveFirmaViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "perfil usuario"
                    }
                };
                _navigationService.Navigate<CambiarClaveFirmaViewModel, CambiarClaveFirmaViewModelArgs>(parameters);
            }
        }

        /// <summary>
        /// Ignores the current screen and always tags the flow with "contratar productos".
        /// </summary>
        private static void HandleNavigationContratacionSegurosVidaAppWelcome()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();

            ContratacionSegurosVidaAppWelcomeViewModelArgs parameters = new ContratacionSegurosVidaAppWelcomeViewModelArgs
            {
                Flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "contratar productos"

                }
            };
            _navigationService.Navigate<ContratacionSegurosVidaAppWelcomeViewModel, ContratacionSegurosVidaAppWelcomeViewModelArgs>(parameters);
        }

        /// <summary>
        /// Reached only through the "tarjetasBloqueadas" key. It opens the card list with
        /// ShowBloqueadas set and NumeroProducto as an empty string, so no single card is
        /// preselected. Unlike most handlers, it sets no PropiedadesFlat.
        /// </summary>
        private static void HandleNavigationToTarjetasBloqueadas()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();

            var tarjetasViewModelArgs = new TarjetasViewModelArgs
            {
                NumeroProducto = "",
                ShowBloqueadas = true,
            };

            _navigationService.Navigate<TarjetasViewModel, TarjetasViewModelArgs>(tarjetasViewModelArgs);

        }

        /// <summary>
        /// Always records "todas las operativas", whichever screen is active.
        /// </summary>
        private static void HandleNavigationToRecargarTelefono()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();

            RecargarTelefonoViewModelArgs parameters = new RecargarTelefonoViewModelArgs
            {
                Flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "todas las operativas"

                }
            };
            _navigationService.Navigate<RecargarTelefonoViewModel, RecargarTelefonoViewModelArgs>(parameters);
        }

        /// <summary>
        /// Delegates the whole navigation to the current screen through
        /// IOperativaTarjetaViewModel.NavigateToBloquearTarjeta, so that screen supplies the card
        /// to block. If the current view model does not implement the interface, or is null, the
        /// method ends without navigating.
        /// </summary>
        private static void HandleNavigationToBloquearTarjeta()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            // The is test guarantees the as cast below yields a non-null reference.
            if (currentvm is IOperativaTarjetaViewModel)
            {
                (currentvm as IOperativaTarjetaViewModel).NavigateToBloquearTarjeta();
            }
        }

        /// <summary>
        /// Chooses among four screens. From the operations list it builds arguments with origin
        /// "todas las operativas". From the two PFM detail screens and the card list it calls the
        /// screen's own NavigateToAplazarCompraTarjeta, so that screen supplies the purchase
        /// context. From any other screen nothing happens.
        /// </summary>
        private static void HandleNavigationToAplazarCompraTarjeta()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            // The checks run top to bottom, and the first type that matches decides the path.
            if (currentvm is OperativasViewModel)
            {
               AplazarCompraTarjetaViewModelArgs parameters = new AplazarCompraTarjetaViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                _navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(parameters);
            }
            else if (currentvm is PfmDetalleMovimientoViewModel)
            {
                (currentvm as PfmDetalleMovimientoViewModel).NavigateToAplazarCompraTarjeta();
            }
            else if (currentvm is PfmDetalleTransaccionViewModel)
            {
                (currentvm as PfmDetalleTransaccionViewModel).NavigateToAplazarCompraTarjeta();
            }
            else if (currentvm is TarjetasViewModel)
            {
                (currentvm as TarjetasViewModel).NavigateToAplazarCompraTarjeta();
            }
        }

        /// <summary>
        /// Both CuentaDetailViewModel and TarjetaDetailViewModel requests end here. The list screen
        /// opens whatever product it has selected, through IProductoListViewModel. If the current
        /// screen is not such a list, the method does nothing.
        /// </summary>
        private static void HandleNavigationToProductDetailViewModel()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is IProductoListViewModel)
            {
                (currentvm as IProductoListViewModel).NavigateToSelectedProductoViewModel();
            }


        }

        /// <summary>
        /// The choice depends on CuentasViewModel, not on the operations list. From the accounts
        /// screen, the selected account's Iban is preselected and the origin is "menu operativas".
        /// From anywhere else, CuentaPreseleccionada is an empty string and the origin is "todas
        /// las operativas". Both branches fix TipoProducto to CUENTA_AHORRO.
        /// </summary>
        private static void HandleNavigationToTransferenciasViewModel()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is CuentasViewModel)
            {
                // The account is read when the action fires, so the transfer preselects whatever
                // account the accounts screen has selected at that moment.
                var account = (currentvm as CuentasViewModel).SelectedAccount;

                TransferenciasViewModelArgs parameters = new TransferenciasViewModelArgs
                {
                    CuentaPreseleccionada = account.Iban,
                    TipoProducto = TipoProductoNavigation.CUENTA_AHORRO,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas",
                    }

                };
                _navigationService.Navigate<TransferenciasViewModel, TransferenciasViewModelArgs>(parameters);
            }
            else
            {
                // An empty CuentaPreseleccionada, not null, is what this branch sends when no
                // account context exists.
                TransferenciasViewModelArgs parameters = new TransferenciasViewModelArgs
                {
                    CuentaPreseleccionada = string.Empty,
                    TipoProducto = TipoProductoNavigation.CUENTA_AHORRO,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas",
                    }
                };
                _navigationService.Navigate<TransferenciasViewModel, TransferenciasViewModelArgs>(parameters);
            }
        }

        /// <summary>
        /// Both branches send an empty ProductoViewModel and CUENTA_AHORRO; only the origin
        /// differs. Here the operations list maps to "todas las operativas" and every other screen
        /// to "menu operativas", the reverse pairing of screen and label from the transfer handler
        /// above.
        /// </summary>
        private static void HandleNavigationToTraspasos()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is OperativasViewModel)
            {
                TraspasosViewModelArgs parameters = new TraspasosViewModelArgs
                {
                    ProductoViewModel = "",
                    TipoProducto = TipoProductoNavigation.CUENTA_AHORRO,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                _navigationService.Navigate<TraspasosViewModel, TraspasosViewModelArgs>(parameters);
            }
            else
            {
                TraspasosViewModelArgs parameters = new TraspasosViewModelArgs
                {
                    ProductoViewModel = "",
                    TipoProducto = TipoProductoNavigation.CUENTA_AHORRO,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<TraspasosViewModel, TraspasosViewModelArgs>(parameters);
            }
        }

        /// <summary>
        /// From the accounts screen, the selected account's Iban goes into Cuenta with origin "menu
        /// operativas". From any other screen Cuenta is not assigned, so it keeps the default from
        /// the args type, and the origin is "todas las operativas".
        /// </summary>
        private static void HandleNavigationToDomiciliaciones()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is CuentasViewModel)
            {
                var vm = currentvm as CuentasViewModel;

                DomiciliacionesViewModelArgs parameters = new DomiciliacionesViewModelArgs
                {
                    Cuenta = vm.SelectedAccount.Iban,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };

                _navigationService.Navigate<DomiciliacionesViewModel, DomiciliacionesViewModelArgs>(parameters);
            }
            else
            {
                DomiciliacionesViewModelArgs parameters = new DomiciliacionesViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };

                _navigationService.Navigate<DomiciliacionesViewModel, DomiciliacionesViewModelArgs>(parameters);
            }
        }

        /// <summary>
        /// Asks first whether the user wants help choosing a plan. If the dialog returns true, the
        /// simulator opens with no parameters and the method stops. Otherwise it builds the
        /// extraordinary-contribution arguments from the current screen. The pension account list
        /// supplies its carousel account; the plan list supplies account and plan code; the account
        /// detail supplies only the account; the plan detail supplies both; the order detail
        /// supplies nothing. Each of these uses "menu operativas", and any other screen gets "todas
        /// las operativas".
        /// </summary>
        private static async void HandleNavigationToAporteExtraordinario()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            // The current view model is captured before the dialog opens, so the branch below
            // depends on the screen that started the action, not on anything shown while the
            // dialog was up.
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            // The question text is a fixed literal, while the two button labels go through the
            // shared localization lookup.
            var result = await _navigationService.ShowConfirmationDialogAsync("¿Quieres que te ayudemos a seleccionar el plan de pensiones?", string.Empty, GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"));
            if (result)
            {
                await _navigationService.Navigate<SimuladorContratacionPlanPensionesViewModel>();
                return;
            }
            // For example, from CuentasPensionesViewModel whose carousel shows account N, the args
            // carry CuentaSeleccionada = N, no plan, and origin "menu operativas".
            if (currentvm is CuentasPensionesViewModel)
            {
                var vm = currentvm as CuentasPensionesViewModel;

                AportacionExtraordinariaPensionesViewModelArgs parameters = new AportacionExtraordinariaPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.CuentaCarruselSeleccionada.Numero,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AportacionExtraordinariaPensionesViewModel, AportacionExtraordinariaPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is PlanesPensionesViewModel)
            {
                var vm = currentvm as PlanesPensionesViewModel;

                AportacionExtraordinariaPensionesViewModelArgs parameters = new AportacionExtraordinariaPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.Cuenta.Numero,
                    PlanPensionesSeleccionado = vm.PlanPensionesSeleccionado.CodigoPlan,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AportacionExtraordinariaPensionesViewModel, AportacionExtraordinariaPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is CuentaPensionDetailViewModel)
            {
                var vm = currentvm as CuentaPensionDetailViewModel;

                AportacionExtraordinariaPensionesViewModelArgs parameters = new AportacionExtraordinariaPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.NumeroCuenta,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AportacionExtraordinariaPensionesViewModel, AportacionExtraordinariaPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is PensionDetailViewModel)
            {
                var vm = currentvm as PensionDetailViewModel;

                AportacionExtraordinariaPensionesViewModelArgs parameters = new AportacionExtraordinariaPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.NumeroCuenta,
                    PlanPensionesSeleccionado = vm.CodigoPlan,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AportacionExtraordinariaPensionesViewModel, AportacionExtraordinariaPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is OrdenPensionDetailViewModel)
            {
                AportacionExtraordinariaPensionesViewModelArgs parameters = new AportacionExtraordinariaPensionesViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AportacionExtraordinariaPensionesViewModel, AportacionExtraordinariaPensionesViewModelArgs>(parameters);
            }
            else
            {
                AportacionExtraordinariaPensionesViewModelArgs parameters = new AportacionExtraordinariaPensionesViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                _navigationService.Navigate<AportacionExtraordinariaPensionesViewModel, AportacionExtraordinariaPensionesViewModelArgs>(parameters);
            }
        }

        /// <summary>
        /// Uses the same help prompt and simulator shortcut as the extraordinary contribution. If
        /// the user declines, the operations list sends args with origin "menu operativas", and any
        /// other screen opens the destination with no parameters at all. In this handler, then, the
        /// operations list is paired with "menu operativas", unlike most handlers here.
        /// </summary>
        private static async void HandleNavigationToAltaCuentaPlanesPensiones()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            var result = await _navigationService.ShowConfirmationDialogAsync("¿Quieres que te ayudemos a seleccionar el plan de pensiones?", string.Empty, GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"));
            if (result)
            {
                await _navigationService.Navigate<SimuladorContratacionPlanPensionesViewModel>();
                return;
            }

            if (currentvm is OperativasViewModel)
            {
                AltaCuentaPlanesPensionesViewModelArgs parameters = new AltaCuentaPlanesPensionesViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AltaCuentaPlanesPensionesViewModel, AltaCuentaPlanesPensionesViewModelArgs>(parameters);
            }
            else
            {
                _navigationService.Navigate<AltaCuentaPlanesPensionesViewModel>();
            }
        }

        /// <summary>
        /// Follows the same screen-by-screen shape as the contribution handlers but shows no
        /// dialog. The plan list passes only its account here, not the plan code.
        /// OrdenPensionDetailViewModel has no case of its own, so from that screen the order
        /// cancellation opens with no account and origin "todas las operativas".
        /// </summary>
        private static void HandleNavigationToAnularOrdenPensiones()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is CuentasPensionesViewModel)
            {
                var vm = currentvm as CuentasPensionesViewModel;

                AnularOrdenPensionesViewModelArgs parameters = new AnularOrdenPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.CuentaCarruselSeleccionada.Numero,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                // Cancellation from the account list is preselected with the carousel's current
                // account.
                _navigationService.Navigate<AnularOrdenPensionesViewModel, AnularOrdenPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is PlanesPensionesViewModel)
            {
                var vm = currentvm as PlanesPensionesViewModel;

                AnularOrdenPensionesViewModelArgs parameters = new AnularOrdenPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.Cuenta.Numero,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AnularOrdenPensionesViewModel, AnularOrdenPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is CuentaPensionDetailViewModel)
            {
                var vm = currentvm as CuentaPensionDetailViewModel;

                AnularOrdenPensionesViewModelArgs parameters = new AnularOrdenPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.NumeroCuenta,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AnularOrdenPensionesViewModel, AnularOrdenPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is PensionDetailViewModel)
            {
                var vm = currentvm as PensionDetailViewModel;

                AnularOrdenPensionesViewModelArgs parameters = new AnularOrdenPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.NumeroCuenta,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AnularOrdenPensionesViewModel, AnularOrdenPensionesViewModelArgs>(parameters);
            }
            else
            {
                AnularOrdenPensionesViewModelArgs parameters = new AnularOrdenPensionesViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                _navigationService.Navigate<AnularOrdenPensionesViewModel, AnularOrdenPensionesViewModelArgs>(parameters);
            }

        }

        /// <summary>
        /// Matches the extraordinary-contribution handler's screen cases without the dialog and
        /// without the order-detail case. Screens that know a plan, the plan list and the plan
        /// detail, pass the plan code as well as the account. Account-level screens pass only the
        /// account.
        /// </summary>
        private static void HandleNavigationToAportacionPeriodicaPensiones()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is CuentasPensionesViewModel)
            {
                var vm = currentvm as CuentasPensionesViewModel;

                AportacionPeriodicaPensionesViewModelArgs parameters = new AportacionPeriodicaPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.CuentaCarruselSeleccionada.Numero,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AportacionPeriodicaPensionesViewModel, AportacionPeriodicaPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is PlanesPensionesViewModel)
            {
                var vm = currentvm as PlanesPensionesViewModel;

                // Here the plan list passes both the account and the code of its selected plan,
                // unlike the cancellation handler above.
                AportacionPeriodicaPensionesViewModelArgs parameters = new AportacionPeriodicaPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.Cuenta.Numero,
                    PlanPensionesSeleccionado = vm.PlanPensionesSeleccionado.CodigoPlan,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AportacionPeriodicaPensionesViewModel, AportacionPeriodicaPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is CuentaPensionDetailViewModel)
            {
                var vm = currentvm as CuentaPensionDetailViewModel;

                AportacionPeriodicaPensionesViewModelArgs parameters = new AportacionPeriodicaPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.NumeroCuenta,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AportacionPeriodicaPensionesViewModel, AportacionPeriodicaPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is PensionDetailViewModel)
            {
                var vm = currentvm as PensionDetailViewModel;

                AportacionPeriodicaPensionesViewModelArgs parameters = new AportacionPeriodicaPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.NumeroCuenta,
                    PlanPensionesSeleccionado = vm.CodigoPlan,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<AportacionPeriodicaPensionesViewModel, AportacionPeriodicaPensionesViewModelArgs>(parameters);
            }
            else
            {
                AportacionPeriodicaPensionesViewModelArgs parameters = new AportacionPeriodicaPensionesViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                _navigationService.Navigate<AportacionPeriodicaPensionesViewModel, AportacionPeriodicaPensionesViewModelArgs>(parameters);
            }

        }

        /// <summary>
        /// Covers the same five screen cases as the extraordinary contribution, without the dialog.
        /// From the order detail it sends only the origin, and unmatched screens get "todas las
        /// operativas" with no preselection.
        /// </summary>
        private static void HandleNavigationToTraspasosPensiones()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is CuentasPensionesViewModel)
            {
                var vm = currentvm as CuentasPensionesViewModel;

                TraspasoInternoPensionesViewModelArgs parameters = new TraspasoInternoPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.CuentaCarruselSeleccionada.Numero,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<TraspasoInternoPensionesViewModel, TraspasoInternoPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is PlanesPensionesViewModel)
            {
                var vm = currentvm as PlanesPensionesViewModel;

                // With both account and plan code set, the internal transfer opens already pointed
                // at the plan the user was viewing.
                TraspasoInternoPensionesViewModelArgs parameters = new TraspasoInternoPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.Cuenta.Numero,
                    PlanPensionesSeleccionado = vm.PlanPensionesSeleccionado.CodigoPlan,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<TraspasoInternoPensionesViewModel, TraspasoInternoPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is CuentaPensionDetailViewModel)
            {
                var vm = currentvm as CuentaPensionDetailViewModel;

                TraspasoInternoPensionesViewModelArgs parameters = new TraspasoInternoPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.NumeroCuenta,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<TraspasoInternoPensionesViewModel, TraspasoInternoPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is PensionDetailViewModel)
            {
                var vm = currentvm as PensionDetailViewModel;

                TraspasoInternoPensionesViewModelArgs parameters = new TraspasoInternoPensionesViewModelArgs
                {
                    CuentaSeleccionada = vm.NumeroCuenta,
                    PlanPensionesSeleccionado = vm.CodigoPlan,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<TraspasoInternoPensionesViewModel, TraspasoInternoPensionesViewModelArgs>(parameters);
            }
            else if (currentvm is OrdenPensionDetailViewModel)
            {
                TraspasoInternoPensionesViewModelArgs parameters = new TraspasoInternoPensionesViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                _navigationService.Navigate<TraspasoInternoPensionesViewModel, TraspasoInternoPensionesViewModelArgs>(parameters);
            }
            else
            {
                TraspasoInternoPensionesViewModelArgs parameters = new TraspasoInternoPensionesViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                _navigationService.Navigate<TraspasoInternoPensionesViewModel, TraspasoInternoPensionesViewModelArgs>(parameters);
            }

        }

        /// <summary>
        /// The only extra context is the account from the pension account carousel, and no
        /// PropiedadesFlat is set in either branch. From any other screen the search opens with no
        /// parameters.
        /// </summary>
        private static void HandleNavigationToBuscadorPlanesPensiones()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is CuentasPensionesViewModel)
            {
                var vm = currentvm as CuentasPensionesViewModel;

                BuscadorPlanesViewModelArgs parameters = new BuscadorPlanesViewModelArgs
                {
                    CuentaSeleccionada = vm.CuentaCarruselSeleccionada.Numero
                };
                _navigationService.Navigate<BuscadorPlanesViewModel, BuscadorPlanesViewModelArgs>(parameters);
            }
            else
            {
                _navigationService.Navigate<BuscadorPlanesViewModel>();
            }

        }

        /// <summary>
        /// Always records "todas las operativas", regardless of the current screen.
        /// </summary>
        private static void HandleNavigationToPagoImpuestos()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            PagoImpuestosViewModelArgs parameters = new PagoImpuestosViewModelArgs
            {
                Flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "todas las operativas"
                }
            };
            _navigationService.Navigate<PagoImpuestosViewModel, PagoImpuestosViewModelArgs>(parameters);
        }

        /// <summary>
        /// From the accounts screen it sends the selected account's Numero, whereas the transfer
        /// and direct-debit handlers send its Iban, with origin "menu operativas". Other screens
        /// send no account and "todas las operativas". The navigation is awaited, so the returned
        /// Task ends only after the navigation call completes.
        /// </summary>
        private static async Task HandleNavigationToConsultaTransferencias()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is CuentasViewModel)
            {
                var vm = currentvm as CuentasViewModel;

                ConsultaTransferenciasViewModelArgs parameters = new ConsultaTransferenciasViewModelArgs
                {
                    CuentaSeleccionada = vm.SelectedAccount.Numero,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                await _navigationService.Navigate<ConsultaTransferenciasViewModel, ConsultaTransferenciasViewModelArgs>(parameters);
            }
            else
            {
                ConsultaTransferenciasViewModelArgs parameters = new ConsultaTransferenciasViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                await _navigationService.Navigate<ConsultaTransferenciasViewModel, ConsultaTransferenciasViewModelArgs>(parameters);
            }
        }

        /// <summary>
        /// These args carry the origin in their own ProceesOrigin property rather than in a
        /// PropiedadesFlat, so the origin lands in a different field than in the other handlers.
        /// The account comes from the selected account's Numero.
        /// </summary>
        private static async Task HandleNavigationToConsultaAnularTransferencias()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is CuentasViewModel)
            {
                var vm = currentvm as CuentasViewModel;

                AnularTransferenciaListadoViewModelArgs parameters = new AnularTransferenciaListadoViewModelArgs
                {
                    CuentaSeleccionada = vm.SelectedAccount.Numero,
                    ProceesOrigin = "menu operativas"
                };
                await _navigationService.Navigate<AnularTransferenciaListadoViewModel, AnularTransferenciaListadoViewModelArgs>(parameters);
            }
            else
            {
                AnularTransferenciaListadoViewModelArgs parameters = new AnularTransferenciaListadoViewModelArgs
                {
                    ProceesOrigin = "todas las operativas"
                };
                await _navigationService.Navigate<AnularTransferenciaListadoViewModel, AnularTransferenciaListadoViewModelArgs>(parameters);
            }
        }

        /// <summary>
        /// From the accounts screen it preselects the selected account's Iban. Otherwise the
        /// destination opens with no parameters. Neither branch records an origin.
        /// </summary>
        private static async Task HandleNavigationToAgruparMovimientosAplazables()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is CuentasViewModel)
            {
                var vm = currentvm as CuentasViewModel;

                AgruparMovimientosAplazablesViewModelArgs parameters = new AgruparMovimientosAplazablesViewModelArgs
                {
                    CuentaSeleccionada = vm.SelectedAccount.Iban,
                };
                await _navigationService.Navigate<AgruparMovimientosAplazablesViewModel, AgruparMovimientosAplazablesViewModelArgs>(parameters);
            }
            else
            {
                await _navigationService.Navigate<AgruparMovimientosAplazablesViewModel>();
            }
        }

        /// <summary>
        /// Both the arguments and the destination are fixed. Every call sends origin "todas las
        /// operativas", whatever screen is current.
        /// </summary>
        private static async Task HandleNavigationToCambioModalidadPagoTarjeta()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            CambioModalidadTarjetaWelcomeViewModelArgs parameters = new CambioModalidadTarjetaWelcomeViewModelArgs
            {
                Flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "todas las operativas"
                }
            };
            await _navigationService.Navigate<CambioModalidadTarjetaWelcomeViewModel, CambioModalidadTarjetaWelcomeViewModelArgs>(parameters);
        }

        /// <summary>
        /// Picks one of four combinations. The loans screen gives "menu operativas" and any other
        /// screen gives "todas las operativas". The requested type then chooses the destination:
        /// AmortizacionPrestamoParcialViewModel opens partial repayment, and any other value opens
        /// cancellation. For example, CancelarPrestamoViewModel requested from PrestamosViewModel
        /// opens cancellation with origin "menu operativas".
        /// </summary>
        private static async Task HandleNavigationToAmortizarCancelarPrestamo(Type viewModelDestination)
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is PrestamosViewModel)
            {
                if (viewModelDestination == typeof(AmortizacionPrestamoParcialViewModel))
                {
                    AmortizacionPrestamoParcialViewModelArgs parameters = new AmortizacionPrestamoParcialViewModelArgs
                    {
                        Flat = new PropiedadesFlat()
                        {
                            ProcessOrigin = "menu operativas"
                        }
                    };
                    await _navigationService.Navigate<AmortizacionPrestamoParcialViewModel, AmortizacionPrestamoParcialViewModelArgs>(parameters);
                }
                else
                {
                    CancelarPrestamoViewModelArgs parameters = new CancelarPrestamoViewModelArgs
                    {
                        Flat = new PropiedadesFlat()
                        {
                            ProcessOrigin = "menu operativas"
                        }
                    };
                    await _navigationService.Navigate<CancelarPrestamoViewModel, CancelarPrestamoViewModelArgs>(parameters);
                }
            }
            else
            {
                if (viewModelDestination == typeof(AmortizacionPrestamoParcialViewModel))
                {
                    AmortizacionPrestamoParcialViewModelArgs parameters = new AmortizacionPrestamoParcialViewModelArgs
                    {
                        Flat = new PropiedadesFlat()
                        {
                            ProcessOrigin = "todas las operativas"
                        }
                    };
                    await _navigationService.Navigate<AmortizacionPrestamoParcialViewModel, AmortizacionPrestamoParcialViewModelArgs>(parameters);
                }
                else
                {
                    CancelarPrestamoViewModelArgs parameters = new CancelarPrestamoViewModelArgs
                    {
                        Flat = new PropiedadesFlat()
                        {
                            ProcessOrigin = "todas las operativas"
                        }
                    };
                    await _navigationService.Navigate<CancelarPrestamoViewModel, CancelarPrestamoViewModelArgs>(parameters);
                }
            }
        }

        /// <summary>
        /// Navigates only when the loans screen is current, and then sends default-constructed args
        /// with no PropiedadesFlat. From any other screen it returns without navigating.
        /// </summary>
        private static async Task HandleNavigationToCancelarPrestamo()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is PrestamosViewModel)
            {
                CancelarPrestamoViewModelArgs parameters = new CancelarPrestamoViewModelArgs();
                await _navigationService.Navigate<CancelarPrestamoViewModel, CancelarPrestamoViewModelArgs>(parameters);
            }

        }

        /// <summary>
        /// Computes the origin inline. The operations list gives "todas las operativas", and any
        /// other screen, or none, gives "menu operativas". The destination is the same either way.
        /// </summary>
        private static async Task HandleNavigationToContratarPrestamo()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            ContratarPrestamoViewModelArgs parameters = new ContratarPrestamoViewModelArgs
            {
                Flat = new PropiedadesFlat()
                {
                    ProcessOrigin = currentvm is OperativasViewModel ? "todas las operativas" : "menu operativas"
                }
            };
            await _navigationService.Navigate<ContratarPrestamoViewModel, ContratarPrestamoViewModelArgs>(parameters);

        }

        /// <summary>
        /// The operations list is paired with "todas las operativas". Any other screen records
        /// "seguros", so from this helper's view every entry outside the operations list counts as
        /// coming from insurance.
        /// </summary>
        private static async Task HandleNavigationToCuadroTalleresWelcome()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is OperativasViewModel)
            {
                CuadroTalleresWelcomeViewModelArgs parameters = new CuadroTalleresWelcomeViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                await _navigationService.Navigate<CuadroTalleresWelcomeViewModel, CuadroTalleresWelcomeViewModelArgs>(parameters);
            }
            else
            {
                CuadroTalleresWelcomeViewModelArgs parameters = new CuadroTalleresWelcomeViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "seguros"
                    }
                };
                await _navigationService.Navigate<CuadroTalleresWelcomeViewModel, CuadroTalleresWelcomeViewModelArgs>(parameters);
            }
        }

        /// <summary>
        /// Has the same shape as the handler above: "todas las operativas" from the operations
        /// list, "seguros" from anywhere else.
        /// </summary>
        private static async Task HandleNavigationToCuadroDentalWelcome()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is OperativasViewModel)
            {
                CuadroDentalWelcomeViewModelArgs parameters = new CuadroDentalWelcomeViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                await _navigationService.Navigate<CuadroDentalWelcomeViewModel, CuadroDentalWelcomeViewModelArgs>(parameters);
            }
            else
            {
                CuadroDentalWelcomeViewModelArgs parameters = new CuadroDentalWelcomeViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "seguros"
                    }
                };
                await _navigationService.Navigate<CuadroDentalWelcomeViewModel, CuadroDentalWelcomeViewModelArgs>(parameters);
            }
        }

        /// <summary>
        /// Uses the same two-way origin rule again: "todas las operativas" when the operations list
        /// is current, otherwise "seguros".
        /// </summary>
        private static async Task HandleNavigationToCuadroMedicoWelcome()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is OperativasViewModel)
            {
                CuadroMedicoWelcomeViewModelArgs parameters = new CuadroMedicoWelcomeViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };

                await _navigationService.Navigate<CuadroMedicoWelcomeViewModel, CuadroMedicoWelcomeViewModelArgs>(parameters);
            }
            else
            {
                CuadroMedicoWelcomeViewModelArgs parameters = new CuadroMedicoWelcomeViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "seguros"
                    }
                };

                await _navigationService.Navigate<CuadroMedicoWelcomeViewModel, CuadroMedicoWelcomeViewModelArgs>(parameters);
            }

        }

        /// <summary>
        /// The operations list records "todas las operativas". Every other screen records "cuentas"
        /// rather than "seguros", so this welcome flow is tagged as reached from accounts.
        /// </summary>
        private static async Task HandleNavigationToCorreosCashWelcome()
        {
            IMvxNavigationServiceCustom _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            IMvxViewModel? currentvm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;

            if (currentvm is OperativasViewModel)
            {
                CorreosCashWelcomeViewModelArgs parameters = new CorreosCashWelcomeViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "todas las operativas"
                    }
                };
                await _navigationService.Navigate<CorreosCashWelcomeViewModel, CorreosCashWelcomeViewModelArgs>(parameters);
            }
            else
            {
                CorreosCashWelcomeViewModelArgs parameters = new CorreosCashWelcomeViewModelArgs
                {
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "cuentas"
                    }
                };
                await _navigationService.Navigate<CorreosCashWelcomeViewModel, CorreosCashWelcomeViewModelArgs>(parameters);
            }
        }
    }
}
