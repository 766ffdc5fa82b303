/*
 * Displays one pending multi-signature operation and lets the user open web banking, leave it
 * pending, or go on to sign it. Initialize copies the already-signed flag and the pending item's
 * fields from the navigation arguments into bindable properties. It uses the item's title, or
 * localized text when there is none. Web banking reads its URL from configuration, opens it as an
 * external web page and closes this screen. Signing passes the operation id to the signing screen,
 * and both leaving it pending and back navigation only close this screen.
 */
using Duende.IdentityModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaDefaultInfoViewModel : BaseWizardViewModel<MultiFirmaDefaultInfoViewModelArgs>
    {
        #region Propiedades

        /// <summary>
        /// Set once from the navigation arguments in Initialize; nothing else in this class changes
        /// it afterwards.
        /// </summary>
        private bool _esOperacionFirmada;
        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value); }
        }

        private string _subtitulo;
        public string Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value); }
        }

        private string _usuarioCreador;
        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value); }
        }

        /// <summary>
        /// Kept as the raw DateTime copied from the item's creation date; no formatting is applied
        /// in this class.
        /// </summary>
        private DateTime _fechaOperacion;
        public DateTime FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }

        private string _concepto;
        public string Concepto
        {
            get { return _concepto; }
            set { SetProperty(ref _concepto, value); }
        }

        private string _titular;
        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                // Created on first access and then reused, so bindings always see the same
                // instance. The false third argument stops MvvmCross from starting a second run
                // while one is still in progress.
                return _consultarBancaDigitalCommand ??
                    (_consultarBancaDigitalCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteConsultarBancaDigitalCommand();
                        },
                        () => CanExecuteConsultarBancaDigitalCommand(),
                        false));
            }
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return _dejarPendienteCommand ??
                    (_dejarPendienteCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteDejarPendienteCommand();
                        },
                        () => CanExecuteDejarPendienteCommand(),
                        false));
            }
        }

        private IMvxAsyncCommand _firmarPendientesCommand;
        public IMvxAsyncCommand FirmarPendientesCommand
        {
            get
            {
                return _firmarPendientesCommand ??
                    (_firmarPendientesCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteFirmarPendientesCommand();
                        },
                        () => CanExecuteFirmarPendientesCommand(),
                        false));
            }
        }

        public override bool UsarAspaParaCancelar
        {
            get { return false; }
        }
        #endregion

        #region Constructor
        public MultiFirmaDefaultInfoViewModel() : base()
        {
        }
        #endregion

        #region Métodos

        /// <summary>
        /// The base wizard initializes first. IsBusy brackets the loading, and the finally block
        /// clears it even after an error. Any exception goes to HandleTalvotixError with
        /// navigateBack set, so a failed load leaves the screen.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                FirmasPendientesItemViewModel _operacion = InputParameter?.FirmaPendiente;

                // The localized text keyed by "Title" is used when there is no pending item or the
                // item's Titulo is null.
                Title = _operacion?.Titulo ?? GetLocalizedText(nameof(Title));

                // With no pending item, every detail property keeps its default: null strings and
                // DateTime.MinValue.
                if (_operacion != null)
                {
                    LoadDetalleInfo(_operacion);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: true, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Every field comes from the pending item except Titular, which is the logged-in user's
        /// full name from App.Usuario.
        /// </summary>
        private void LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            Subtitulo = _operacion.Subtitulo;
            UsuarioCreador = _operacion.UsuarioCreador;
            FechaOperacion = _operacion.FechaCreacion;
            Concepto = _operacion.Concepto;
            Titular = App.Usuario.NombreCompleto;
        }

        /// <summary>
        /// The configuration manager is resolved from the IoC container on each run. The external
        /// page opens with an empty title before this screen closes. Errors here are handled
        /// without navigateBack, so the screen stays open.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                IConfiguracionManager _configuracionManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                ObtenerRecursoResponse _recursoResponse =  await _configuracionManager.ObtenerRecurso("BancaWeb.Url.Base");

                Navigate(title: string.Empty, TipoAccion.ExternalWeb, targetUrl: _recursoResponse.Recurso);
                await _navigationService.Close(this);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        /// <summary>
        /// Always true, so the command is never disabled.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        /// <summary>
        /// Closing the screen is all that "leave pending" does; nothing is sent about the
        /// operation.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        /// <summary>
        /// The signing screen's arguments take a list of ids, so the single operation id goes into
        /// a one-element list. This screen is not closed here and stays underneath the signing
        /// screen.
        /// </summary>
        private async Task ExecuteFirmarPendientesCommand()
        {
            try
            {
                var param = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion }
                };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(param);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        private bool CanExecuteFirmarPendientesCommand()
        {
            return true;
        }
        #endregion

        #region ICommands OnBackNavigation

        /// <summary>
        /// Back navigation closes only this screen, the same as the "leave pending" command.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        #endregion
    }
}
