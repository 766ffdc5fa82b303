/*
 * Fetches a loan document for the simulation named in the input arguments. On initialization it
 * sets the title and checks storage permission. It then asks the prestamos manager for either the
 * pre-contract or the contract and stores the returned value in FileName. IsBusy is true for the
 * whole sequence and is cleared in finally, so it is reset on success, on error and on the early
 * Android return.
 */
using TorteZa.Core.JaltatixManagers.Prestamos;
using MvvmCross;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class PreContratoAttachmentViewModel : BaseViewModel<PreContratoAttachmentViewModelArgs>
    {
        private readonly IPrestamosIberManager _prestamosManager;

        public PreContratoAttachmentViewModel(IPrestamosIberManager prestamosManager)
        {
            _prestamosManager = prestamosManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                this.Title = GetLocalizedText("Title");

                // On Android a false CheckPermissions result ends initialization quietly: no
                // exception reaches the handler and FileName stays unset.
                if (App.IsAndroid())
                {
                    if (!Mvx.IoCProvider.Resolve<TorteZa.Core.Services.IPermissionsService>().CheckPermissions())
                    {
                        return;
                    }
                }
                else
                {
                    // Elsewhere the StorageWrite status is checked, requested only if not already
                    // granted, then checked again; a refusal becomes an exception that the catch
                    // below passes to HandleTalvotixError.
                    PermissionStatus status = await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();
                    if (status != PermissionStatus.Granted)
                    {
                        status = await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();
                    }

                    if (status != PermissionStatus.Granted)
                    {
                        throw new System.Exception("Permiso de escritura requerido");
                    }
                }

                // IsResumen selects the download: false calls DescargarPrecontrato and keeps the
                // "Title" text, true switches to "TitleResumen" and calls DescargarContrato; both
                // use the same IdSimulacion.
                if (!this.InputParameter.IsResumen)
                {
                    this.FileName = await this._prestamosManager.DescargarPrecontrato(this.InputParameter.IdSimulacion);
                }
                else
                {
                    this.Title = GetLocalizedText("TitleResumen");

                    this.FileName = await this._prestamosManager.DescargarContrato(this.InputParameter.IdSimulacion);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private string _FileName;
        public string FileName
        {
            get => this._FileName;
            set => this.SetProperty(ref _FileName, value);
        }
    }
}
