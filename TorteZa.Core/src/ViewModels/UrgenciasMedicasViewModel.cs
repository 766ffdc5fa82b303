/*
 * Shows medical emergency phone numbers to users who hold a health insurance policy. Initialize
 * loads the user's risk insurances. If any of them is of type Salud, it loads a welcome image and
 * maps the phone list into item view models. Otherwise it alerts and closes the view.
 * LlamarCommand strips whitespace from a tapped number and opens the phone dialer with it.
 */
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel.Communication;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;

namespace TorteZa.Core.ViewModels
{
    public class UrgenciasMedicasViewModel : BaseWizardViewModel
    {
        private readonly ISegurosSaludManager _seguroSaludManager;
        private readonly ISegurosManager _segurosManager;
        private byte[] _rutaImagen;
        private IList<UrgenciasMedicasTelefonoListItemViewModel> _telefonos;
        private IMvxCommand<UrgenciasMedicasTelefonoListItemViewModel> _llamarCommand;

        public UrgenciasMedicasViewModel(
            ISegurosSaludManager seguroSaludManager,
            ISegurosManager segurosManager)
        {
            _seguroSaludManager = seguroSaludManager;
            _segurosManager = segurosManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // Declared outside the try so the finally block can read it, even after an exception.
            var haySeguroSalud = false;
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var segurosRiesgo = await _segurosManager.GetSegurosRiesgoCyvelin();
                // Any single health policy is enough to show the numbers.
                haySeguroSalud = segurosRiesgo.Any(s => s.TipoSeguro == TipoSeguro.Salud);

                if (haySeguroSalud)
                {
                    RutaImagen = await ObtenerImagen("urgenciasmedicaswelcome");
                    var telefonosList = await _seguroSaludManager.ObtenerTelefonos();
                    // Only Nombre and Telefono are copied into each item.
                    Telefonos = telefonosList.Select(d => new UrgenciasMedicasTelefonoListItemViewModel
                    {
                        Nombre = d.Nombre,
                        Telefono = d.Telefono,
                    }).ToList();
                }

                // Also reached after the numbers load. It only acts when no health policy was
                // found.
                if (!haySeguroSalud)
                {
                    await _navigationService.ShowAlertDialogAsync(
                        GetLocalizedText("NoHaySegurosActivos"),
                        null,
                        GetLocalizedSharedText("OK"));
                    await _navigationService.Close(this);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // IsBusy stays true when there is no health policy. That includes an exception
                // thrown before the check, since the flag is still false then. With a policy,
                // IsBusy ends false even if loading the image or phones throws.
                IsBusy = !haySeguroSalud;
            }
        }

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        public IList<UrgenciasMedicasTelefonoListItemViewModel> Telefonos
        {
            get => _telefonos;
            set => SetProperty(ref _telefonos, value);
        }

        public IMvxCommand<UrgenciasMedicasTelefonoListItemViewModel> LlamarCommand
        {
            get => _llamarCommand ?? (_llamarCommand = new MvxCommand<UrgenciasMedicasTelefonoListItemViewModel>(
                item => ExecuteLlamarCommand(item),
                item => CanExecuteLlamarCommand(item)));
        }

        /// <summary>
        /// Any failure, including a null Telefono passed to Regex.Replace or a dialer error, is
        /// caught and ignored.
        /// </summary>
        private void ExecuteLlamarCommand(UrgenciasMedicasTelefonoListItemViewModel item)
        {
            try
            {
                // Removes all whitespace. Example: "900 123 456" becomes "900123456".
                var numeroLimpio = Regex.Replace(item.Telefono, @"\s+", "");
                PhoneDialer.Open(numeroLimpio);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disabled for a null item or an empty number.
        /// </summary>
        private bool CanExecuteLlamarCommand(UrgenciasMedicasTelefonoListItemViewModel item)
        {
            return !string.IsNullOrEmpty(item?.Telefono);
        }
    }
}
