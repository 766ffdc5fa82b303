/*
 * Loads the product sections from IContratacionProductosManager during initialization and binds
 * them as Secciones; a null result becomes an empty list. Picking a product maps its configured
 * action type to the app's TipoAccion and passes the name, action and URL to Navigate, which opens
 * it. The title comes from the input when one is given, and from localized text otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TipoAccionContratacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The products the customer can take out, in sections; picking one opens it as its action
    /// says: a page of the app, a web page or another app.
    /// </summary>
    public class ContratarProductosViewModel : BaseViewModel<ContratarProductosViewModelArgs>
    {
        private List<ContratarProductoSeccionViewModel> _secciones;
        public List<ContratarProductoSeccionViewModel> Secciones { get => _secciones; set => SetProperty(ref _secciones, value); }

        private ContratarProductoSeccionViewModel _seccionSeleccionada;
        public ContratarProductoSeccionViewModel SeccionSeleccionada { get => _seccionSeleccionada; set => SetProperty(ref _seccionSeleccionada, value); }

        private IMvxCommand _seleccionarProductoCommand;
        /// <summary>
        /// Exposed as IMvxCommand but built as a generic command, so the bound parameter reaches
        /// SeleccionarProducto as a ContratarProductoItemViewModel.
        /// </summary>
        public IMvxCommand SeleccionarProductoCommand =>
            _seleccionarProductoCommand ??= new MvxCommand<ContratarProductoItemViewModel>(SeleccionarProducto);

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = InputParameter?.Title ?? GetLocalizedText("Title");
            try
            {
                IsBusy = true;
                var secciones = await Mvx.IoCProvider.Resolve<IContratacionProductosManager>().ObtenerSeccionesContratacionProductos();
                Secciones = secciones?.ToList() ?? new List<ContratarProductoSeccionViewModel>();
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void SeleccionarProducto(ContratarProductoItemViewModel producto)
        {
            // A null parameter does nothing.
            if (producto == null)
                return;
            // Nombre fills both the first and the last argument of Navigate.
            Navigate(producto.Nombre, TipoAccionApp(producto.TipoAccion), producto.Url, producto.Nombre);
        }

        private static TipoAccion TipoAccionApp(TipoAccionContratacion tipo)
        {
            switch (tipo)
            {
                case TipoAccionContratacion.WEBEXTERNA: return TipoAccion.ExternalWeb;
                case TipoAccionContratacion.APLICACION: return TipoAccion.InternalPage;
                case TipoAccionContratacion.APLICACIONEXTERNA: return TipoAccion.ExternalAppCall;
                case TipoAccionContratacion.LLAMADA: return TipoAccion.Phone;
                // Any value outside the four cases above falls back to an internal web page.
                default: return TipoAccion.InternalWeb;
            }
        }
    }
}
