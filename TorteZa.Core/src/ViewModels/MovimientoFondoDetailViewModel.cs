/*
 * Detail screen for one completed fund movement. Initialize takes the
 * MovimientosFondosItemViewModel from the navigation argument and copies its fields into display
 * properties: dates as text, amounts as AmountViewModel and units with six decimals. It then
 * reports the screen through TrackState. Any exception during this closes the screen.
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
    public class MovimientoFondoDetailViewModelArgs
    {
        public MovimientosFondosItemViewModel Movimiento {get; set;}
    }

    public class MovimientoFondoDetailViewModel:BaseViewModel<MovimientoFondoDetailViewModelArgs>
    {
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title=GetLocalizedText("Title");
                IsBusy=true;
                // With no argument or no movement the display properties stay null, but the
                // tracking call below still runs with a null product name.
                Movimiento=InputParameter?.Movimiento;
                if(Movimiento!=null)
                {
                    // dd/MM/yyyy pads day and month to two digits and writes a four-digit year.
                    FechaOperacion=Movimiento.FechaOperacion.ToString("dd/MM/yyyy");
                    Operacion=Movimiento.TipoOperacion;
                    // The order date shown comes from the movement's value date, FechaValor.
                    FechaOrden=Movimiento.FechaValor.ToString("dd/MM/yyyy");
                    Importe=Movimiento.Importe;
                    ISIN=Movimiento.ISIN;
                    CuentaOrigen=Movimiento.Cuenta;
                    FondoOrigen=Movimiento.NombreFondo;
                    // The net asset value is converted to double, labelled in euros and stored in
                    // SaldoParticipaciones.
                    SaldoParticipaciones=new AmountViewModel(Convert.ToDouble(Movimiento.ValorLiquidativo),"€");
                    // N6 gives six decimals with the current culture's separators: 1234.5 becomes
                    // 1,234.500000 under an English culture.
                    NumeroParticipaciones=Movimiento.NumeroParticipaciones.ToString("N6");
                }
                // The subsections and product type are fixed, the product code is sent empty, and
                // only the product name varies.
                TrackState(new DataLayerBuilder().WithSubsections("fondos","detalle movimiento","","","","").WithProductType("fondos").WithProductName(Movimiento?.NombreFondo).WithProductCode("").Build());
            }
            catch(Exception ex)
            {
                // The exception is discarded and the screen is closed without an error message.
                _=ex;
                await _navigationService.Close(this);
            }
            finally
            {
                IsBusy=false;
            }
        }

        #region Properties

        string _FechaOperacion;
        public string FechaOperacion{get {return _FechaOperacion;}set {SetProperty(ref _FechaOperacion,value);}}

        string _Operacion;
        public string Operacion{get {return _Operacion;}set {SetProperty(ref _Operacion,value);}}

        string _ISIN;
        public string ISIN{get {return _ISIN;}set {SetProperty(ref _ISIN,value);}}

        string _FechaOrden;
        public string FechaOrden{get {return _FechaOrden;}set {SetProperty(ref _FechaOrden,value);}}

        AmountViewModel _Importe;
        public AmountViewModel Importe{get {return _Importe;}set {SetProperty(ref _Importe,value);}}

        string _CuentaOrigen;
        public string CuentaOrigen{get {return _CuentaOrigen;}set {SetProperty(ref _CuentaOrigen,value);}}

        string _FondoOrigen;
        public string FondoOrigen{get {return _FondoOrigen;}set {SetProperty(ref _FondoOrigen,value);}}

        AmountViewModel _SaldoParticipaciones;
        public AmountViewModel SaldoParticipaciones{get {return _SaldoParticipaciones;}set {SetProperty(ref _SaldoParticipaciones,value);}}

        string _NumeroParticipaciones;
        public string NumeroParticipaciones{get {return _NumeroParticipaciones;}set {SetProperty(ref _NumeroParticipaciones,value);}}

        MovimientosFondosItemViewModel movimiento;
        public MovimientosFondosItemViewModel Movimiento{get {return movimiento;}set {SetProperty(ref movimiento, value);}}
        #endregion

        /// <summary>
        /// Returns null; this screen's analytics go through TrackState in Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
    }
}
