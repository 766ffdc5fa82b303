/*
 * Carries the account certificate request details between wizard steps. It has the same members as
 * NuevoCertificadoCuentaConfirmacionViewModelArgs except IdCertificado.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class NuevoCertificadoCuentaContinuarFirmaViewModelArgs : BaseViewModelArgs
    {
        public string NumCuentaSeleccionada { get; set; }

        public string NumCuentaCargoSeleccionada { get; set; }

        public string TipoCertificadoSeleccionadoDescripcion { get; set; }

        public bool EsCertificadoSaldo { get; set; }

        public string IdiomaSeleccionadoDescripcion { get; set; }

        public string ImporteComision { get; set; }

        public List<TitularDetalle> Titulares { get; set; }

        public List<TitularDetalle> Usufructuarios { get; set; }

        public List<TitularDetalle> Fiadores { get; set; }

        /// <summary>
        /// The setter is internal, so only code in this assembly can assign the operation id,
        /// unlike every other property here.
        /// </summary>
        public Guid IdOperacion { get; internal set; }

        public string FechaSaldoStr { get; set; }

        public AmountViewModel Saldo { get; set; }
    } 
}
