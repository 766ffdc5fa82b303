/*
 * Bindable state for one pension plan shown as a list item. It holds identification, flags,
 * nullable dates, a decimal value, market fields, a raw list of per-period returns, many
 * preformatted display strings and six command slots. Every setter stores into its backing field
 * through the inherited SetProperty rather than by direct assignment. No property is computed from
 * another, so whoever builds the item must fill each raw value and its matching ...Str text
 * separately. The commands are never created here: the owner assigns them, and each takes a
 * PlanesItemViewModel parameter so the handler receives the item it acts on.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class PlanesItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Activo, PlanCliente and PlanTalvotixPension are independent flags; nothing in the class
        /// keeps them consistent with each other or with Seleccionado.
        /// </summary>
        private bool activo;
        public bool Activo
        {
            get { return this.activo; }
            set { this.SetProperty(ref this.activo, value); }
        }

        /// <summary>
        /// Plan code as a plain string; nothing here validates its format or checks that it is
        /// unique across items.
        /// </summary>
        private string codigoPlan;
        public string CodigoPlan
        {
            get { return this.codigoPlan; }
            set { this.SetProperty(ref this.codigoPlan, value); }
        }

        private bool planCliente;
        public bool PlanCliente
        {
            get { return this.planCliente; }
            set { this.SetProperty(ref this.planCliente, value); }
        }

        private bool planTalvotixPension;
        public bool PlanTalvotixPension
        {
            get { return this.planTalvotixPension; }
            set { this.SetProperty(ref this.planTalvotixPension, value); }
        }

        /// <summary>
        /// NombreAbreviado and Nombre are set independently, so a view showing one does not fall
        /// back to the other when it is null.
        /// </summary>
        private string nombreAbreviado; 
        public string NombreAbreviado
        {
            get { return this.nombreAbreviado; }
            set { this.SetProperty(ref this.nombreAbreviado, value); }
        }

        private string nombre;
        public string Nombre
        {
            get { return this.nombre; }
            set { this.SetProperty(ref this.nombre, value); }
        }

        /// <summary>
        /// The three dates are DateTime?, so a plan without a start, valuation or quote date holds
        /// null rather than default(DateTime), and display code has to handle that case.
        /// </summary>
        private DateTime? fechaInicioPlan;
        public DateTime? FechaInicioPlan
        {
            get { return this.fechaInicioPlan; }
            set { this.SetProperty(ref this.fechaInicioPlan, value); }
        }

        /// <summary>
        /// Kept as decimal for exact amounts. ValorLiquidativoStr below is a separate string that
        /// is not derived from it, so changing this value leaves that text unchanged.
        /// </summary>
        private decimal importeValorLiquidativo;
        public decimal ImporteValorLiquidativo
        {
            get { return this.importeValorLiquidativo; }
            set { this.SetProperty(ref this.importeValorLiquidativo, value); }
        }

        private DateTime? fechaValorLiquidativo;
        public DateTime? FechaValorLiquidativo
        {
            get { return this.fechaValorLiquidativo; }
            set { this.SetProperty(ref this.fechaValorLiquidativo, value); }
        }

        private DateTime? fechaCotizacion;
        public DateTime? FechaCotizacion
        {
            get { return this.fechaCotizacion; }
            set { this.SetProperty(ref this.fechaCotizacion, value); }
        }

        /// <summary>
        /// TipoPlan, MercadoGeografico and MercadoFinanciero are raw strings, and TipoStr and
        /// MercadoStr further down are filled separately. The class never combines the two market
        /// fields into MercadoStr.
        /// </summary>
        private string tipoPlan;
        public string TipoPlan
        {
            get { return this.tipoPlan; }
            set { this.SetProperty(ref this.tipoPlan, value); }
        }
        
        private string mercadoGeografico;
        public string MercadoGeografico
        {
            get { return this.mercadoGeografico; }
            set { this.SetProperty(ref this.mercadoGeografico, value); }
        }

        private string mercadoFinanciero;
        public string MercadoFinanciero
        {
            get { return this.mercadoFinanciero; }
            set { this.SetProperty(ref this.mercadoFinanciero, value); }
        }

        /// <summary>
        /// Raw EjerciciosResponseDto list from the Planes contract. The period strings below are
        /// not computed from it, so replacing this list does not refresh them. Assigning a new list
        /// goes through SetProperty, but adding or removing items on the existing list bypasses the
        /// setter.
        /// </summary>
        private List<EjerciciosResponseDto> rentabilidadTramos;
        public List<EjerciciosResponseDto> RentabilidadTramos
        {
            get
            {
                return rentabilidadTramos;
            }
            set
            {
                this.SetProperty(ref this.rentabilidadTramos, value);
            }
        }

        /// <summary>
        /// The class never sets Seleccionado itself. Whatever handler is assigned to
        /// SeleccionarPlanCommand has to update it, including clearing it on the other items if
        /// only one item may be selected.
        /// </summary>
        private bool seleccionado;
        public bool Seleccionado
        {
            get { return this.seleccionado; }
            set { this.SetProperty(ref this.seleccionado, value); }
        }

        /// <summary>
        /// RentabilidadStr, TipoStr, MercadoStr and ValorLiquidativoStr are ready-to-show text that
        /// the owner supplies; no formatting happens in this class.
        /// </summary>
        private string rentabilidadStr;
        public string RentabilidadStr
        {
            get { return this.rentabilidadStr; }
            set { this.SetProperty(ref this.rentabilidadStr, value); }
        }

        private string tipoStr;
        public string TipoStr
        {
            get { return this.tipoStr; }
            set { this.SetProperty(ref this.tipoStr, value); }
        }

        private string mercadoStr;
        public string MercadoStr
        {
            get { return this.mercadoStr; }
            set { this.SetProperty(ref this.mercadoStr, value); }
        }

        private string valorLiquidativoStr;
        public string ValorLiquidativoStr
        {
            get { return this.valorLiquidativoStr; }
            set { this.SetProperty(ref this.valorLiquidativoStr, value); }
        }

        /// <summary>
        /// AportacionPeriodicaStr, AportacionUnicaStr and TraspasoStr match the three
        /// Seleccionar... commands at the end only by name; no code here links a string to its
        /// command.
        /// </summary>
        private string aportacionPeriodicaStr;
        public string AportacionPeriodicaStr
        {
            get { return this.aportacionPeriodicaStr; }
            set { this.SetProperty(ref this.aportacionPeriodicaStr, value); }
        }

        private string aportacionUnicaStr;
        public string AportacionUnicaStr
        {
            get { return this.aportacionUnicaStr; }
            set { this.SetProperty(ref this.aportacionUnicaStr, value); }
        }


        private string traspasoStr;
        public string TraspasoStr
        {
            get { return this.traspasoStr; }
            set { this.SetProperty(ref this.traspasoStr, value); }
        }

        /// <summary>
        /// Free text held as is; null until assigned.
        /// </summary>
        private string masInformacion;
        public string MasInformacion
        {
            get
            {
                return masInformacion;
            }
            set
            {
                this.SetProperty(ref this.masInformacion, value);
            }
        }



        /// <summary>
        /// From here down each return period has a pair of fields: a ...Str string and a plain
        /// string with the same stem (inicial, ultimo, tres, cinco, diez, quince). Both halves of a
        /// pair are set independently, and neither is parsed or checked here.
        /// </summary>
        private string ejercicioInicialStr;
        public string EjercicioInicialStr
        {
            get { return ejercicioInicialStr; }
            set { this.SetProperty(ref this.ejercicioInicialStr, value); }
        }

        /// <summary>
        /// Plain counterpart of EjercicioInicialStr; stays null if the owner leaves this period
        /// empty.
        /// </summary>
        private string ejercicioInicial;
        public string EjercicioInicial
        {
            get
            {
                return ejercicioInicial;
            }
            set
            {
                this.SetProperty(ref this.ejercicioInicial, value);
            }
        }

        private string ultimoEjercicioStr;
        public string UltimoEjercicioStr
        {
            get { return ultimoEjercicioStr; }
            set { this.SetProperty(ref this.ultimoEjercicioStr, value); }
        }

        private string ultimoEjercicio;
        public string UltimoEjercicio
        {
            get
            {
                return ultimoEjercicio;
            }
            set
            {
                this.SetProperty(ref this.ultimoEjercicio, value);
            }
        }


        /// <summary>
        /// Three-period pair; like the others, it is not computed from RentabilidadTramos.
        /// </summary>
        private string tresUltimosStr;
        public string TresUltimosStr
        {
            get { return tresUltimosStr; }
            set { this.SetProperty(ref this.tresUltimosStr, value); }
        }

        private string tresUltimos;
        public string TresUltimos
        {
            get
            {
                return tresUltimos;
            }
            set
            {
                this.SetProperty(ref this.tresUltimos, value);
            }
        }

        /// <summary>
        /// Five-period pair, filled the same way as the three-period one.
        /// </summary>
        private string cincoUltimosStr;
        public string CincoUltimosStr
        {
            get { return cincoUltimosStr; }
            set { this.SetProperty(ref this.cincoUltimosStr, value); }
        }

        private string cincoUltimos;
        public string CincoUltimos
        {
            get
            {
                return cincoUltimos;
            }
            set
            {
                this.SetProperty(ref this.cincoUltimos, value);
            }
        }

        /// <summary>
        /// Ten-period pair; a plan with a shorter history can leave these null, because nothing
        /// here requires a value.
        /// </summary>
        private string diezUltimosStr;
        public string DiezUltimosStr
        {
            get { return diezUltimosStr; }
            set { this.SetProperty(ref this.diezUltimosStr, value); }
        }

        private string diezUltimos;
        public string DiezUltimos
        {
            get
            {
                return diezUltimos;
            }
            set
            {
                this.SetProperty(ref this.diezUltimos, value);
            }
        }

        /// <summary>
        /// Fifteen-period pair, the last of the six period pairs in this class.
        /// </summary>
        private string quinceUltimosStr;
        public string QuinceUltimosStr
        {
            get { return quinceUltimosStr; }
            set { this.SetProperty(ref this.quinceUltimosStr, value); }
        }

        private string quinceUltimos;
        public string QuinceUltimos
        {
            get
            {
                return quinceUltimos;
            }
            set
            {
                this.SetProperty(ref this.quinceUltimos, value);
            }
        }

        /// <summary>
        /// Async command slot, so the handler can await work such as the download. It is null until
        /// the owner assigns it, so it must be set before the view invokes it.
        /// </summary>
        private IMvxAsyncCommand<PlanesItemViewModel> downloadDocumentosFondoCommand;
        public IMvxAsyncCommand<PlanesItemViewModel> DownloadDocumentosFondoCommand
        {
            get { return this.downloadDocumentosFondoCommand; }
            set { this.SetProperty(ref this.downloadDocumentosFondoCommand, value); }
        }

        /// <summary>
        /// Async command slot typed to this class, so the handler receives the item whose general
        /// data it acts on.
        /// </summary>
        private IMvxAsyncCommand<PlanesItemViewModel> datosGeneralesPlanCommand;
        public IMvxAsyncCommand<PlanesItemViewModel> DatosGeneralesPlanCommand
        {
            get { return this.datosGeneralesPlanCommand; }
            set { this.SetProperty(ref this.datosGeneralesPlanCommand, value); }
        }

        /// <summary>
        /// The only synchronous IMvxCommand of the six; the other five are IMvxAsyncCommand.
        /// </summary>
        private IMvxCommand<PlanesItemViewModel> seleccionarPlanCommand;
        public IMvxCommand<PlanesItemViewModel> SeleccionarPlanCommand
        {
            get { return this.seleccionarPlanCommand; }
            set { this.SetProperty(ref this.seleccionarPlanCommand, value); }
        }


        /// <summary>
        /// This and the next two async commands take the item as their parameter. None of them
        /// changes Seleccionado or any other field from inside this class.
        /// </summary>
        private IMvxAsyncCommand<PlanesItemViewModel> seleccionarAportacionPeriodicaCommand;
        public IMvxAsyncCommand<PlanesItemViewModel> SeleccionarAportacionPeriodicaCommand
        {
            get { return this.seleccionarAportacionPeriodicaCommand; }
            set { this.SetProperty(ref this.seleccionarAportacionPeriodicaCommand, value); }
        }

        private IMvxAsyncCommand<PlanesItemViewModel> seleccionarAportacionUnicaCommand;
        public IMvxAsyncCommand<PlanesItemViewModel> SeleccionarAportacionUnicaCommand
        {
            get { return this.seleccionarAportacionUnicaCommand; }
            set { this.SetProperty(ref this.seleccionarAportacionUnicaCommand, value); }
        }

        private IMvxAsyncCommand<PlanesItemViewModel> seleccionarTraspasoCommand;
        public IMvxAsyncCommand<PlanesItemViewModel> SeleccionarTraspasoCommand
        {
            get { return this.seleccionarTraspasoCommand; }
            set { this.SetProperty(ref this.seleccionarTraspasoCommand, value); }
        }
    }
}
