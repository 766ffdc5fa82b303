/*
 * Lists the user's managed fund portfolios from the global position and the funds inside the
 * selected one. LoadData asks the global position manager for fund products. It maps each
 * portfolio with subclass "43" through MappingCartera and MappingCarteraCuentasFondos, and
 * preselects the one whose number matches InputParameter.NumeroProducto. SeleccionarCarteraCommand
 * switches the selected portfolio and its Fondos. SeleccionarFondoCommand opens the detail screen
 * with the tapped fund and the current Fondos list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class AcuerdoCarteraGestionFondosViewModelArgs
    {
        /// <summary>
        /// Number of the portfolio to preselect. When it is null or matches nothing, no portfolio
        /// is preselected.
        /// </summary>
        public string NumeroProducto { get; set; }
    }

    public class AcuerdoCarteraGestionFondosViewModel : BaseOperativesViewModel<AcuerdoCarteraGestionFondosViewModelArgs>
    {
        private List<AcuerdoGestionCarteraItemViewModel> carteraFondos;
        private AcuerdoGestionCarteraItemViewModel carteraFondoSeleccionada;
        private List<AcuerdoGestionCarteraFondosItemViewModel> fondos;

        #region Constructor

        public AcuerdoCarteraGestionFondosViewModel()
        {
        }
		
		public override async Task Initialize()
        {
            await base.Initialize();
			
			try
			{
				IsBusy = true; 
				Title = GetLocalizedText(nameof(Title));
                await LoadData();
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
		#endregion

		#region Métodos Privados
		private async Task LoadData()
		{
            List<AcuerdoGestionCarteraItemViewModel> listCarteraFondos = new List<AcuerdoGestionCarteraItemViewModel>();
            var _posicionGlobalManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
            // Requests only the products under the "Inversion_FONDOS" type key.
            ProductosPosicionGlobal productosPosicionGlobal = await _posicionGlobalManager.ObtenerProductosPorTipo(new string[]{ "Inversion_FONDOS" });
			
			// A missing level anywhere in the response leaves the list empty. CarteraFondos is
			// still assigned below, so it is never null once LoadData finishes.
			if (productosPosicionGlobal != null && productosPosicionGlobal.Inversion != null && productosPosicionGlobal.Inversion.Fondos != null && productosPosicionGlobal.Inversion.Fondos.Any())
			{
				foreach (var fondo in productosPosicionGlobal.Inversion.Fondos.ToList().ToList())
				{
					// Funds with any other subclass are skipped and never appear in CarteraFondos.
					if (fondo.SubClaseCuenta == "43")
					{
						AcuerdoGestionCarteraItemViewModel _carteraItem = MappingCartera(fondo);
						listCarteraFondos.Add(_carteraItem);

                        // The null-conditional lets this run without arguments. If several
                        // portfolios share the number, the last one wins; if none matches, the
                        // selection and Fondos keep their earlier values.
                        if(fondo.Numero == InputParameter?.NumeroProducto)
						{
                            CarteraFondoSeleccionada = _carteraItem;
                            // SubProductos comes from MappingCarteraCuentasFondos, which returns
                            // an empty list rather than null.
                            Fondos = _carteraItem.SubProductos?.ToList();
						}
					}
				}
			}

            CarteraFondos = listCarteraFondos;
        }
        #endregion
        
        #region Métodos Privados
        private AcuerdoGestionCarteraItemViewModel MappingCartera(PosicionGlobalCuentaFondosPerfiladaDto item)
        {
            return new AcuerdoGestionCarteraItemViewModel
            {
                ClaseCuenta = item.ClaseCuenta,
                Alias = item.Alias,
                EsConsultable = item.EsConsultable,
                EsOperable = item.EsOperable,
                Limite = new AmountViewModel(Convert.ToDouble(item.Limite), "€"),
                NombreProducto = item.NombreProducto,
                Numero = item.Numero,
                Oculto = item.Oculto,
                Orden = item.Orden,
                Saldo = new AmountViewModel(Convert.ToDouble(item.Saldo), "€"),
                SinInformacionSaldo = item.SinInformacionSaldo,
                SubClaseCuenta = item.SubClaseCuenta,
                SubProductos = MappingCarteraCuentasFondos(item.SubProductos)

            };
        }
        
        /// <summary>
        /// Maps each sub-product to a fund item in input order. A null or empty input gives an
        /// empty list, never null.
        /// </summary>
        private IEnumerable<AcuerdoGestionCarteraFondosItemViewModel> MappingCarteraCuentasFondos(IEnumerable<PosicionGlobalCuentaPerfiladaDto> subProductos)
        {
            List<AcuerdoGestionCarteraFondosItemViewModel> returnlist = new List<AcuerdoGestionCarteraFondosItemViewModel>();
            
            if (subProductos != null && subProductos.Any())
            {
                foreach (var fondo in subProductos)
                {
                    AcuerdoGestionCarteraFondosItemViewModel _cartera = new AcuerdoGestionCarteraFondosItemViewModel
                    {
                        ClaseCuenta = fondo.ClaseCuenta,
                        Alias = fondo.Alias,
                        EsConsultable = fondo.EsConsultable,
                        EsOperable = fondo.EsOperable,
                        Limite = new AmountViewModel(Convert.ToDouble(fondo.Limite), "€"),
                        NombreProducto = fondo.NombreProducto,
                        Numero = fondo.Numero,
                        Oculto = fondo.Oculto,
                        Orden = fondo.Orden,
                        Saldo = new AmountViewModel(Convert.ToDouble(fondo.Saldo), "€"),
                        SinInformacionSaldo = fondo.SinInformacionSaldo,
                        SubClaseCuenta = fondo.SubClaseCuenta,
                    };
                    returnlist.Add(_cartera);
                }
            }

            return returnlist;
        }
        #endregion
		#region Properties
		public List<AcuerdoGestionCarteraItemViewModel> CarteraFondos
		{
			get => carteraFondos;
			set => SetProperty(ref carteraFondos, value);
		}
		public AcuerdoGestionCarteraItemViewModel CarteraFondoSeleccionada
		{
			get => carteraFondoSeleccionada;
            set => SetProperty(ref carteraFondoSeleccionada, value);
        }

        public List<AcuerdoGestionCarteraFondosItemViewModel> Fondos
        {
            get => fondos;
            set => SetProperty(ref fondos, value);
        }
        #endregion
        #region Commands

        private MvxAsyncCommand<AcuerdoGestionCarteraFondosItemViewModel> _seleccionarFondoCommand;
        /// <summary>
        /// Both selection commands are created lazily, cached, and can always execute.
        /// </summary>
        public IMvxAsyncCommand<AcuerdoGestionCarteraFondosItemViewModel> SeleccionarFondoCommand => _seleccionarFondoCommand
            ?? (_seleccionarFondoCommand = new MvxAsyncCommand<AcuerdoGestionCarteraFondosItemViewModel>(
                async (AcuerdoGestionCarteraFondosItemViewModel fondo) => await ExecuteSeleccionarFondoCommand(fondo),
                (AcuerdoGestionCarteraFondosItemViewModel fondo) => CanExecuteSeleccionarFondoCommand(fondo)));

        private async Task ExecuteSeleccionarFondoCommand(AcuerdoGestionCarteraFondosItemViewModel fondo)
		{
			try
			{
                // Fondos is passed by reference, so the detail screen receives the same list
                // instance this screen holds.
                AcuerdoCarteraGestionFondosDetalleViewModelArgs args = new AcuerdoCarteraGestionFondosDetalleViewModelArgs
				{
					FondoSeleccionado = fondo,
					Fondos = this.Fondos
				};
				
				await _navigationService.Navigate<AcuerdoCarteraGestionFondosDetalleViewModel, AcuerdoCarteraGestionFondosDetalleViewModelArgs>(args);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

        private bool CanExecuteSeleccionarFondoCommand(AcuerdoGestionCarteraFondosItemViewModel fondo)
        {
            return true;
        }
		
		private MvxAsyncCommand<AcuerdoGestionCarteraItemViewModel> _seleccionarCarteraCommand;
        public IMvxAsyncCommand<AcuerdoGestionCarteraItemViewModel> SeleccionarCarteraCommand => _seleccionarCarteraCommand
            ?? (_seleccionarCarteraCommand = new MvxAsyncCommand<AcuerdoGestionCarteraItemViewModel>(
                async (AcuerdoGestionCarteraItemViewModel cartera) => await ExecuteSeleccionarCarteraCommand(cartera),
                (AcuerdoGestionCarteraItemViewModel cartera) => CanExecuteSeleccionarCarteraCommand(cartera)));

        private async Task ExecuteSeleccionarCarteraCommand(AcuerdoGestionCarteraItemViewModel cartera)
        {
            try
            {
                // A null cartera throws on the next line and is reported with the flag false; by
                // then the selection has already been set to null.
                CarteraFondoSeleccionada = cartera;
                Fondos = CarteraFondoSeleccionada.SubProductos?.ToList();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarCarteraCommand(AcuerdoGestionCarteraItemViewModel cartera)
        {
            return true;
        }

		
		#endregion
    }

    /// <summary>
    /// Flat display item for one fund inside a portfolio, filled by MappingCarteraCuentasFondos.
    /// </summary>
    public class AcuerdoGestionCarteraFondosItemViewModel : ParcialBaseViewModel
    {
        public string Alias { get; set; }
        public int? Orden { get; set; }
        public bool EsOperable { get; set; }
        public string NombreProducto { get; set; }
        public string Numero { get; set; }
        public AmountViewModel Saldo { get; set; }
        public AmountViewModel Limite { get; set; }
        public string ClaseCuenta { get; set; }
        public string SubClaseCuenta { get; set; }
        public bool SinInformacionSaldo { get; set; }
        public bool Oculto { get; set; }
        public bool EsConsultable { get; set; }
    }
}
