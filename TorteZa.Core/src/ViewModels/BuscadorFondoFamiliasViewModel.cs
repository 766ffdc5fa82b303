/*
 * Bindable state for one fund family in a fund search: the family name, its funds, texts for
 * sorting and "see more", and a net asset value command and a see-more command. Each setter goes
 * through SetProperty, so bound views refresh when a property is replaced. Adding or removing
 * items inside the FondoValores list is not signalled by this class.
 */
using MvvmCross.Commands;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class BuscadorFondoFamiliasViewModel:ParcialBaseViewModel
    {
        private string familia;
        private IList<FondoItemViewModel> fondoValores;
        private string ordenarStr;
        private IMvxAsyncCommand valorLiquidativoCommand;
        private string verMasStr;
        private IMvxCommand verMasCommand;

        public string Familia{get { return familia; }set { SetProperty(ref familia,value); }}
        public IList<FondoItemViewModel> FondoValores{get { return fondoValores; }set { SetProperty(ref fondoValores,value); }}
        public string OrdenarStr{get { return ordenarStr; }set { SetProperty(ref ordenarStr,value); }}
        public IMvxAsyncCommand ValorLiquidativoCommand{get { return valorLiquidativoCommand; }set { SetProperty(ref valorLiquidativoCommand,value); }}
        public string VerMasStr{get { return verMasStr; }set { SetProperty(ref verMasStr,value); }}
        public IMvxCommand VerMasCommand{get { return verMasCommand; }set { SetProperty(ref verMasCommand,value); }}
    }
}
