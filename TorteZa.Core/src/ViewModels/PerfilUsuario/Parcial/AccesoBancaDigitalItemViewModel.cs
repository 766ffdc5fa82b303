/*
 * Holds the display data for one access entry in the user profile: a raw DateTime, separate date
 * and time strings, a title and an app flag. Nothing here derives the strings from FechaValor, so
 * whoever fills the item must keep them consistent.
 */
using System;
using MvvmCross;
using MvvmCross.Commands;

using TorteZa.Core.Models;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using System.Net.Http;
using System.Net.Sockets;
using TorteZa.Core.Converters;

namespace TorteZa.Core.ViewModels.PerfilUsuario.Parcial
{
    public class AccesoBancaDigitalItemViewModel : ParcialBaseViewModel
    {

        #region Propiedades

        /// <summary>
        /// FechaValor is a non-nullable DateTime, so an item that is never filled reports
        /// DateTime.MinValue.
        /// </summary>
        DateTime _fechaValor;
        public DateTime FechaValor { get => _fechaValor; set => SetProperty(ref _fechaValor, value); }

        string _fecha;
        public string Fecha { get => _fecha; set => SetProperty(ref _fecha, value); }

        string _fechaStr;
        public string FechaStr  { get => _fechaStr; set => SetProperty(ref _fechaStr, value); }

        string _hora;
        public string Hora { get => _hora; set => SetProperty(ref _hora, value); }

        string _horaStr;
        public string HoraStr { get => _horaStr; set => SetProperty(ref _horaStr, value); }

        string _titulo;
        public string Titulo { get => _titulo; set => SetProperty(ref _titulo, value); }

        bool _esApp;
        public bool EsApp { get => _esApp; set => SetProperty(ref _esApp, value); }
        
        #endregion

    }
}
