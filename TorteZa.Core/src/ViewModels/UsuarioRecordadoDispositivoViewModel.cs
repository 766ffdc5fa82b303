/*
 * Holds what a view shows for a user remembered on the device (title name, identifier, avatar
 * bytes and a "not this user" text) plus a forget command, all as bindable properties. Nothing is
 * computed here; the owner fills each property after construction, and every setter goes through
 * the inherited SetProperty.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class UsuarioRecordadoDispositivoViewModel : ParcialBaseViewModel
    {
        string _tituloNombre;
        string _identificadorUsuario;
        byte[] _avatar;
        IMvxAsyncCommand _olvidarUsuarioCommand;
        string _textoNoSoyEsteUsuario;

        /// <summary>
        /// Leaves every field null, so the display values and the command must be assigned
        /// afterwards.
        /// </summary>
        public UsuarioRecordadoDispositivoViewModel()
        {
        }

        public String TituloNombre
        {
            get { return _tituloNombre; }
            set { SetProperty (ref _tituloNombre, value); }
        }

        public String IdentificadorUsuario
        {
            get { return _identificadorUsuario; }
            set { SetProperty (ref _identificadorUsuario, value); }
        }

        public byte[] Avatar
        {
            get { return _avatar; }
            set { SetProperty (ref _avatar, value); }
        }

        /// <summary>
        /// This view model never creates the command itself; it stays null until its creator
        /// supplies one.
        /// </summary>
        public IMvxAsyncCommand OlvidarUsuarioCommand
        {
            get { return _olvidarUsuarioCommand; }
            set { SetProperty(ref _olvidarUsuarioCommand, value); }
        }

        public string TextoNoSoyEsteUsuario
        {
            get => _textoNoSoyEsteUsuario;
            set => SetProperty(ref _textoNoSoyEsteUsuario, value);
        }
    }
}
