using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels.MisFinanzas
{
    /// <summary>
    /// What the two report settings screens (onboarding and settings) share: loading the period
    /// and the accounts and cards the finance reports take, picking products, checking the
    /// choice and saving it.
    /// </summary>
    public class MisFinanzasConfiguracionInformesShared
    {
        private readonly IMisFinanzasConfiguracionInformes _vista;
        private readonly IPFMFinanzasManager _finanzasManager;

        public MisFinanzasConfiguracionInformesShared(IMisFinanzasConfiguracionInformes vista, IUserManager userManager, IPFMFinanzasManager finanzasManager, IEventoManager eventoManager)
        {
            _vista = vista;
            _finanzasManager = finanzasManager;
        }

        /// <summary>The period the user has saved, or the default one.</summary>
        public void LoadConfiguracionTiempo()
        {
            var periodicidad = _finanzasManager.GetPeriodicidad();
            _vista.PeriodicidadSeleccionada = periodicidad.TipoPeriodicidad;
            _vista.RangoFechaInicio = periodicidad.FechaInicio;
            _vista.RangoFechaFin = periodicidad.FechaFin;
            _vista.PeriodicidadRangoFechasSeleccionada = periodicidad.TipoPeriodicidad == TipoPeriodicidad.RangoFechas;
        }

        /// <summary>The user's accounts known to the finance reports, picked when they are enabled there.</summary>
        public async Task LoadConfiguracionCuentas()
        {
            var cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            var productos = await _finanzasManager.GetPFMProductos();
            _vista.Cuentas = MisFinanzasHelper.CreatePfmProductosCuentasViewModel(productos.Cuentas, cuentas).ToList();
        }

        /// <summary>The user's cards known to the finance reports, picked when they are enabled there.</summary>
        public async Task LoadConfiguracionTarjetas()
        {
            var tarjetas = await Mvx.IoCProvider.Resolve<ITarjetaManager>().GetMisTarjetas(false);
            var productos = await _finanzasManager.GetPFMProductos();
            _vista.Tarjetas = MisFinanzasHelper.CreatePfmProductosTarjetasViewModel(productos.Tarjetas, tarjetas).ToList();
        }

        /// <summary>Picks or drops a product and refreshes the confirm button.</summary>
        public void ExecuteCambiarSeleccionProducto(PfmProductoViewModel producto)
        {
            producto.Seleccionado = !producto.Seleccionado;
            _vista.ConfirmarCanExecuteChanged();
        }

        public bool CanExecuteCambiarSeleccionProducto(PfmProductoViewModel producto)
        {
            return producto != null;
        }

        /// <summary>
        /// Valid with at least one account or card picked and a period: monthly, yearly, or a range
        /// whose start is not after its end.
        /// </summary>
        public bool EsConfiguracionValida()
        {
            var periodoValido = _vista.PeriodicidadSeleccionada != TipoPeriodicidad.RangoFechas
                || (_vista.PeriodicidadRangoFechasSeleccionada && _vista.RangoFechaInicio <= _vista.RangoFechaFin);
            var hayProducto = (_vista.Cuentas?.Any(c => c.Seleccionado) ?? false)
                || (_vista.Tarjetas?.Any(t => t.Seleccionado) ?? false);
            return periodoValido && hayProducto;
        }

        /// <summary>
        /// The chosen period and the products whose pick changed, marked as updated and enabled
        /// or disabled as picked.
        /// </summary>
        public MisFinanzasCondicionesUsoViewModelArgs CreateMisFinanzasCondicionesUsoViewModelArgs()
        {
            return new MisFinanzasCondicionesUsoViewModelArgs
            {
                CuentasModificadas = Modificados(_vista.Cuentas),
                TarjetasModificadas = Modificados(_vista.Tarjetas),
                PeriodicidadFinanzas = new PeriodicidadFinanzas(_vista.PeriodicidadSeleccionada, _vista.RangoFechaInicio, _vista.RangoFechaFin)
            };
        }

        /// <summary>Saves the period in the user's profile and the changed products in the finance service.</summary>
        public async Task GuardarConfiguracion(MisFinanzasCondicionesUsoViewModelArgs config)
        {
            await Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>().GuardarOnboardingFinanzas(config.PeriodicidadFinanzas);
            await _finanzasManager.SetPFMProductos(config.CuentasModificadas, config.TarjetasModificadas);
        }

        private static List<PFMProducto> Modificados(IEnumerable<PfmProductoViewModel> productos)
        {
            var modificados = new List<PFMProducto>();
            foreach (var producto in productos ?? Enumerable.Empty<PfmProductoViewModel>())
            {
                if (producto.PfmProducto.Deshabilitado == producto.Seleccionado)
                {
                    producto.PfmProducto.Deshabilitado = !producto.Seleccionado;
                    producto.PfmProducto.Actualizado = true;
                    modificados.Add(producto.PfmProducto);
                }
            }
            return modificados;
        }
    }
}
