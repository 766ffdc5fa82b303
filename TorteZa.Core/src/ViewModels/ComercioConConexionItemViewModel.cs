/*
 * Holds the bindable state of one merchant row in a list: identifier, name, start and
 * last-connection dates, initial, shared data, selection and display flags. Every setter goes
 * through SetProperty, so bound views are notified only when a value actually changes. Setting
 * Estado also recomputes CheckVisible, and the two commands are assigned from outside, so the
 * owning screen decides what selecting a row or opening its detail does, receiving the row itself
 * as the parameter.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class ComercioConConexionItemViewModel : ParcialBaseViewModel
    {

        private string _IdConsentimiento;
        private string _Nombre;
        /// <summary>
        /// FechaInicio and FechaInicioStr are independent fields; nothing here derives the string
        /// from the date, so callers must set both.
        /// </summary>
        private DateTime? _FechaInicio = null;
        private string _FechaInicioStr;
        private string _Inicial;
        private bool _Seleccionado;
        private EstadoConsentimientoBizumID _Estado;
        private bool _CheckVisible;
        private bool _TextoRojo = false;
        private DateTime? _FechaUltimaConexion;
        private IMvxAsyncCommand<ComercioConConexionItemViewModel> _seleccionarComercioCommand;
        private IMvxAsyncCommand<ComercioConConexionItemViewModel> _navegarDetalleComercioCommand;
        private List<string> _DatosCompartidos;
        public string IdConsentimiento
        {
            get { return _IdConsentimiento; }
            set { SetProperty(ref _IdConsentimiento, value); }
        }

        public string Nombre
        {
            get { return _Nombre; }
            set { SetProperty(ref _Nombre, value); }
        }
        public DateTime? FechaInicio
        {
            get { return _FechaInicio; }
            set { SetProperty(ref _FechaInicio, value); }
        }
        public string FechaInicioStr
        {
            get { return _FechaInicioStr; }
            set { SetProperty(ref _FechaInicioStr, value); }
        }

        public string Inicial
        {
            get { return _Inicial; }
            set { SetProperty(ref _Inicial, value); }
        }
        public bool Seleccionado
        {
            get { return _Seleccionado; }
            set { SetProperty(ref _Seleccionado, value); }
        }
        public EstadoConsentimientoBizumID Estado
        {
            get { return _Estado; }
            set
            {
                SetProperty(ref _Estado, value);
                // Runs after every assignment, even an unchanged one: Activo gives true, any other
                // state false.
                CheckVisible = value == EstadoConsentimientoBizumID.Activo;
            }
        }
        public bool CheckVisible
        {
            get { return _CheckVisible; }
            set { SetProperty(ref _CheckVisible, value); }
        }
        public bool TextoRojo
        {
            get { return _TextoRojo; }
            set { SetProperty(ref _TextoRojo, value); }
        }
        public DateTime? FechaUltimaConexion
        {
            get { return _FechaUltimaConexion; }
            set { SetProperty(ref _FechaUltimaConexion, value); }
        }

        /// <summary>
        /// Null until the owner assigns it; a row whose commands are never set has nothing to
        /// execute.
        /// </summary>
        public IMvxAsyncCommand<ComercioConConexionItemViewModel> SeleccionarComercioCommand
        {
            get { return _seleccionarComercioCommand; }
            set { SetProperty(ref _seleccionarComercioCommand, value); }
        }
        public IMvxAsyncCommand<ComercioConConexionItemViewModel> NavegarDetalleComercioCommand
        {
            get { return _navegarDetalleComercioCommand; }
            set { SetProperty(ref _navegarDetalleComercioCommand, value); }
        }

        /// <summary>
        /// SetProperty compares list references, so adding to or removing from the same list raises
        /// no change notification; assign a new list instead.
        /// </summary>
        public List<string> DatosCompartidos
        {
            get { return _DatosCompartidos; }
            set { SetProperty(ref _DatosCompartidos, value); }
        }
    }
}
