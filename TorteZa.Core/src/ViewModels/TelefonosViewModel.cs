/*
 * Shows contact phone sections. Initialize loads them from
 * IConfiguracionManager.GetTelefonosSeccion, upper-cases the first letter of each element title,
 * wraps each section in an EnlaceGroup with its order and title, and publishes the list through
 * Telefonos. Selecting an Enlace navigates according to its action type, then RegistrarSeleccion
 * sends a click interaction whose detail comes from the group in Telefonos that holds the selected
 * title.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System.Text;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TelefonosViewModel : BaseViewModel<BaseViewModelArgs>
    {
        private List<EnlaceGroup> _Telefonos;
        public List<EnlaceGroup> Telefonos
        {
            get
            {
                return _Telefonos;
            }
            set
            {
                SetProperty(ref _Telefonos, value);
            }
        }
        public TelefonosViewModel()
        {
            // Unlike the other screens, the title is set in the constructor, before Prepare or
            // Initialize run.
            Title = GetLocalizedText("Title");
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                var teleonosGroups = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetTelefonosSeccion();
                var telefonos = new List<EnlaceGroup>();
                // A null result from GetTelefonosSeccion throws here and goes to
                // HandleTalvotixError, which leaves Telefonos unchanged.
                foreach (var telefonoSeccion in teleonosGroups)
                {
                    // Titles are rewritten on the returned element objects themselves, not on
                    // copies made here.
                    telefonoSeccion.Elementos.ForEach(tel =>
                    {
                        tel.Titulo = tel.Titulo.UpperFirst();
                    });


                    var enlaceGroup = new EnlaceGroup(telefonoSeccion.Orden, telefonoSeccion.Titulo, telefonoSeccion.Elementos);
                    telefonos.Add(enlaceGroup);
                }
                // The property is assigned once after the loop, so the view receives one complete
                // list.
                Telefonos = telefonos;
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
        /// MvxCommand runs an async void handler, so its own try/catch is the only place where
        /// failures are handled.
        /// </summary>
        public IMvxCommand TelefonoSelectedCommand => _TelefonoSelectedCommand ?? (_TelefonoSelectedCommand = new MvxCommand<Enlace>(TelefonoSelectedExecute));
        private IMvxCommand _TelefonoSelectedCommand;

        private async void TelefonoSelectedExecute(Enlace enlace)
        {
            try
            {
                // For the WebEmailClient action, the link's Descripcion is the navigation target;
                // every other action type uses Accion.Valor.
                if (enlace.Accion.Tipo == TipoAccion.WebEmailClient)
                {
                    Navigate(enlace.Titulo, enlace.Accion.Tipo, enlace.Descripcion, enlace.Accion.Texto);
                }
                else
                {
                    Navigate(enlace.Titulo, enlace.Accion.Tipo, enlace.Accion.Valor, enlace.Accion.Texto);
                }
                // Runs after Navigate, so a navigation failure skips the tracking.
                RegistrarSeleccion(enlace);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new Services.AdobeAnalyticsService.DataLayerBuilder().WithSubsections("otras pantallas", "contacto").Build();
        }

        private void RegistrarSeleccion(Enlace enlace)
        {
            try
            {
                // Finds the first group that has an element with an equal Titulo, so a title
                // repeated across groups maps to the earliest group. When nothing matches, the
                // result is an empty string.
                var titulo = Telefonos.FirstOrDefault(g => g.Any(t => t.Titulo == enlace.Titulo))?.Key?.ToLower() ?? string.Empty;
                var regex = new Regex("[^a-zA-Z0-9 ]");
                // FormD splits accented letters into a base letter plus a combining mark, and the
                // regex then removes the mark and any other non-alphanumeric character. For
                // example, "teléfono móvil" becomes "telefono movil".
                var detail = regex.Replace(titulo.Normalize(NormalizationForm.FormD), "");

                var tituloElegido = enlace?.Titulo?.ToLower() ?? string.Empty;
                var action = regex.Replace(tituloElegido.Normalize(NormalizationForm.FormD), "");
                // The transaction ID is the first 10 characters of a new GUID in the default
                // format, for example "3f2a9c1b-7". It is eight hex digits, a hyphen and one more
                // digit, new on each selection.
                var dataLayer = new Services.AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("otras pantallas", "contacto", detail, action)
                    .WithTransactionID(Guid.NewGuid().ToString().Substring(0, 10))
                    .WithEventAction("contacto")
                    .WithEventCategory(detail)
                    .WithEventDetail(action)
                    .Build();

                // The empty catch below swallows any failure in building or sending this
                // interaction, so it never reaches HandleTalvotixError.
                TrackInteraction("clickElement", dataLayer);
            }
            catch
            {

            }
        }
    }
}
