/*
 * Holds the display data for one Bizum movement as plain settable properties, plus a selection
 * command, for binding in the UI layer. A copy constructor builds a new instance from an existing
 * one property by property, and MovimientoQR pairs such a movement with its own operation date.
 * Only the command property goes through SetProperty; the other properties are auto-properties
 * whose setters just store the value.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class BizumMovimientoViewModel : ParcialBaseViewModel
    {
        public BizumMovimientoViewModel() { }

        /// <summary>
        /// Copies field by field, and a null argument throws a NullReferenceException at the first
        /// read. DisplayDate, Foto and Mensaje are not copied, so the new instance keeps false,
        /// null and null for them.
        /// </summary>
        public BizumMovimientoViewModel(BizumMovimientoViewModel me)
        {
            Amount = me.Amount;
            Concepto = me.Concepto;
            Cuenta = me.Cuenta;
            ReferenciaOperacionAsignada = me.ReferenciaOperacionAsignada;
            IdTransaccion = me.IdTransaccion;
            IdTransaccionExtremoAExtremo = me.IdTransaccionExtremoAExtremo;
            Estado = me.Estado;
            EstadoStr = me.EstadoStr;
            ExisteContenidoAdicionalEnOperacion = me.ExisteContenidoAdicionalEnOperacion;
            TipoPago = me.TipoPago;
            AliasOrdenante = me.AliasOrdenante;
            TelefonoOrdenante = me.TelefonoOrdenante;
            AliasBeneficiario = me.AliasBeneficiario;
            TelefonoBeneficiario = me.TelefonoBeneficiario;
            IbanOrdenante = me.IbanOrdenante;
            IdentificadorBeneficiarioBanco = me.IdentificadorBeneficiarioBanco;
            IdentificacionOrdenanteBanco = me.IdentificacionOrdenanteBanco;
            IbanBeneficiario = me.IbanBeneficiario;
            IdentificacionTipoOperacion = me.IdentificacionTipoOperacion;
            EsEnviada = me.EsEnviada;
            FechaOperacion = me.FechaOperacion;
            FechaHoraAsignacionEstadoUsuario = me.FechaHoraAsignacionEstadoUsuario;
            IsBizum = me.IsBizum;
            IsLoterias = me.IsLoterias;
            AplazableStr = me.AplazableStr;
            Aplazable = me.Aplazable;
            ContraparteNombreBizum = me.ContraparteNombreBizum;
            ContraparteTelefonoBizum = me.ContraparteTelefonoBizum;
            IsC2ER = me.IsC2ER;
            IsPositive = me.IsPositive;
            Title = me.Title;
            Subtitle = me.Subtitle;
            // Copies the list reference, not the items, so adding or removing actions on either
            // instance shows up on both.
            Acciones = me.Acciones;
            // The same command object is shared, so executing it from the copy runs the original's
            // handler; this assignment goes through the property setter and SetProperty rather
            // than the backing field.
            MovimientosSelectedCommand = me.MovimientosSelectedCommand;
        }
        #region Attributes
        public string Title { get;set; }
        public string Subtitle { get; set; }
        public string Concepto { get; set; }
        public bool IsBizum { get; set; }
        public bool IsC2ER { get; set; }
        public bool IsLoterias { get; set; }
        public bool IsPositive { get; set; }
        public bool DisplayDate { get; set; }
        public AmountViewModel Amount { get; set; }   
        public PagoType TipoPago { get; set; }
        public DateTime FechaOperacion { get; set; }
        public DateTime FechaHoraAsignacionEstadoUsuario { get; set; }
        public string AplazableStr { get; set; }
        public bool Aplazable { get; set; }
        public string ContraparteNombreBizum { get; set; }
        public string ContraparteTelefonoBizum { get; set; }
        public bool EsEnviada { get; set; }
        public EstadoConsultasOperaciones Estado { get; set; }
        public string EstadoStr { get; set; }
        public List<AccionOperacion> Acciones { get; set; }
        public IdentificacionTipoOperacion IdentificacionTipoOperacion { get; set; }
        public string AliasOrdenante { get; set; }
        public string TelefonoOrdenante { get; set; }
        public string AliasBeneficiario { get; set; }
        public string TelefonoBeneficiario { get; set; }
        public string IbanOrdenante { get; set; }
        public string IbanBeneficiario { get; set; }
        public string IdentificadorBeneficiarioBanco { get; set; }
        public string IdentificacionOrdenanteBanco { get; set; }
        public bool ExisteContenidoAdicionalEnOperacion { get; set; }
        public byte[] Foto { get; set; }
        public string Cuenta { get; set; }
        public string ReferenciaOperacionAsignada { get; set; }
        public string IdTransaccion { get; set; }
        public string IdTransaccionExtremoAExtremo { get; set; }
        public string Mensaje { get; set; }

        /// <summary>
        /// Backing field for the command, kept so the setter can pass it by ref to SetProperty.
        /// </summary>
        private IMvxAsyncCommand<BizumMovimientoViewModel> _MovimientosSelectedCommand;
        public IMvxAsyncCommand<BizumMovimientoViewModel> MovimientosSelectedCommand
        {
            get => _MovimientosSelectedCommand;
            set => this.SetProperty(ref _MovimientosSelectedCommand, value);
        }
        #endregion
    }
    /// <summary>
    /// Pairs a movement with a date. This FechaOperacion is a separate value, and nothing here
    /// keeps it in step with Movimiento.FechaOperacion.
    /// </summary>
    public class MovimientoQR
    {
        public BizumMovimientoViewModel Movimiento { get; set; }
        public DateTime FechaOperacion { get; set; }       
    }
}
