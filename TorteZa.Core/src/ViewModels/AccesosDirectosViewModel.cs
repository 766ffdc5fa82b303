/*
 * Loads grouped shortcut links from the configuration manager into GroupedItems and turns a tapped
 * link into navigation. Initialize fills the groups once inside the IsBusy window. The cached
 * command keeps only Enlace items, and EnlaceSeccionSelectedExecute passes the link's title and
 * action fields to the base Navigate and reports any failure.
 */
using System;
using System.Collections.Generic;
using TorteZa.Core.ViewModels;
using MvvmCross.ViewModels;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using System.Web;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AccesosDirectosViewModel : BaseViewModel
    {
        private List<EnlaceGroup> _GroupedItems;
        public List<EnlaceGroup> GroupedItems
        {
            get => _GroupedItems;
            set => SetProperty(ref _GroupedItems, value);
        }
        private IMvxCommand _EnlaceSeccionSelectedCommand;

        public AccesosDirectosViewModel()
        {
            Title = GetLocalizedText(nameof(Title));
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
                // The manager is resolved from the IoC container each time Initialize runs rather
                // than injected through the constructor.
                var _configuracionManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                var enlacesList = await _configuracionManager.GetEnlacesInteres();
                List<EnlaceGroup> listNuevo = new List<EnlaceGroup>();
                // When the manager returns null, GroupedItems keeps its previous value (null on
                // first load). An empty result still produces an empty list. Groups keep the order
                // the categories arrive in.
                if (enlacesList != null)
                {
                    foreach (var enlaceCategoria in enlacesList)
                    {
                        listNuevo.Add(new EnlaceGroup(enlaceCategoria.Orden, enlaceCategoria.Titulo, enlaceCategoria.Enlaces));
                    }
                    this.GroupedItems = listNuevo;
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

        /// <summary>
        /// Created on first access and cached in the field, so bindings always get the same command
        /// instance.
        /// </summary>
        public IMvxCommand EnlaceSeccionSelectedCommand => _EnlaceSeccionSelectedCommand
            ?? (_EnlaceSeccionSelectedCommand = new MvxCommand<object>(clickedItem =>
            {
                // Parameters that are not an Enlace, including null, are ignored without any
                // message.
                if (clickedItem is Enlace)
                {
                    var enlace = (Enlace)clickedItem;
                    EnlaceSeccionSelectedExecute(enlace);
                }
            }));

        /// <summary>
        /// async void, so callers cannot await it. Exceptions thrown by Navigate are caught here
        /// and reported through HandleTalvotixError with the flag false instead of escaping.
        /// </summary>
        private async void EnlaceSeccionSelectedExecute(Enlace enlace)
        {
            try
            {
                Navigate(enlace.Titulo, enlace.Accion.Tipo, enlace.Accion.Valor, enlace.Accion.Texto, false);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
    }
}
