/*
 * A bindable row model for one saved account entry. It holds the name, the alias, the account
 * number, the underlying CuentaAgenda model, two trust flags and the menu visibility, and each of
 * these raises a change notification through SetProperty. The commands and the label texts are not
 * built here: other code creates the object, then fills them in through the setters. The commands
 * are typed to take this row as their parameter, so one shared command can act on whichever row
 * invokes it.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasProductViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// These start as empty strings rather than null, so bound text shows blank until a value
        /// is assigned.
        /// </summary>
        private string? _nombre = string.Empty;
        private string? _alias = string.Empty;
        private string? _numeroCuenta = string.Empty;
        private CuentaAgenda? _cuentaAgenda;
        private bool _esCuentaConfianza;
        private bool _marcarEntradaConfianzaVisible;
        private bool _menuVisible; //Controla la visibilidad del menu de opciones

        /// <summary>
        /// These fields are filled only through the public setters below, so each getter returns
        /// null until the owner assigns a command.
        /// </summary>
        private IMvxAsyncCommand<AgendaCuentasProductViewModel>? _EditarCommand;
        private IMvxAsyncCommand<AgendaCuentasProductViewModel>? _EliminarCommand;
        private IMvxAsyncCommand<AgendaCuentasProductViewModel>? _VerDetalleCommand;
        private IMvxAsyncCommand<AgendaCuentasProductViewModel>? _MarcarEntradaConfianzaCommand;
        private IMvxAsyncCommand<AgendaCuentasProductViewModel>? _DesMarcarEntradaConfianzaCommand;
        private IMvxAsyncCommand<AgendaCuentasProductViewModel>? _mostrarMenuCommand;

        public CuentaAgenda? CuentaAgenda
        {
            get { return _cuentaAgenda; }
            set { SetProperty(ref _cuentaAgenda, value, nameof(CuentaAgenda)); }
        }

        public string? Nombre
        {
            get { return _nombre; }
            set { SetProperty(ref _nombre, value, nameof(Nombre)); }
        }

        public string? Alias
        {
            get { return _alias; }
            set 
            { 
                SetProperty(ref _alias, value, nameof(Alias));
                // AliasStr has no backing field, so it has to be notified by hand whenever Alias
                // changes; otherwise the bound label keeps the old text. The name is a string
                // literal, so renaming the property would silently break this notification.
                RaisePropertyChanged("AliasStr");
            }
        }

        public string AliasStr
        {
            get
            {
                // If Alias is null or "", the result is the fixed text "Sin alias". If Alias is
                // "Casa", the localized "Alias" text is used as a format pattern with "Casa" as
                // its argument.
                return string.IsNullOrEmpty(Alias) ? "Sin alias" : string.Format(GetLocalizedText("Alias"), Alias);
            }
        }

        public string? NumeroCuenta
        {
            get { return _numeroCuenta; }
            set { SetProperty(ref _numeroCuenta, value, nameof(NumeroCuenta)); }
        }

        public bool EsCuentaConfianza
        {
            get { return _esCuentaConfianza; }
            set { SetProperty(ref _esCuentaConfianza, value, nameof(EsCuentaConfianza)); }
        }

        public bool MarcarEntradaConfianzaVisible
        {
            get { return _marcarEntradaConfianzaVisible; }
            set { SetProperty(ref _marcarEntradaConfianzaVisible, value, nameof(MarcarEntradaConfianzaVisible)); }
        }

        public bool MenuVisible
        {
            get { return _menuVisible; }
            set { SetProperty(ref _menuVisible, value, nameof(MenuVisible)); }
        }

        public IMvxAsyncCommand<AgendaCuentasProductViewModel> EditarCommand
        {
            get { return _EditarCommand; }
            set { SetProperty(ref _EditarCommand, value, nameof(EditarCommand)); }
        }
        public IMvxAsyncCommand<AgendaCuentasProductViewModel> EliminarCommand
        {
            get { return _EliminarCommand; }
            set { SetProperty(ref _EliminarCommand, value, nameof(EliminarCommand)); }
        }

        public IMvxAsyncCommand<AgendaCuentasProductViewModel> VerDetalleCommand
        {
            get { return _VerDetalleCommand; }
            set { SetProperty(ref _VerDetalleCommand, value, nameof(VerDetalleCommand)); }
        }

        public IMvxAsyncCommand<AgendaCuentasProductViewModel> MarcarEntradaConfianzaCommand
        {
            get { return _MarcarEntradaConfianzaCommand; }
            set { SetProperty(ref _MarcarEntradaConfianzaCommand, value, nameof(MarcarEntradaConfianzaCommand)); }
        }

        public IMvxAsyncCommand<AgendaCuentasProductViewModel> DesMarcarEntradaConfianzaCommand
        {
            get { return _DesMarcarEntradaConfianzaCommand; }
            set { SetProperty(ref _DesMarcarEntradaConfianzaCommand, value, nameof(DesMarcarEntradaConfianzaCommand)); }
        }

        public IMvxAsyncCommand<AgendaCuentasProductViewModel> MostrarMenuCommand
        {
            get { return _mostrarMenuCommand; }
            set { SetProperty(ref _mostrarMenuCommand, value, nameof(MostrarMenuCommand)); }
        }

        /// <summary>
        /// These label texts are plain auto-properties that raise no change notification, so they
        /// must be set before the view binds to them.
        /// </summary>
        public string? VerDetalle { get; set; }
        public string? Eliminar { get; set; }
        public string? Editar { get; set; }
        public string? MarcarEntradaConfianza { get; set; }
        public string? DesmarcarEntradaConfianza { get; set; }

        public string? MarcarEntradaConfianzaHtml { get; set; }
        public string? DesmarcarEntradaConfianzaHtml { get; set; }

        /// <summary>
        /// There are no constructor arguments; all state arrives through property setters after
        /// construction.
        /// </summary>
        public AgendaCuentasProductViewModel() { }
    }
}
