/*
 * Shows the detail of a pension plan order in two stages. Initialize first fills the properties
 * from the order item and account data in OrdenPensionDetailViewModelArgs, so the screen has
 * values at once, then awaits LoadData. LoadData resolves IPlanesPensionesManager from the
 * MvvmCross container, asks it for the detail that matches the order's TipoOperacion, and
 * overwrites the ordering party, plan names and signature data with the answer. Any exception in
 * either stage goes to HandleTalvotixError, and IsBusy is cleared in every case.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Represent the arguments that will be passed to the <see cref="OrdenPensionDetailViewModel"/>.
    /// </summary>
    public class OrdenPensionDetailViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// The order shown; LoadData fetches nothing when it is null.
        /// </summary>
        public OrdenPlanPensionesItemViewModel Orden { get; set; }
        public string Cuenta { get; set; }
        public string CuentaCargo { get; set; }
        /// <summary>
        /// Becomes the initial Ordenante, which LoadData later replaces with the service's
        /// NombreOrdenante.
        /// </summary>
        public string Titular { get; set; }
    }

  
    public class OrdenPensionDetailViewModel : BaseWizardViewModel<OrdenPensionDetailViewModelArgs>
    {
        #region Variables
        private AmountViewModel _Importe;
        private string _Estado;
        private string _Situacion;
        private string _FechaCreacion;
        private string _Ordenante;
        private string _Operacion;
        private string _Cuenta;
        private string _PlanPensionesOrigen;
        private string _PlanPensionesDestino;
        /// <summary>
        /// _FirmasAceptadas holds a caption such as "2 firmas", not a number; _Firmantes holds one
        /// signer per line.
        /// </summary>
        private string _FirmasAceptadas;
        private string _Firmantes;
        #endregion
        public override bool OcultarToolbarInferior => true;
        public OrdenPensionDetailViewModel() : base() { }


        /// <summary>
        /// The base initialization runs before the try, so its failures are not handled here. The
        /// values set before LoadData are what the screen keeps if the service call throws, since
        /// the handler neither restores nor clears them.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                Importe = InputParameter?.Orden?.Importe;
                Estado = InputParameter?.Orden?.CompletadaFinalizadaStr;
                // Situacion is the text form of the order's Estado value, while Estado receives
                // the separate CompletadaFinalizadaStr text.
                Situacion = InputParameter?.Orden?.Estado.ToString();
                FechaCreacion = InputParameter?.Orden?.FechaOperacion.ToString("dd/MM/yyyy");
                Ordenante = InputParameter?.Titular;
                Operacion = InputParameter?.Orden?.TipoAportacionStr;
                Cuenta = InputParameter?.Cuenta;
                PlanPensionesOrigen = InputParameter?.Orden?.Nombre;

                // Awaited inside the try, so service failures reach the same catch and IsBusy
                // stays true until the detail has arrived.
                await LoadData();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fills the fields that need the pension plans manager. Only Orden is checked; a null
        /// Orden leaves everything set by Initialize as it was.
        /// </summary>
        private async Task LoadData()
        {
            if (InputParameter.Orden != null)
            {
                // Resolved from the MvvmCross IoC container on every load, so the interface must
                // be registered before this screen initializes.
                var _planesPensionesManager = MvvmCross.Mvx.IoCProvider.Resolve<TorteZa.Core.JaltatixManagers.IPlanesPensionesManager>();

                // The order type picks the service call: TraspasoExterno and TraspasoEntrePlanes
                // both yield origin and destination plan names, and every other type is treated as
                // a contribution through GetDetalleOrdenAportacionPlan.
                if (InputParameter.Orden.TipoOperacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoOperacionPlanesEnum.TraspasoExterno)
                {
                    // The operation id is sent in its string form.
                    var res = await _planesPensionesManager.GetDetalleOrdenTraspasoExterno(InputParameter.Orden.IdOperacion.ToString());
                    PlanPensionesOrigen = res.NombrePlanOrigen;
                    PlanPensionesDestino = res.NombrePlanDestino;
                    Ordenante = res.NombreOrdenante;
                    // Singular for exactly one accepted signature: 1 gives "1 firma", while 0 or 3
                    // give "0 firmas" and "3 firmas".
                    FirmasAceptadas = res.FirmasAceptadas == 1 ? $"{res.FirmasAceptadas} firma" : $"{res.FirmasAceptadas} firmas";
                    if (res?.Firmantes != null && res.Firmantes.Any())
                    {
                        // Appends each signer plus a newline, so signers A and B give "A\nB\n"
                        // with a trailing break. Appending starts from the current value, which on
                        // a first load is null and concatenates as empty; ToList copies the
                        // signers before the loop.
                        foreach (var f in res.Firmantes.ToList())
                            Firmantes += $"{f}\n";
                    }

                }
                else if (InputParameter.Orden.TipoOperacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoOperacionPlanesEnum.TraspasoEntrePlanes)
                {
                    var res2 = await _planesPensionesManager.GetDetalleOrdenTraspaso(InputParameter.Orden.IdOperacion.ToString());
                    PlanPensionesOrigen = res2.NombrePlanOrigen;
                    PlanPensionesDestino = res2.NombrePlanDestino;
                    Ordenante = res2.NombreOrdenante;
                    FirmasAceptadas = res2.FirmasAceptadas == 1 ? $"{res2.FirmasAceptadas} firma" : $"{res2.FirmasAceptadas} firmas";
                    if (res2?.Firmantes != null && res2.Firmantes.Any())
                    {
                        foreach (var f in res2.Firmantes.ToList())
                            Firmantes += $"{f}\n";
                    }
                }
                else
                {
                    // The contribution detail carries one plan name, so PlanPensionesDestino is
                    // not set on this path and keeps its previous value.
                    var res3 = await _planesPensionesManager.GetDetalleOrdenAportacionPlan(InputParameter.Orden.IdOperacion.ToString());
                    Ordenante = res3.NombreOrdenante;
                    PlanPensionesOrigen = res3.NombrePlan;
                    FirmasAceptadas = res3.FirmasAceptadas == 1 ? $"{res3.FirmasAceptadas} firma" : $"{res3.FirmasAceptadas} firmas";
                    if (res3?.Firmantes != null && res3.Firmantes.Any())
                    {
                        foreach (var f in res3.Firmantes.ToList())
                            Firmantes += $"{f}\n";
                    }

                }

                // After the branch, these values are written again from the same sources
                // Initialize used; Ordenante and the plan names are not among them, so the service
                // values stay.
                Importe = InputParameter?.Orden?.Importe;
                Estado = InputParameter?.Orden?.CompletadaFinalizadaStr;
                Situacion = InputParameter?.Orden?.Estado.ToString();
                FechaCreacion = InputParameter?.Orden?.FechaOperacion.ToString("dd/MM/yyyy");
                Operacion = InputParameter?.Orden?.TipoAportacionStr;
                Cuenta = InputParameter?.Cuenta;
            }
        }

        #region Vars

        /// <summary>
        /// Gets or sets the Importe.
        /// </summary>
        public AmountViewModel Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }

        /// <summary>
        /// Gets or sets the Estado.
        /// </summary>
        public string Estado
        {
            get { return _Estado; }
            set { SetProperty(ref _Estado, value); }
        }

        /// <summary>
        /// Gets or sets the Situacion.
        /// </summary>
        public string Situacion

        {
            get { return _Situacion; }
            set { SetProperty(ref _Situacion, value); }
        }

        /// <summary>
        /// Gets or sets the FechaCreacion.
        /// </summary>
        public string FechaCreacion
        {
            get { return _FechaCreacion; }
            set { SetProperty(ref _FechaCreacion, value); }
        }

        /// <summary>
        /// Gets or sets the Ordenante.
        /// </summary>
        public string Ordenante
        {
            get { return _Ordenante; }
            set { SetProperty(ref _Ordenante, value); }
        }

        /// <summary>
        /// Gets or sets the Operacion.
        /// </summary>
        public string Operacion
        {
            get { return _Operacion; }
            set { SetProperty(ref _Operacion, value); }
        }

        /// <summary>
        /// Gets or sets the Cuenta.
        /// </summary>
        public string Cuenta
        {
            get { return _Cuenta; }
            set { SetProperty(ref _Cuenta, value); }
        }

        /// <summary>
        /// Gets or sets the PlanPensionesOrigen.
        /// </summary>
        public string PlanPensionesOrigen
        {
            get { return _PlanPensionesOrigen; }
            set { SetProperty(ref _PlanPensionesOrigen, value); }
        }

        /// <summary>
        /// Gets or sets the PlanPensionesDestino.
        /// </summary>
        public string PlanPensionesDestino
        {
            get { return _PlanPensionesDestino; }
            set { SetProperty(ref _PlanPensionesDestino, value); }
        }

        /// <summary>
        /// Only ever set to the singular or plural caption built in LoadData.
        /// </summary>
        public string FirmasAceptadas
        {
            get { return _FirmasAceptadas; }
            set { SetProperty(ref _FirmasAceptadas, value); }
        }
        /// <summary>
        /// The private setter means only this class builds the signer list.
        /// </summary>
        public string Firmantes
        {
            get { return _Firmantes; }
            private set { SetProperty(ref _Firmantes, value); }
        }
        #endregion
        /// <summary>
        /// Closes this view model with the base _navigationService.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
