/*
 * Fills a RecyclerView with pending multi-signature items, with every row using a single item
 * layout. The adapter creates a PendientesViewHolder per row, each with its own binding context.
 * On each bind it passes the row's FirmasPendientesItemViewModel to BindData. BindData clears the
 * holder's previous bindings and binds texts, visibilities and menu commands to the new item. It
 * then rewires the two expiry help icons to a balloon built from that item, removing the handlers
 * left by the last item the recycled holder showed.
 */
using System;
using System.Linq.Expressions;

using Android.Graphics;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using TorteZa.Core.ViewModels;
using Android.Content;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.Helpers;


namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Items come from MvxRecyclerAdapter's ItemsSource; only FirmasPendientesItemViewModel items
    /// get the custom binding below.
    /// </summary>
    public class MultifirmaOperacionesPendientesAdapter : MvxRecyclerAdapter

    {
        public MultifirmaOperacionesPendientesAdapter(IMvxAndroidBindingContext bindingContext)
            : base(bindingContext)
        {
        }

        /// <summary>
        /// The returned value is a layout resource id, which OnCreateViewHolder inflates directly
        /// as the view type, so every position shares one layout and one holder type.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return Resource.Layout.multifirma_operaciones_pendientes_item;
        }

        public override global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets its own binding context, built from the parent's context and the
            // adapter's inflater holder, so its bindings stay separate from those of other rows.
            var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            return new PendientesViewHolder(LayoutInflater.From(parent.Context).Inflate(viewType, parent, false), bindingContext, parent.Context);
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // The base bind runs first, and the typed BindData call then adds the row-specific
            // bindings on top of it.
            base.OnBindViewHolder(holder, position);

            if (holder is PendientesViewHolder viewHolder)
            {
                // If the item is not a FirmasPendientesItemViewModel, the "as" cast yields null
                // and BindData returns without doing anything.
                var item = GetItem(position) as FirmasPendientesItemViewModel;
                viewHolder.BindData(item);
            }
        }
    }

    #region Viewholder

    public class PendientesViewHolder : MvxRecyclerViewHolder
    {
        /// <summary>
        /// This context is used both as an Android Context and, when cast, as the ILifecycleOwner
        /// for the balloon, so it must implement both, or BindData throws InvalidCastException.
        /// </summary>
        private readonly Context _context;
        /// <summary>
        /// These fields hold the handlers attached for the previously bound item, so they can be
        /// detached when the holder is recycled.
        /// </summary>
        private EventHandler _helpCaducidadClick;
        private EventHandler _helpCaducidadRojoClick;

        public PendientesViewHolder(View itemView, IMvxAndroidBindingContext context, Context androidContext) : base(itemView, context)
        {
            _context = androidContext;
        }

        public void BindData(FirmasPendientesItemViewModel item)
        {
            // A null item returns early, before ClearAllBindings, so the holder keeps the bindings
            // and handlers of the item it showed before.
            if (item == null)
            {
                return;
            }

            DataContext = item;
            // Bindings are cleared before the new set is created so that a recycled holder does
            // not keep updating its views from the previous item.
            this.ClearAllBindings();

            // Textviews
            var textViewFecha = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewFecha);
            var textViewAcciones = ItemView.FindViewById<ImageButton>(Resource.Id.textViewAcciones);
            var layoutMenu = ItemView.FindViewById<LinearLayout>(Resource.Id.layoutMenu);
            var imageButtonCerrarMenu = ItemView.FindViewById<ImageButton>(Resource.Id.imageButtonCerrarMenu);
            var textViewMasInfo = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewMasInfo);
            var textViewFirmar = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewFirmar);
            var textViewBorrar = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewBorrar);
            var textViewTitulo = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewTitulo);
            var textEsUsuarioPendiente = ItemView.FindViewById<CustomTextView>(Resource.Id.textEsUsuarioPendiente);
            var textViewConcepto = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewConcepto);
            var textViewConceptoString = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewConceptoString);
            var textViewImporte = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewImporte);
            var textViewCuenta = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewCuenta);
            var textViewCaducidad = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewCaducidad);
            var textViewCaducidadRojo = ItemView.FindViewById<CustomTextView>(Resource.Id.textViewCaducidadRojo);
            var layoutFirmas = ItemView.FindViewById<LinearLayout>(Resource.Id.layoutFirmas);
            var imageViewUserIncorrecto = ItemView.FindViewById<CustomImageView>(Resource.Id.imageViewUserIncorrecto);
            var imageViewUserCorrecto = ItemView.FindViewById<CustomImageView>(Resource.Id.imageViewUserCorrecto);
            var helpCaducidad = ItemView.FindViewById<ImageView>(Resource.Id.helpCaducidad);
            var helpCaducidadRojo = ItemView.FindViewById<ImageView>(Resource.Id.helpCaducidadRojo);


            // Set Bindings
            var set = this.CreateBindingSet<PendientesViewHolder, FirmasPendientesItemViewModel>();

            set.Bind(textViewFecha).To(vm => vm.FechaCreacion).WithConversion("DateTimeToStringFormat");
            set.Bind(textViewMasInfo).To(vm => vm.MasInfoMenuStr);
            set.Bind(textViewFirmar).To(vm => vm.FirmarMenuStr);
            set.Bind(textViewBorrar).To(vm => vm.BorrarMenuStr);
            // The menu commands are bound to the item's own commands and receive the item itself
            // as parameter, so opening and closing the menu both run MostrarMenuCommand on that
            // row.
            set.Bind(textViewAcciones).For("Click").To(vm => vm.MostrarMenuCommand).CommandParameter(item);
            set.Bind(imageButtonCerrarMenu).For("Click").To(vm => vm.MostrarMenuCommand).CommandParameter(item);
            set.Bind(textViewMasInfo).For("Click").To(vm => vm.MasInfoCommand).CommandParameter(item);
            set.Bind(textViewFirmar).For("Click").To(vm => vm.FirmarIndividualCommand).CommandParameter(item);
            set.Bind(textViewBorrar).For("Click").To(vm => vm.BorrarOperacionCommand).CommandParameter(item);
            set.Bind(textViewTitulo).To(vm => vm.TituloSubtitulo);
            set.Bind(textEsUsuarioPendiente).To(vm => vm.EsUsuarioPendienteFirmaStr);
            set.Bind(textViewConcepto).To(vm => vm.ConceptoStr);
            set.Bind(textViewConceptoString).To(vm => vm.Concepto);
            set.Bind(textViewImporte).To(vm => vm.ImporteAmount).WithConversion("AmountViewModelToFormattedText");
            set.Bind(textViewCuenta).To(vm => vm.NumCuentaOfuscado);
            // Bind visibilitys
            set.Bind(textViewImporte).For(v => v.Visibility).To(vm => vm.NumCuentaVisible).WithConversion("InverseBoolToGoneVisibility");
            set.Bind(textViewCuenta).For(v => v.Visibility).To(vm => vm.NumCuentaVisible).WithConversion("BoolToGoneVisibility");
            set.Bind(textViewCaducidad).To(vm => vm.FechaCaducidadStr);
            set.Bind(textViewCaducidadRojo).To(vm => vm.FechaCaducidadStr);
            // With EsFechaCaducidadRoja true, the red expiry text and its help icon are shown and
            // the normal pair is gone; both texts show the same FechaCaducidadStr.
            set.Bind(textViewCaducidad).For(v => v.Visibility).To(vm => vm.EsFechaCaducidadRoja).WithConversion("InverseBoolToGoneVisibility");
            set.Bind(textViewCaducidadRojo).For(v => v.Visibility).To(vm => vm.EsFechaCaducidadRoja).WithConversion("BoolToGoneVisibility");
            set.Bind(helpCaducidad).For(v => v.Visibility).To(vm => vm.EsFechaCaducidadRoja).WithConversion("InverseBoolToGoneVisibility");
            set.Bind(helpCaducidadRojo).For(v => v.Visibility).To(vm => vm.EsFechaCaducidadRoja).WithConversion("BoolToGoneVisibility");
            // With EsUsuarioPendienteFirma true, the incorrect-user image and layoutFirmas are
            // visible and the correct-user image is gone.
            set.Bind(imageViewUserIncorrecto).For(v => v.Visibility).To(vm => vm.EsUsuarioPendienteFirma).WithConversion("BoolToGoneVisibility");
            set.Bind(imageViewUserCorrecto).For(v => v.Visibility).To(vm => vm.EsUsuarioPendienteFirma).WithConversion("InverseBoolToGoneVisibility");
            set.Bind(textViewAcciones).For(v => v.Visibility).To(vm => vm.MostrarMenuVisible).WithConversion("BoolToGoneVisibility");
            set.Bind(layoutMenu).For(v => v.Visibility).To(vm => vm.MostrarMenuVisible).WithConversion("BoolToGoneVisibility");
            // The close button takes the opposite of MostrarMenuVisible, while layoutMenu and
            // textViewAcciones follow the flag directly.
            set.Bind(imageButtonCerrarMenu).For(v => v.Visibility).To(vm => vm.MostrarMenuVisible).WithConversion("InverseBoolToGoneVisibility");
            set.Bind(layoutFirmas).For(v => v.Visibility).To(vm => vm.EsUsuarioPendienteFirma).WithConversion("BoolToGoneVisibility");

            // None of the bindings above take effect until Apply is called.
            set.Apply();

            // Balloon
            var builder = IberBalloonBuilder.Create(_context, (ILifecycleOwner)_context).SetTextIsHtml(true);
            var hintInfo = builder.SetText(item.HoraCaducidadBalloonStr).Build();

            // The old handlers must be removed first. Otherwise each rebind of a recycled holder
            // would add another handler, and one tap would open balloons for earlier items too.
            if (_helpCaducidadClick != null)
            {
                helpCaducidad.Click -= _helpCaducidadClick;
            }

            if (_helpCaducidadRojoClick != null)
            {
                helpCaducidadRojo.Click -= _helpCaducidadRojoClick;
            }

            // Both icons share the one balloon, which is anchored below whichever icon was tapped;
            // the null-conditional call skips showing it if Build returned null.
            _helpCaducidadClick = (sender, e) =>
            {
                hintInfo?.ShowAlignBottom(helpCaducidad);
            };

            _helpCaducidadRojoClick = (sender, e) =>
            {
                hintInfo?.ShowAlignBottom(helpCaducidadRojo);
            };

            // The handlers are attached only after being stored in the fields, so the next
            // BindData can detach exactly these delegates.
            helpCaducidad.Click += _helpCaducidadClick;
            helpCaducidadRojo.Click += _helpCaducidadRojoClick;

        }
    }

    #endregion
}
