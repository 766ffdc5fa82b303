/*
 * Shows one conversation's messages for MiGestorConversacionesChatViewModel as a fragment in
 * MainViewModel's innerContent container. The view model exposes Mensajes as groups.
 * SetItemsSource flattens them into group keys, each followed by its messages, and assigns the
 * result to rvChat, whose MyGestorRecyclerAdapter picks a document layout per position. While
 * resumed, the fragment listens to PropertyChanged and DragScrollToBottomRequested, shrinks the
 * toolbar title, and toggles the edit-subject menu item through PuedeEditarAsunto. OnPause undoes
 * all of this.
 */
using Android.App;
using Android.OS;
using Android.Views;
using System;
using Android.Content;
using System.ComponentModel;
using MvvmCross.DroidX.RecyclerView;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Object = Java.Lang.Object;
using AndroidX.RecyclerView.Widget;
using Java.Lang;
using System.Collections.Generic;
using TorteZa.Core.Models;
using System.Linq;
using Activity = Android.App.Activity;
using Android.Util;
using Android.Widget;
using Android.Graphics;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.innerContent, true)]
    public class MiGestorConversacionesChatView : BaseFragment<MiGestorConversacionesChatViewModel>
    {
        private View view;
        private MyGestorRecyclerAdapter adapter;
        private MvxRecyclerView rvChat;
     
        protected override int FragmentId => Resource.Layout.view_migestor_conversaciones_chat;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            rvChat = view.FindViewById<MvxRecyclerView>(Resource.Id.rvChat);
            // No header, footer or no-data layout ids are given, so the adapter keeps its zero
            // defaults.
            adapter = new MyGestorRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext, this.ViewLifecycleOwner);
            rvChat.Adapter = adapter;
            // Fills the list at once if Mensajes is already loaded; later changes arrive through
            // ViewModel_PropertyChange.
            SetItemsSource();
            // Without this flag the host activity would not call OnCreateOptionsMenu or
            // OnPrepareOptionsMenu for this fragment.
            HasOptionsMenu = true;
            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            this.SetStyleToolbarReducido();
            // These subscriptions are removed again in OnPause, so the handlers run only while the
            // fragment is resumed and are not added twice on repeated resumes.
            this.ViewModel.PropertyChanged += this.ViewModel_PropertyChange;
            this.ViewModel.DragScrollToBottomRequested += ViewModel_DragScrollToBottomRequested;
        }
        public override void OnPause()
        {
            this.RestoreStyleToolbarReducido();
            this.ViewModel.PropertyChanged -= this.ViewModel_PropertyChange;
            this.ViewModel.DragScrollToBottomRequested -= ViewModel_DragScrollToBottomRequested;
            base.OnPause();
        }

        /// <summary>
        /// A new Mensajes value rebuilds the list and Title refreshes the toolbar title.
        /// PuedeEditarAsunto invalidates the menu so OnPrepareOptionsMenu runs again.
        /// </summary>
        private void ViewModel_PropertyChange(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.ViewModel.Mensajes))
                this.SetItemsSource();
            else if (e.PropertyName == nameof(this.ViewModel.Title))
                base.SetTitleFromViewModel();
            else if (e.PropertyName == nameof(this.ViewModel.PuedeEditarAsunto))
                Activity.InvalidateOptionsMenu();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu_migestor_conversaciones_chat, menu);
        }
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // ViewModel can still be null here; in that case the edit item keeps the visibility it
            // was inflated with.
            if(this.ViewModel != null)
            {
                menu.FindItem(Resource.Id.miEditarAsunto).SetVisible(this.ViewModel.PuedeEditarAsunto);
            }
            base.OnPrepareOptionsMenu(menu);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Both known items run their command without a parameter. Every path, unknown ids
            // included, returns true.
            switch (item.ItemId)
            {
                case Resource.Id.miIrADocumentos:
                    this.ViewModel.IrADocumentosCommand.Execute();
                    break;
                case Resource.Id.miEditarAsunto:
                    this.ViewModel.EditarAsuntoCommand.Execute();
                    break;
                default:
                    return true;
            }
            return true;
        }

        private void SetItemsSource()
        {
            // Does nothing while Mensajes or rvChat is null, so a property change arriving before
            // the view exists is skipped.
            if (this.ViewModel.Mensajes != null)
            {
                if (this.rvChat != null)
                this.rvChat.ItemsSource = this.GetFlattenedList(this.ViewModel.Mensajes.ToList());
               
            }
        }

        /// <summary>
        /// Produces header-then-items order: group A with 2 messages and group B with 1 give [A,
        /// a1, a2, B, b1]. A null input yields an empty list.
        /// </summary>
        private List<object> GetFlattenedList(IList<ItemGroup<MiGestorConversacionMensajeChatItemViewModel>> groupedList)
        {
            var list = new List<object>();
            if (groupedList == null) return list;
            foreach (var grupo in groupedList)
            {
                list.Add(grupo.Key);
                list.AddRange(grupo);
            }
            return list;
        }

        private void ViewModel_DragScrollToBottomRequested(object sender, System.EventArgs e)
        {
            // Relies on ItemsSource having been set by SetItemsSource as a List<object>. With the
            // five-entry list above it scrolls to index 4; nothing happens if no list has been
            // assigned.
            var lista = (List<object>)this.rvChat.ItemsSource;
            if (lista != null)
            {
                this.rvChat?.ScrollToPosition(lista.Count - 1);
            }
        }

        /// <summary>
        /// Switches the activity's medium toolbar title to the regular font at 12sp while this chat
        /// is shown. It is skipped if the activity has no such view.
        /// </summary>
        private void SetStyleToolbarReducido()
        {
            var txtMedium = ((Activity)this.Activity).FindViewById<CustomTextView>(Resource.Id.toolbarTitleMedium);
            if (txtMedium != null)
            {

                txtMedium.SetCustomTextFont(this.Context, "fonts/Talvotix-Regular");
                txtMedium.SetTextSize(ComplexUnitType.Sp, 12f);
            }
        }
        /// <summary>
        /// Puts back the bold font at 16sp on pause, so the shared activity toolbar regains its
        /// usual title style for other screens.
        /// </summary>
        private void RestoreStyleToolbarReducido()
        {
            var txtMedium = ((Activity)this.Activity).FindViewById<CustomTextView>(Resource.Id.toolbarTitleMedium);
            if (txtMedium != null)
            {

                txtMedium.SetCustomTextFont(this.Context, "fonts/Talvotix-Bold");
                txtMedium.SetTextSize(ComplexUnitType.Sp, 16);
            }
        }
    }


}
