/*
 * Turns ViewPager2 page selections into view model actions in one of two modes fixed by the
 * constructor: carteras with an AcuerdoCarteraGestionFondosViewModel, or fondos with an
 * AcuerdoCarteraGestionFondosDetalleViewModel. The parameterless constructor sets neither, so
 * selections then only reach the base callback.
 */
using TorteZa.Core.ViewModels;
using System.Collections.Generic;
using AndroidX.ViewPager2.Widget;
using MvvmCross;

namespace TorteZa.Droid.Views.Main.HomeResume.Adapters
{
    public class ViewPager2OnPageChangeCallback : ViewPager2.OnPageChangeCallback
    {
        private List<AcuerdoGestionCarteraItemViewModel> carteras = null;
        private AcuerdoCarteraGestionFondosViewModel viewModel;

        private List<AcuerdoGestionCarteraFondosItemViewModel> fondos = null;
        private AcuerdoCarteraGestionFondosDetalleViewModel viewModel1;

        public ViewPager2OnPageChangeCallback()
        { }

        public ViewPager2OnPageChangeCallback(List<AcuerdoGestionCarteraItemViewModel> carteras, AcuerdoCarteraGestionFondosViewModel viewModel)
        {
            this.carteras = carteras;
            this.viewModel = viewModel;
        }

        public ViewPager2OnPageChangeCallback(List<AcuerdoGestionCarteraFondosItemViewModel> fondos, AcuerdoCarteraGestionFondosDetalleViewModel viewModel1)
        {
            this.fondos = fondos;
            this.viewModel1 = viewModel1;
        }


        public override void OnPageSelected(int position)
        {
            base.OnPageSelected(position);

            if (carteras != null && viewModel != null && viewModel is not null)
            {
                // position indexes the list directly, so the list must hold an entry for every
                // page; selecting page 2 executes SeleccionarCarteraCommand with carteras[2],
                // skipped when that entry is null.
                var cartera = carteras[position];
                if (cartera != null)
                    viewModel.SeleccionarCarteraCommand.Execute(cartera);
            }

            if (fondos != null && viewModel1 != null && viewModel1 is not null)
            {
                var fondo = fondos[position];
            }

        }
    }
}
