/*
 * Binds investment fund rows for a RecyclerView whose binding context holds a FondosViewModel.
 * OnCreateViewHolder pairs each inflated item_fondo view with a fresh MvxAndroidBindingContext.
 * OnBindViewHolder then fills the row by hand: it reads the fund at the bound position from the
 * view model's Fondos list, copies its values into the row's views and shows or hides the
 * sustainability leaf. It also wires click listeners through AccionClick, whose lambdas run either
 * a risk balloon on the info icon or the list view model's selection command. Because listeners
 * are set with SetOnClickListener, each bind replaces the previous listener on the same view
 * rather than adding another.
 */
using Android.Content;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using Com.Skydoves.Balloon;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System.Linq;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// List adapter for investment funds. It shows one item_fondo row per fund, with a risk balloon
    /// and several tap areas that select the fund.
    /// </summary>
    public class FondosInversionAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Also cast to ILifecycleOwner on every bind when the balloon builder is created, so it
        /// must be an activity or other lifecycle owner.
        /// </summary>
        public Context _context;

        /// <summary>
        /// Created once from _context in the constructor and reused for every holder, while the
        /// binding context in OnCreateViewHolder uses the parent view's context instead.
        /// </summary>
        LayoutInflater inflater;

        public FondosInversionAdapter(Context context, IMvxAndroidBindingContext bindingContext, Lifecycle lifecycle) : base(bindingContext)
        {
            this._context = context;         
            inflater = LayoutInflater.From(this._context);
        }

        /// <summary>
        /// Returning the layout id as the view type yields a single type for every position, so
        /// RecyclerView can recycle any row holder into any other row.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return Resource.Layout.item_fondo;
        }

        public override int ItemCount => ItemsSource.Count();

        /// <summary>
        /// Each holder gets its own binding context that shares the adapter's inflater holder; the
        /// row's values, however, are set directly in OnBindViewHolder and not through those
        /// bindings.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var bindingContext = new MvxAndroidBindingContext(parent.Context, this.BindingContext.LayoutInflaterHolder);
            return new MvxRecyclerViewHolder(this.InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        protected override View InflateViewForHolder(
                ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            // viewType is not consulted, so every holder inflates item_fondo; attachToRoot is
            // false because RecyclerView adds the returned view to the parent itself.
            int viewId = Resource.Layout.item_fondo;
            return this.inflater.Inflate(viewId, parent, false);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Every id below must exist in item_fondo, since a missing view comes back null and
            // the later assignment or listener call on it throws.
            var helpInfo = holder.ItemView.FindViewById<ImageView>(Resource.Id.imgInfo);
            var txtNombreFondo = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtNombreFondo);
            var txtIsin = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtIsin);
            var txtCategoria = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtCategoria);
            var txtPerfilRiesgo = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtPerfilRiesgo);
            var txtAvisoRiesgo = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtAvisoRiesgo);
            var txtParticipaciones = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtParticipaciones);
            var txtValoracion = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtValoracion);
            var txtValorParticipaciones = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtValorParticipaciones);
            var txtValorLiquidativo = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtValorLiquidativo);
            var txtVP = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtVP);
            var txtVL = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtVL);
            var txtHistorial = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtHistorial);
            var txtFecha = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtFecha);
            var txtOperacionesPendientes = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtOperacionesPendientes);
            var txtPendientes = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtPendientes);
            var imgLeaf = holder.ItemView.FindViewById<ImageView>(Resource.Id.imgLeaf);
            var txtNivelRiesgo = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtNivelRiesgo);
            var contenedorFondo = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.contenedorFondo);
            var contenedorFondoRight = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.contenedorFondoRight);

            // The context must also implement ILifecycleOwner, or this cast throws. A new builder
            // is made on each bind. Its text is read as HTML so the risk message can carry markup.
            var builder = IberBalloonBuilder.Create(this._context, (ILifecycleOwner)this._context);
            builder.SetTextIsHtml(true);
            
            var viewModel = ((IMvxDataConsumer)(this.BindingContext)).DataContext;
            if (viewModel != null && viewModel is FondosViewModel)
            {
                // Rows read FondosViewModel.Fondos by position rather than ItemsSource. That list
                // needs at least as many entries as ItemCount.
                var fondos = ((FondosViewModel)((IMvxDataConsumer)(this.BindingContext)).DataContext).Fondos;

                // When Fondos is null or empty nothing below runs, so a recycled row keeps
                // whatever texts, leaf and listeners it had from its last bind.
                if (fondos != null && fondos.Count > 0)
                {
                    txtNombreFondo.Text = fondos[position].Nombre;
                    txtIsin.Text = fondos[position].CodigoISIN;
                    txtCategoria.Text = fondos[position].DescripcionFamilia;
                    txtPerfilRiesgo.Text = fondos[position].NivelRiesgoTitle;
                    txtAvisoRiesgo.Text = fondos[position].NivelRiesgoStr;
                    txtParticipaciones.Text = fondos[position].NumeroParticipacionesStr;
                    // Fields without a preformatted Str counterpart are shown through plain
                    // ToString, so their format is whatever that value's type produces.
                    txtValoracion.Text = fondos[position].SaldoParticipaciones.ToString();
                    txtValorParticipaciones.Text = fondos[position].ValorParticipaciones;
                    txtValorLiquidativo.Text = fondos[position].ValorLiquidativo.ToString();
                    txtVP.Text = fondos[position].SaldoPatrimonialStr;
                    txtVL.Text = fondos[position].SaldoPatrimonial.ToString();
                    txtHistorial.Text = fondos[position].FechaSaldoPatrimonialTitle;
                    txtFecha.Text = fondos[position].FechaSaldoPatrimonial;
                    txtOperacionesPendientes.Text = fondos[position].MovimientosPendientesStr;
                    txtPendientes.Text = fondos[position].MovimientosPendientes.ToString();

                    // The leaf is shown only for sustainable funds and hidden for the rest.
                    if (fondos[position].Sostenible){
                        imgLeaf.Visibility = Android.Views.ViewStates.Visible;
                    }
                    else
                    {
                        imgLeaf.Visibility = Android.Views.ViewStates.Gone;
                    }

                    if (fondos[position] != null)
                    {
                        // The balloon is built once per bind with this fund's risk message. It
                        // appears below the info icon when tapped, and the null-conditional call
                        // skips a missing balloon.
                        var hintInfo = builder.SetText(fondos[position].MensajeRiesgo).Build();
						
                        // SetOnClickListener replaces the listener from any earlier bind of this
                        // holder, so a recycled row opens only the balloon built for the fund it
                        // now shows.
                        helpInfo.SetOnClickListener(new AccionClick(() =>
	                    {
							hintInfo?.ShowAlignBottom(helpInfo);
                        }));
						
                        // Four areas of the row run the same selection. Before running, the item's
                        // command is replaced by the list view model's SeleccionarFondoCommand, so
                        // selection is always handled there with the tapped fund as argument. The
                        // cast throws if that command is not IMvxCommand<FondoItemViewModel>.
                        contenedorFondo.SetOnClickListener(new AccionClick(() =>
	                    {
                            // The command is read from the current DataContext when the tap
                            // happens, not at bind time. For example, tapping the row at position
                            // 2 stores the list command in Fondos[2].SeleccionarFondoCommand and
                            // then executes it with Fondos[2] as its argument.
                            fondos[position].SeleccionarFondoCommand = (MvvmCross.Commands.IMvxCommand<FondoItemViewModel>)((FondosViewModel)((IMvxDataConsumer)(this.BindingContext)).DataContext).SeleccionarFondoCommand;
                            fondos[position].SeleccionarFondoCommand.Execute(fondos[position]);
                        }));

                        contenedorFondoRight.SetOnClickListener(new AccionClick(() =>
	                    {
                            fondos[position].SeleccionarFondoCommand = (MvvmCross.Commands.IMvxCommand<FondoItemViewModel>)((FondosViewModel)((IMvxDataConsumer)(this.BindingContext)).DataContext).SeleccionarFondoCommand;
                            fondos[position].SeleccionarFondoCommand.Execute(fondos[position]);
                        }));

                        txtNivelRiesgo.SetOnClickListener(new AccionClick(() =>
	                    {
                            fondos[position].SeleccionarFondoCommand = (MvvmCross.Commands.IMvxCommand<FondoItemViewModel>)((FondosViewModel)((IMvxDataConsumer)(this.BindingContext)).DataContext).SeleccionarFondoCommand;
                            fondos[position].SeleccionarFondoCommand.Execute(fondos[position]);
                        }));
						
						
						txtAvisoRiesgo.SetOnClickListener(new AccionClick(() =>
						{
							fondos[position].SeleccionarFondoCommand = (MvvmCross.Commands.IMvxCommand<FondoItemViewModel>)((FondosViewModel)((IMvxDataConsumer)(this.BindingContext)).DataContext).SeleccionarFondoCommand;
							fondos[position].SeleccionarFondoCommand.Execute(fondos[position]);
						}));
					}
                    else
                    {
                        helpInfo.Visibility = Android.Views.ViewStates.Gone;
                    }
                        
                }
            }
        }

        /// <summary>
        /// Adapts a managed Action to Android's View.IOnClickListener; deriving from
        /// Java.Lang.Object lets the Java view hold a reference to it. Each instance runs only its
        /// own captured action, so rebinding a view just swaps in a new instance.
        /// </summary>
        private class AccionClick : Java.Lang.Object, View.IOnClickListener
        {
            private readonly System.Action accion;

            public AccionClick(System.Action accion)
            {
                this.accion = accion;
            }

            /// <summary>
            /// Android delivers clicks on the main thread, so the action runs there and may touch
            /// views; exceptions from the action are not caught here.
            /// </summary>
            public void OnClick(View v)
            {
                accion();
            }
        }

    }
}
