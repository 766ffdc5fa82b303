/*
 * Bindable row model that holds a signature's number, signer id and creation date. Each setter
 * goes through SetProperty, so bound views are told about changes.
 */
using System;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Microsoft.Maui.Storage;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.Services;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class DatosFirmasItemViewModel : ParcialBaseViewModel
    {
        private String _numFirma;
        public String NumFirma
        {
            get { return _numFirma; }
            set
            {
                SetProperty(ref _numFirma, value);
            }
        }
        private string _idFirmante;
        public string IdFirmante
        {
            get { return _idFirmante; }
            set
            {
                SetProperty(ref _idFirmante, value);
            }
        }
        /// <summary>
        /// Nullable, so a row can exist without a creation date. SetProperty compares the old and
        /// new values, so setting the same date again raises no change notice.
        /// </summary>
        private DateTime? _fechaCreacion;
        public DateTime? FechaCreacion
        {
            get { return _fechaCreacion; }
            set
            {
                SetProperty(ref _fechaCreacion, value);
            }
        }
    }
}
