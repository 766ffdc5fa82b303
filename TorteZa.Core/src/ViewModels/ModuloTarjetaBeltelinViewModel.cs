/*
 * Provides the home-screen module for a favourite card product. It adds to its base module a fixed
 * TARJETA product type and bindable properties for the plastic, the card-type text, the favourite
 * card model and the card-selection command. Every setter goes through SetProperty, so each change
 * raises a notification, and the class has no logic of its own.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using TorteZa.Core.Managers;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using MvvmCross.Base;
using static System.Formats.Asn1.AsnWriter;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Newtonsoft.Json;
using TorteZa.Core.Presenters;
using TorteZa.Core.Models;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Core;
using System.Net.Http.Headers;
using Microsoft.Maui.Networking;
using System.Security.Cryptography;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using static System.Net.Mime.MediaTypeNames;

namespace TorteZa.Core.ViewModels
{
    public class ModuloTarjetaBeltelinViewModel : ModuloHomeProductoFavoritoViewModel
    {
        /// <summary>
        /// Always reports TARJETA, whatever data the module holds.
        /// </summary>
        public override TipoProducto TipoProducto
        {
            get
            {
                return TipoProducto.TARJETA;
            }
        }

        string _Plastico;
        public string Plastico { get => _Plastico; set => SetProperty(ref _Plastico, value); }
        public string TipoTarjetaTexto { get => _tipoTarjetaTexto; set => SetProperty(ref _tipoTarjetaTexto, value); }
        /// <summary>
        /// Starts as an empty string, so the card-type label binds to empty text rather than null
        /// until it is set.
        /// </summary>
        private string _tipoTarjetaTexto = string.Empty;
        /// <summary>
        /// Stays null until it is assigned from outside this class.
        /// </summary>
        TarjetaManagerModel _productoFavorito = null;
        public TarjetaManagerModel ProductoFavorito { get => _productoFavorito; set => SetProperty(ref _productoFavorito, value); }
        private IMvxAsyncCommand<TarjetaManagerModel> _tarjetaSeleccionadaCommand = null;
        /// <summary>
        /// Unlike the lazily built commands in the wizard screens, this command is assigned from
        /// outside and stays null until it is set.
        /// </summary>
        public IMvxAsyncCommand<TarjetaManagerModel> TarjetaSeleccionadaCommand { get => _tarjetaSeleccionadaCommand; set => SetProperty(ref _tarjetaSeleccionadaCommand, value); }
    }
}
