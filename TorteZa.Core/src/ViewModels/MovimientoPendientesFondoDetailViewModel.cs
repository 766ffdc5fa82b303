/*
 * Detail screen for one pending fund operation, filled from the OperacionesFondosItemViewModel in
 * the navigation argument. Initialize copies its fields into display properties. It always labels
 * the state with the localized "Pendiente" text and adds the destination fund and ISIN only for
 * operations that name one. It then tracks the screen through TrackState, and any exception closes
 * the screen.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class MovimientoPendientesFondoDetailViewModelArgs
    {
        public OperacionesFondosItemViewModel MovimientoPendiente {get; set;}
    }

    public class MovimientoPendientesFondoDetailViewModel:BaseViewModel<MovimientoPendientesFondoDetailViewModelArgs>
    {
        #region Properties

        string _Estado;
        /// <summary>
        /// Set only from localized text in Initialize, never from the operation itself.
        /// </summary>
        public string Estado{get {return _Estado;}set {SetProperty(ref _Estado,value);}}

        string _FechaOperacion;
        public string FechaOperacion{get {return _FechaOperacion;}set {SetProperty(ref _FechaOperacion,value);}}

        string _ISIN;
        public string ISIN{get {return _ISIN;}set {SetProperty(ref _ISIN,value);}}

        string _ISINDestino;
        public string ISINDestino{get {return _ISINDestino;}set {SetProperty(ref _ISINDestino,value);}}

        string _Operacion;
        public string Operacion{get {return _Operacion;}set {SetProperty(ref _Operacion,value);}}

        string _FechaOrden;
        public string FechaOrden{get {return _FechaOrden;}set {SetProperty(ref _FechaOrden,value);}}

        AmountViewModel _Importe;
        public AmountViewModel Importe{get {return _Importe;}set {SetProperty(ref _Importe,value);}}

        string _CuentaOrigen;
        public string CuentaOrigen{get {return _CuentaOrigen;}set {SetProperty(ref _CuentaOrigen,value);}}

        string _FondoOrigen;
        public string FondoOrigen{get {return _FondoOrigen;}set {SetProperty(ref _FondoOrigen,value);}}

        string _FondoDestino;
        public string FondoDestino{get {return _FondoDestino;}set {SetProperty(ref _FondoDestino,value);}}

        OperacionesFondosItemViewModel movimiento;
        public OperacionesFondosItemViewModel Movimiento{get {return movimiento;}set {SetProperty(ref movimiento, value);}}
        #endregion

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title=GetLocalizedText("Title");
                IsBusy=true;
                // A null argument or operation leaves every display property null; the tracking
                // call below still runs.
                Movimiento=InputParameter?.MovimientoPendiente;
                if(Movimiento!=null)
                {
                    Estado=GetLocalizedText("Pendiente");
                    // Both dates use dd/MM/yyyy: a two-digit day and month and a four-digit year.
                    FechaOperacion=Movimiento.FechaOperacion.ToString("dd/MM/yyyy");
                    Operacion=Movimiento.Operacion;
                    FechaOrden=Movimiento.FechaOrden.ToString("dd/MM/yyyy");
                    Importe=Movimiento.Importe;
                    ISIN=Movimiento.Isin;
                    CuentaOrigen=Movimiento.Cuenta;
                    FondoOrigen=Movimiento.NombreFondo;
                    // A null or empty destination name means FondoDestino and ISINDestino both
                    // stay null, even if IsinDestino holds a value.
                    if(!string.IsNullOrEmpty(Movimiento.NombreFondoDestino))
                    {
                        FondoDestino=Movimiento.NombreFondoDestino;
                        ISINDestino=Movimiento.IsinDestino;
                    }
                }
                // The same payload shape as the completed movement detail: fixed fund subsections,
                // an empty product code, and the product name from the operation or null.
                TrackState(new DataLayerBuilder().WithSubsections("fondos","detalle movimiento","","","","").WithProductType("fondos").WithProductName(Movimiento?.NombreFondo).WithProductCode("").Build());
            }
            catch(Exception ex)
            {
                // The exception is dropped and the screen closed without telling the user.
                _=ex;
                await _navigationService.Close(this);
            }
            finally
            {
                IsBusy=false;
            }
        }

        /// <summary>
        /// Returns null; analytics for this screen go through TrackState in Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
    }
}
