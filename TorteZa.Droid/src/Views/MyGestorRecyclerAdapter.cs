/*
 * Binds list items for several gestor screens with one adapter, choosing behaviour by checking
 * which view model type the bound DataContext is. Depending on that type, it fills the filter tag
 * strip, runs a load-more command when the last item is bound, shows contact icons, and picks one
 * document-state layout per chat message. All of this happens in OnBindViewHolder, which stores
 * the views it finds in the current holder in fields before changing them. Tag deletions flow back
 * to the matching view model's EliminarFiltroCommand, and the info icon shows a balloon hint built
 * during binding.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Base;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.Util;
using Java.Lang;
using Exception = System.Exception;
using Integer = Java.Lang.Integer;
using Object = System.Object;
using String = System.String;
using AndroidX.Lifecycle;
using Com.Skydoves.Balloon;
using Color = Android.Graphics.Color;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Implements TagsViewMuro.IOnTagDeleteListener so the filter strip can report deletions back
    /// through OnTagDeleted.
    /// </summary>
    public class MyGestorRecyclerAdapter : MvxHeaderRecyclerViewAdapter, TagsViewMuro.IOnTagDeleteListener
    {
        private IMvxAndroidBindingContext mBindingContext;
        /// <summary>
        /// Filter strip from the last holder that contained one; SetFilters writes its tags here.
        /// </summary>
        private TagsViewMuro tvFiltrosAplicados;
        /// <summary>
        /// The document-state rows and contact views below are reassigned on every bind. They are
        /// null when the bound item's layout lacks them.
        /// </summary>
        private LinearLayout lDocumentoAbrir;
        private LinearLayout lDocumentoDescargar;
        private LinearLayout lDocumentoValidando;
        private LinearLayout lDocumentoError;
        private LinearLayout lDocumentoEliminado;
        private Context mContext;
        /// <summary>
        /// Hint balloon rebuilt on binds that reach the info icon; ImageView_Click shows it.
        /// </summary>
        private Balloon hintinfoGestor;
        private ImageView infoGestor;
        private ImageView ivnuevaConversacion;
        private ImageView ivTelefono;
        private ImageView ivEmail;
        private CustomTextView ctnuevaConversacion;
        /// <summary>
        /// Handed to IberBalloonBuilder when the hint balloon is built.
        /// </summary>
        private AndroidX.Lifecycle.ILifecycleOwner mlifecycleOwner;

        /// <summary>
        /// The three layout ids default to 0 and go straight to the base
        /// MvxHeaderRecyclerViewAdapter.
        /// </summary>
        public MyGestorRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext, AndroidX.Lifecycle.ILifecycleOwner lifecycleOwner, int headerResourceId = 0, int footerResourceId = 0, int nodataResourceId = 0) : base(bindingContext, headerResourceId, footerResourceId, nodataResourceId)
        {   
            this.mContext = context;
            this.mlifecycleOwner = lifecycleOwner;
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The base adapter binds the item first; everything below only adjusts views in the
            // bound holder.
            base.OnBindViewHolder(holder, position);
            // A new builder is created on each bind, with its text treated as HTML.
            var builder = IberBalloonBuilder.Create(mContext, this.mlifecycleOwner);
            builder.SetTextIsHtml(true);
            // The icon is looked up only until it is found once. After that, the icon stored from
            // the first holder that had it keeps being used.
            if (this.infoGestor == null)
            {
                this.infoGestor = holder.ItemView.FindViewById<ImageView>(Resource.Id.btnInfoGestorConversacion);
            }
            if (this.infoGestor != null)
            {
                // Rebuilds the hint balloon and attaches ImageView_Click to the stored icon.
                this.hintinfoGestor = builder
                   .SetText("Puedes cambiar de gestor de forma rápida pulsando sobre el nombre")
                   .Build();
                infoGestor.Click += this.ImageView_Click;
            }
            #region Conversaciones
            // conversaciones
            if (holder.ItemViewType == -100)
            {
                // Items of view type -100 are where the TagsViewMuro strip is looked for, and this
                // adapter registers as its delete listener. The first of four view model types
                // matching the DataContext supplies FiltrosAplicados.
                this.tvFiltrosAplicados = holder.ItemView.FindViewById<TagsViewMuro>(Resource.Id.TagsViewMuro);
                if (this.tvFiltrosAplicados != null)
                    this.tvFiltrosAplicados.setOnTagDeleteListener(this);
                var viewModelConv = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorConversacionesViewModel;
                if (viewModelConv != null)
                    this.SetFilters(viewModelConv.FiltrosAplicados);
                else
                {
                    var viewModelCita = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorCitasViewModel;
                    if (viewModelCita != null)
                        this.SetFilters(viewModelCita.FiltrosAplicados);
                    else
                    {
                        var viewModelDoc = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorDocumentosCompartidosViewModel;
                        if (viewModelDoc != null)
                            this.SetFilters(viewModelDoc.FiltrosAplicados);
                        else
                        {
                            var viewModelconAdj = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorConversacionesAdjuntosViewModel;
                            if (viewModelconAdj != null)
                                this.SetFilters(viewModelconAdj.FiltrosAplicados);
                        }
                    }
                }
                    
            }
            // Detección de aparición del ultimo elemento parta cargar mas resultados listas
            if (holder.ItemViewType == 0)
            {
                // For view type 0, each of four view model types is checked. On a match, if the
                // bound position equals its list count minus one, its load-more command runs.
                // Example: with 20 Conversaciones, binding position 19 runs
                // CargarMasConversacionesCommand. Position 0 never triggers, so a one-item list
                // loads nothing more; a null list makes the nullable comparison false.
                var viewModelConv = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorConversacionesViewModel;
                // conversaciones
                if (viewModelConv != null)
                {
                    // Detectar cuando el último dato aparece en el dispositivo para cargar resultados
                    if (position != 0 && position == (viewModelConv.Conversaciones?.Count() - 1))
                    {
                        viewModelConv.CargarMasConversacionesCommand.Execute();
                    }
                }
                // citas
                var viewModelcitas = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorCitasViewModel;
                if (viewModelcitas != null)
                {
                    // Detectar cuando el último dato aparece en el dispositivo para cargar resultados
                    if (position != 0 && position == (viewModelcitas.Citas?.Count() - 1))
                    {
                        viewModelcitas.CargarMasCitasCommand.Execute();
                    }
                }
                // Documentos
                var viewModelDocumentos = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorDocumentosCompartidosViewModel;
                if (viewModelDocumentos != null)
                {
                    // Detectar cuando el último dato aparece en el dispositivo para cargar resultados
                    if (position != 0 && position == (viewModelDocumentos.Documentos?.Count() - 1))
                    {
                        viewModelDocumentos.CargarMasDocumentosCommand.Execute();
                    }
                }
                // Conversaciones adjuntas
                var viewModelConvAdj = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorConversacionesAdjuntosViewModel;
                // Conversaciones adjuntas compares against its Documentos list and runs
                // CargarMasDocumentosCommand, like the shared-documents case.
                if (viewModelConvAdj != null)
                {
                    // Detectar cuando el último dato aparece en el dispositivo para cargar resultados
                    if (position != 0 && position == (viewModelConvAdj.Documentos?.Count() - 1))
                    {
                        viewModelConvAdj.CargarMasDocumentosCommand.Execute();
                    }
                }
            
            }
            #endregion

            #region Documentos
            // These lookups run for every holder, so each field ends up pointing at a view of the
            // current item or at null.
            this.lDocumentoAbrir = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.lDocumentoAbrir);
            this.lDocumentoDescargar = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.lDocumentoDescargar);
            this.lDocumentoValidando = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.lDocumentoValidando);
            this.lDocumentoError = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.lDocumentoError);
            this.lDocumentoEliminado = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.lDocumentoEliminado);
            this.ctnuevaConversacion = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.ctnuevaConversacion);
            this.ivnuevaConversacion = holder.ItemView.FindViewById<ImageView>(Resource.Id.ivnuevaConversacion);
            this.ivTelefono = holder.ItemView.FindViewById<ImageView>(Resource.Id.ivTelefono);
            this.ivEmail = holder.ItemView.FindViewById<ImageView>(Resource.Id.ivEmail);
            // Contact actions are hidden first because recycled holders keep the visibility set
            // for their previous item. The checks below show them again where they apply.
            if (this.ctnuevaConversacion != null)
            {
                this.ctnuevaConversacion.Visibility = ViewStates.Gone;

            }
            if (this.ivnuevaConversacion != null)
            {
                this.ivnuevaConversacion.Visibility = ViewStates.Gone;

            }
            if (this.ivTelefono != null)
            {
                this.ivTelefono.Visibility = ViewStates.Gone;

            }
            if (this.ivEmail != null)
            {
                this.ivEmail.Visibility = ViewStates.Gone;

            }

            // gestor
            var viewModelGestor = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorConversacionesViewModel;
            // On the conversations screen, icons reappear only when a gestor is selected and its
            // Nombre differs from the upper-cased literal, compared case-sensitively. Email and
            // new-conversation need Email, and the phone icon needs Telefono.
            if (viewModelGestor != null && viewModelGestor.Contacto != null)
            {
                if (viewModelGestor.Contacto.GestorSeleccionado != null && viewModelGestor.Contacto.GestorSeleccionado.Nombre != "Gestor Técnico".ToUpper())
                {
                    if (viewModelGestor.Contacto.Email != null && this.ivEmail != null)
                    {
                        this.ivEmail.Visibility = ViewStates.Visible;
                    }
                    if (viewModelGestor.Contacto.Telefono != null && this.ivTelefono != null)
                    {
                        this.ivTelefono.Visibility = ViewStates.Visible;
                    }
                    if (viewModelGestor.Contacto.Email != null)
                    {
                        if (this.ivnuevaConversacion != null)
                            this.ivnuevaConversacion.Visibility = ViewStates.Visible;
                        if (this.ctnuevaConversacion != null)
                            this.ctnuevaConversacion.Visibility = ViewStates.Visible;
                    }
                }
            }

            // documentos
            var viewModelGestorDocu = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorDocumentosCompartidosViewModel;
            // The same visibility rule applies to the shared-documents screen's Contacto.
            if (viewModelGestorDocu != null && viewModelGestorDocu.Contacto != null)
            {
                if (viewModelGestorDocu.Contacto.GestorSeleccionado != null && viewModelGestorDocu.Contacto.GestorSeleccionado.Nombre != "Gestor Técnico".ToUpper())
                {
                    if (viewModelGestorDocu.Contacto.Email != null && this.ivEmail != null)
                    {
                        this.ivEmail.Visibility = ViewStates.Visible;
                    }
                    if (viewModelGestorDocu.Contacto.Telefono != null && this.ivTelefono != null)
                    {
                        this.ivTelefono.Visibility = ViewStates.Visible;
                    }
                    if (viewModelGestorDocu.Contacto.Email != null)
                    {
                        if (this.ivnuevaConversacion != null)
                            this.ivnuevaConversacion.Visibility = ViewStates.Visible;
                        if (this.ctnuevaConversacion != null)
                            this.ctnuevaConversacion.Visibility = ViewStates.Visible;
                    }
                }
            }

            // documentos mensajes
            if (this.lDocumentoAbrir != null && this.lDocumentoDescargar != null)
            {
                // Chat messages are flattened into the same key-then-messages order the chat
                // fragment assigns to ItemsSource. The adapter position is then used to look up
                // the entry, which is cast to the message view model.
                var viewModelDocs = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorConversacionesChatViewModel;
                if (viewModelDocs != null)
                {
                    var mensajes = new List<object>();
                    if (viewModelDocs.Mensajes != null)
                    {
                        foreach (var grupo in viewModelDocs.Mensajes.ToList())
                        {
                            mensajes.Add(grupo.Key);
                            mensajes.AddRange(grupo);
                        }
                    }
                    var documento = (MiGestorConversacionMensajeChatItemViewModel)mensajes[position];
                   
                    // All five state rows are hidden first, since holders are recycled. At most
                    // one is then shown, chosen by TipoMensaje; any other type leaves all five
                    // hidden.
                    this.lDocumentoAbrir.Visibility = ViewStates.Gone;
                    this.lDocumentoDescargar.Visibility = ViewStates.Gone;
                    this.lDocumentoValidando.Visibility = ViewStates.Gone;
                    this.lDocumentoError.Visibility = ViewStates.Gone;
                    this.lDocumentoEliminado.Visibility = ViewStates.Gone;
                    if (documento.TipoMensaje == MiGestorConversacionTipoMensaje.DOCUMENTO_ABRIR)
                    {
                            this.lDocumentoAbrir.Visibility = ViewStates.Visible;
                            return;
                    }
                    else if (documento.TipoMensaje == MiGestorConversacionTipoMensaje.DOCUMENTO_DESCARGAR)
                    {
                            this.lDocumentoDescargar.Visibility = ViewStates.Visible;
                            return;
                    }
                    else if (documento.TipoMensaje == MiGestorConversacionTipoMensaje.DOCUMENTO_VALIDANDO)
                    {
                            this.lDocumentoValidando.Visibility = ViewStates.Visible;
                            return;
                    }
                    else if (documento.TipoMensaje == MiGestorConversacionTipoMensaje.DOCUMENTO_ERROR)
                    {
                            this.lDocumentoError.Visibility = ViewStates.Visible;
                            return;
                    }
                    else if (documento.TipoMensaje == MiGestorConversacionTipoMensaje.DOCUMENTO_ELIMINADO)
                    {
                            this.lDocumentoEliminado.Visibility = ViewStates.Visible;
                    }
                }
               
            }
            #endregion
        }

        /// <summary>
        /// A null collection clears the strip with an empty list. Otherwise the tags show each
        /// filter's Value in order.
        /// </summary>
        private void SetFilters(ObservableCollection<KeyValueString> filtros)
        {
            var lista = filtros?.Select(filter => filter.Value)?.ToList();
            this.tvFiltrosAplicados?.SetTags((lista ?? new List<string>()));
        }

        /// <summary>
        /// The reported tag position is reduced by one to index FiltrosAplicados, so position 1
        /// removes the first filter. Each view model type is tested separately, and the match
        /// executes EliminarFiltroCommand with that KeyValueString.
        /// </summary>
        public void OnTagDeleted(int position)
        {
            var viewModelConv = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorConversacionesViewModel;
            if(viewModelConv!=null)
            {
                KeyValueString filtro = viewModelConv.FiltrosAplicados[position - 1];
                viewModelConv.EliminarFiltroCommand.Execute(filtro);
            }
            var viewModelCitas = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorCitasViewModel;
            if (viewModelCitas != null)
            {
                KeyValueString filtro = viewModelCitas.FiltrosAplicados[position - 1];
                viewModelCitas.EliminarFiltroCommand.Execute(filtro);
            }
            var viewModelGestor = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorDocumentosCompartidosViewModel;
            if (viewModelGestor != null)
            {
                KeyValueString filtro = viewModelGestor.FiltrosAplicados[position - 1];
                viewModelGestor.EliminarFiltroCommand.Execute(filtro);
            }
            var viewModelGestorAdj = ((IMvxDataConsumer)this.BindingContext).DataContext as MiGestorConversacionesAdjuntosViewModel;
            if (viewModelGestorAdj != null)
            {
                KeyValueString filtro = viewModelGestorAdj.FiltrosAplicados[position - 1];
                viewModelGestorAdj.EliminarFiltroCommand.Execute(filtro);
            }
        }

        /// <summary>
        /// Shows the most recently built hint above the stored info icon; nothing happens if no
        /// icon was ever found.
        /// </summary>
        private void ImageView_Click(object sender, System.EventArgs e)
        {
            if (this.infoGestor != null)
            {
                this.hintinfoGestor?.ShowAlignTop(this.infoGestor);
            }
        }
    }
}
