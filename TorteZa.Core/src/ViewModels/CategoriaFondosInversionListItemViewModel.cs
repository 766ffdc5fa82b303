/*
 * Bindable category for an expandable fund list: a name, an Expanded flag the view can toggle, and
 * the funds in the category. Name, Expanded and Fondos notify bindings through SetProperty. The
 * class also declares an event carrying a fund and a method that takes one.
 */
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class CategoriaFondosInversionListItemViewModel:MvxNotifyPropertyChanged
    {
        string _nombre;
        private bool _expanded;

        public string Nombre{get {return _nombre;}set {SetProperty(ref _nombre,value);}}

        public bool Expanded{get { return _expanded; }set { SetProperty(ref _expanded, value); }}

        IEnumerable<FondoInversionListItemViewModel> _fondos;
        public IEnumerable<FondoInversionListItemViewModel> Fondos{get {return _fondos;}set {SetProperty(ref _fondos,value);}}

        public event EventHandler<FondoInversionListItemViewModel>FondoInversionInfoSimplificadaViewModelSelected;

        public void OnFondoInversionSeleccionado(FondoInversionListItemViewModel fondo)
        {
        }
    }
}
