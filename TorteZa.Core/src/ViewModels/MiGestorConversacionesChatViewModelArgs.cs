/*
 * Holds the navigation arguments for the conversation chat screen: which conversation to open,
 * whether it is active or new, and the IdGestorSeleccionado value.
 */
using MimeTypes;
using MvvmCross;
using MvvmCross.ViewModels;
using MvvmCross.Base;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System.Threading.Channels;
using System.Web;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using static System.Net.Mime.MediaTypeNames;
using System.Net.Http.Headers;
using TorteZa.Core.JaltatixManagers;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel;
using TorteZa.Core.Services;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorConversacionesChatViewModelArgs
    {
        public Guid IdConversacion { get; set; }
        public bool ConversacionActiva { get; set; }
        public bool EsNuevaConversacion { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null unless the caller sets it.
        /// </summary>
        public string IdGestorSeleccionado { get; set; }
    }
}
