/*
 * A wizard step that shows the user's saved beneficiaries as a list of selectable accounts and
 * returns the chosen account when it closes. Initialize loads the agenda once through the agenda
 * manager, maps each record to a CuentaItemViewModel sorted by beneficiary name, and preselects
 * the destination passed in, if any. The raw records stay in _agendaListado so that the search
 * text can rebuild the visible list by filtering on IBAN, beneficiary or alias. Siguiente, Cerrar
 * and cancel share one closing path: a chosen account with a number first gets its SEPA flag from
 * the transfers manager, then the view closes with that account, or with the input destination
 * when nothing was chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Duende.IdentityModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The wizard result is a CuentaItemViewModel, which is what every Close call below passes
    /// back.
    /// </summary>
    public class TransferenciasAgendaViewModel : BaseReturnableWizardViewModel<TransferenciasAgendaViewModelArgs, CuentaItemViewModel>
    {

        /// <summary>
        /// Unfiltered records from the last load and the source for every search. It stays null
        /// when the agenda comes back without records.
        /// </summary>
        private System.Collections.Generic.IList<RegistroAgendaBeneficiarioDto> _agendaListado;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _siguienteCommand;
        private IMvxAsyncCommand _cerrarCommand;
        /// <summary>
        /// Shared by the selection command, the close paths and the Siguiente enablement check.
        /// </summary>
        private CuentaItemViewModel _CuentaAgendaSeleccionada;
        private System.Collections.Generic.List<CuentaItemViewModel> _cuentasAgenda;
        private string _TextoBusqueda;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public TransferenciasAgendaViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is cleared in the finally block, so a failed load does not leave the view
                // busy.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await LoadAgenda();
                // Preselects the caller's destination. Only agenda entries with the same Iban get
                // IsSelected, but the selection itself is the passed instance.
                if (InputParameter?.DestinoSeleccionado != null)
                {
                    await ExecuteSeleccionarCuentaCommand(InputParameter?.DestinoSeleccionado);
                }

            }
            catch (Exception ex)
            {
                // Load and preselection errors go to the shared handler with a second argument
                // that the command handlers do not pass.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadAgenda()
        {
            // Skips the fetch when a list is already present.
            if (CuentasAgenda == null || !CuentasAgenda.Any())
            {
                var agenda = await Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>().GetAgendaBeneficiarios();
                // With a null or empty agenda, neither _agendaListado nor CuentasAgenda is set, so
                // both stay null.
                if (agenda != null && agenda.Registros != null && agenda.Registros.Any())
                {
                    _agendaListado = agenda.Registros.ToList();
                    CuentasAgenda = CuentasAgendaMapping(_agendaListado?.ToList());
                }

            }
        }

        /// <summary>
        /// Returns an empty list, not null, for null or empty input. Each call builds new item
        /// objects, so earlier IsSelected flags are not carried over.
        /// </summary>
        private List<CuentaItemViewModel>? CuentasAgendaMapping(List<RegistroAgendaBeneficiarioDto> registroAgendaBeneficiarioDtos)
        {
            List<CuentaItemViewModel> itemViewModels = new List<CuentaItemViewModel>();
            if (registroAgendaBeneficiarioDtos != null && registroAgendaBeneficiarioDtos.Any())
            {
                foreach (var item in registroAgendaBeneficiarioDtos)
                {
                    string aliasStr = string.Empty;

                    // For example, alias "Casa" is inserted into the localized "Alias" format,
                    // while a null or empty alias shows the literal "Sin Alias".
                    aliasStr = !string.IsNullOrEmpty(item.Alias) ? string.Format(GetLocalizedText("Alias"), item.Alias) : "Sin Alias";

                    CuentaItemViewModel viewModel = new CuentaItemViewModel()
                    {
                      
                        Iban = item.Iban != null ? item.Iban?.Replace(" ", "") : item.CuentaDestino,
                        Alias = item.Alias,
                        AliasStr = aliasStr,
                        NumCuenta = item.CuentaDestino?.Replace(" ", ""),
                        Tipo = TipoProducto.CUENTA,
                        BIC = item.Bic,
                        NombreBeneficiario = item.Destinatario,
                        IsDestinoAgenda = true,
                        EsCuentaConfianza = item.TipoBeneficiario == TipoBeneficiario.CuentaConfianza
                    };
                    itemViewModels.Add(viewModel);
                }

                // Uses the default string comparer, so entries with a null NombreBeneficiario come
                // first.
                itemViewModels = itemViewModels.OrderBy(x=>x.NombreBeneficiario).ToList();
            }

            return itemViewModels;
       
        }

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // Created on first access and then reused, so bindings always see the same command
                // instance.
                return _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(
                    async (cuenta) =>
                    {
                        await ExecuteSeleccionarCuentaCommand(cuenta);
                    },
                    (cuenta) =>
                    {
                        return CanExecuteSeleccionarCuentaCommand();

                    }));
            }
        }
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // When the list is null, for example after a search with no hits, neither the
                // flags nor the selection change.
                if (CuentasAgenda != null)
                {
                    foreach (var account in CuentasAgenda)
                    {
                        // Matches by Iban, so every entry that shares the chosen Iban is flagged.
                        if (account.Iban == cuenta.Iban)
                        {
                            account.IsSelected = true;
                        }
                        else
                        {
                            account.IsSelected = false;
                        }
                    }

                    // Going through the property setter also refreshes whether Siguiente can run.
                    CuentaAgendaSeleccionada = cuenta;
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SiguienteCommand => _siguienteCommand ?? (_siguienteCommand = new MvxAsyncCommand(
                     async () =>
                     {
                         await ExecuteSiguienteCommand();
                     },
                     () =>
                     {
                         return CanExecuteSiguienteCommand();

                     }));

        /// <summary>
        /// Looks up the SEPA flag before closing so that the returned account carries it.
        /// </summary>
        private async Task ExecuteSiguienteCommand()
        {
            try
            {
                if (CuentaAgendaSeleccionada != null && !string.IsNullOrEmpty(CuentaAgendaSeleccionada.NumCuenta))
                {
                    CuentaAgendaSeleccionada.EsIbanSepa = await GetCuentaInternacional();
                }
                // The caller's original destination comes back only when nothing was selected.
                // Otherwise the current selection is returned, which can be null.
                if (InputParameter?.DestinoSeleccionado != null && CuentaAgendaSeleccionada == null) await _navigationService.Close(this, InputParameter?.DestinoSeleccionado);
                else await _navigationService.Close(this, CuentaAgendaSeleccionada);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

           
        }
        private bool CanExecuteSiguienteCommand()
        {
            // Re-evaluated whenever CuentaAgendaSeleccionada is set, through
            // RaiseCanExecuteChanged in its setter.
            return CuentaAgendaSeleccionada != null;
           
        }

        /// <summary>
        /// Has no CanExecute check, so it stays enabled even with no selection.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () =>
                  {
                      await ExecuteCerrarCommand();
                  }));

        /// <summary>
        /// Same close logic as Siguiente, which means closing also returns the current selection
        /// instead of discarding it.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                if (CuentaAgendaSeleccionada != null && !string.IsNullOrEmpty(CuentaAgendaSeleccionada.NumCuenta))
                {
                    CuentaAgendaSeleccionada.EsIbanSepa = await GetCuentaInternacional();
                }
                if (InputParameter?.DestinoSeleccionado != null && CuentaAgendaSeleccionada == null) await _navigationService.Close(this, InputParameter?.DestinoSeleccionado);
                else await _navigationService.Close(this, CuentaAgendaSeleccionada);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }


        }

        /// <summary>
        /// Sends the account number in upper case and returns only the EsPaisSEPA field of the
        /// validation result.
        /// </summary>
        private async Task<bool> GetCuentaInternacional()
        {
            var transferenciaManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();

            //Validar cuenta/IBAN para saber si es cuenta internacional
            var validarCuenta = await transferenciaManager.ValidarCuenta(CuentaAgendaSeleccionada?.NumCuenta?.ToUpper());
            return validarCuenta.EsPaisSEPA;
        }

        public CuentaItemViewModel? CuentaAgendaSeleccionada
        {
            get => _CuentaAgendaSeleccionada;
            set
            {
                SetProperty(ref _CuentaAgendaSeleccionada, value);

                // Without this call, a bound Siguiente button would keep its old enabled state
                // after the selection changes.
                SiguienteCommand.RaiseCanExecuteChanged();

            }
        }
        public List<CuentaItemViewModel>? CuentasAgenda
        {
            get => _cuentasAgenda;
            set
            {
                SetProperty(ref _cuentasAgenda, value);

            }
        }
        public string TextoBusqueda
        {
            get => _TextoBusqueda;
            set
            {
                SetProperty(ref _TextoBusqueda, value);
                // A cleared search remaps all stored records, which resets every IsSelected flag
                // while the selected account stays as it was.
                if(string.IsNullOrEmpty(value))
                {
                    CuentasAgenda = CuentasAgendaMapping(_agendaListado?.ToList());
                }
                else
                {
                    // Case-insensitive substring match on the raw Iban, Destinatario or Alias. For
                    // example, "ana" matches a beneficiary named "Ana López".
                    List<RegistroAgendaBeneficiarioDto> cuentaAgendas = _agendaListado?.Where(c => (!string.IsNullOrEmpty(c.Iban) && c.Iban.ToLower().Contains(TextoBusqueda.ToLower())) ||
                                                                                                  (!string.IsNullOrEmpty(c.Destinatario) && c.Destinatario.ToLower().Contains(TextoBusqueda.ToLower())) ||
                                                                                                  (!string.IsNullOrEmpty(c.Alias) && (c.Alias.ToLower().Contains(TextoBusqueda.ToLower())))
                                                                  ).ToList();
                    if (cuentaAgendas != null && cuentaAgendas.Any())
                    {
                        CuentasAgenda = CuentasAgendaMapping(cuentaAgendas);

                    }
                    else CuentasAgenda = null;
                }
            }
        }

        /// <summary>
        /// Cancelling runs the same SEPA lookup and close as the commands and returns the result of
        /// Close.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            if (CuentaAgendaSeleccionada != null && !string.IsNullOrEmpty(CuentaAgendaSeleccionada.NumCuenta))
            {
                CuentaAgendaSeleccionada.EsIbanSepa = await GetCuentaInternacional();
            }
            if (InputParameter?.DestinoSeleccionado != null && CuentaAgendaSeleccionada == null) return await _navigationService.Close(this, InputParameter?.DestinoSeleccionado);
            else return await _navigationService.Close(this, CuentaAgendaSeleccionada);
        }
    }
}
