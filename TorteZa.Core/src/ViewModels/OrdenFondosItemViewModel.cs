/*
 * Holds the bindable state of one fund order in a list: identifier, date and its text, amount
 * type, operation type, action, optional status, source and destination fund names, amount,
 * currency symbol, cancellation flags, pending-signature flag and selection. Every property stores
 * through SetProperty and none is derived from another. So the code that fills the item must keep
 * pairs consistent, such as the date and its text, or PermiteAnulacion and PermiteAnulacionStr.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using System;

namespace TorteZa.Core.ViewModels
{
    public class OrdenFondosItemViewModel : ParcialBaseViewModel
    {
        Guid idOperacion;
        /// <summary>
        /// Nullable, so an order may have no operation date; fechaOperacionStr is stored separately
        /// and is not rebuilt from it.
        /// </summary>
        DateTime? fechaOperacion;
        string fechaOperacionStr;
        TipoImporteFondos tipoImporte;
        TipoOperacionFondos tipo;
        TipoAccionFondo tipoAccion;
        /// <summary>
        /// Nullable, so an order can carry no status at all, unlike the three type enums above,
        /// which default to their zero value when unset.
        /// </summary>
        EstadosOperacionFondo? estado;
        string nombreFondoOrigen;
        string nombreFondoDestino;
        AmountViewModel importe;
        string simboloMoneda;
        bool permiteAnulacion;
        /// <summary>
        /// Text shown for the cancellation option, set independently of permiteAnulacion; changing
        /// one leaves the other as it was.
        /// </summary>
        string permiteAnulacionStr;
        bool anulacionFinalizada;
        bool isFirmaUsuarioPendiente;
        /// <summary>
        /// Selection state of the row. It is only stored here, and nothing in the class clears
        /// other rows when one is selected.
        /// </summary>
        bool seleccionada;

        #region PROPERTIES
        public Guid IdOperacion 
        { 
            get { return idOperacion; } 
            set { SetProperty(ref idOperacion, value); }
        }

        public DateTime? FechaOperacion
        {
            get { return fechaOperacion; }
            set { SetProperty(ref fechaOperacion, value); }
        }

        public string FechaOperacionStr
        {
            get { return fechaOperacionStr; }
            set { SetProperty(ref fechaOperacionStr, value); }
        }

        public TipoImporteFondos TipoImporte
        {
            get { return tipoImporte; }
            set { SetProperty(ref tipoImporte, value); }
        }

        public TipoOperacionFondos Tipo
        {
            get { return tipo; }
            set { SetProperty(ref tipo, value); }
        }

        public TipoAccionFondo TipoAccion
        {
            get { return tipoAccion; }
            set { SetProperty(ref tipoAccion, value); }
        }

        public EstadosOperacionFondo? Estado
        {
            get { return estado; }
            set { SetProperty(ref estado, value); }
        }

        public string NombreFondoOrigen
        {
            get { return nombreFondoOrigen; }
            set { SetProperty(ref nombreFondoOrigen, value); }
        }

        public string NombreFondoDestino
        {
            get { return nombreFondoDestino; }
            set { SetProperty(ref nombreFondoDestino, value); }
        }

        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }

        public string SimboloMoneda
        {
            get { return simboloMoneda; }
            set { SetProperty(ref simboloMoneda, value); }
        }

        public bool PermiteAnulacion
        {
            get { return permiteAnulacion; }
            set { SetProperty(ref permiteAnulacion, value); }
        }

        public string PermiteAnulacionStr
        {
            get { return permiteAnulacionStr; }
            set { SetProperty(ref permiteAnulacionStr, value); }
        }

        public bool AnulacionFinalizada
        {
            get { return anulacionFinalizada; }
            set { SetProperty(ref anulacionFinalizada, value); }
        }

        public bool IsFirmaUsuarioPendiente
        {
            get { return isFirmaUsuarioPendiente; }
            set { SetProperty(ref isFirmaUsuarioPendiente, value); }
        }

        public bool Seleccionada
        {
            get { return seleccionada; }
            set { SetProperty(ref seleccionada, value); }
        }
        #endregion
    }
}
