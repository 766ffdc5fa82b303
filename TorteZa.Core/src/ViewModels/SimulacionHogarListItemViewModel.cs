/*
 * Plain data holder with no logic; its text fields are not computed from the dates, so whoever
 * fills an item must set both the raw date and its text.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using MvvmCross.ViewModels;
using System;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// One saved home quote in a list, holding the raw dates and their preformatted text.
    /// </summary>
    public class SimulacionHogarListItemViewModel
    {

        public Guid IdOperacion { get; set; }
        public DateTime FechaSimulacion { get; set; }
        public DateTime FechaEfecto { get; set; }
        /// <summary>
        /// Nothing keeps this in step with FechaSimulacion; updating only one leaves the two
        /// disagreeing.
        /// </summary>
        public string FechaSimulacionStr { get; set; }
        public string FechaEfectoStr { get; set; }

        public string NIF { get; set; }
        public string Nombre { get; set; }
    }
}
