/*
 * Fragment for editing featured operations, with two views fed from the view model's GroupedItems.
 * The first is a recycler that shows groups flattened into header rows followed by their links.
 * The second is a container holding one reorderable list of the featured links. The data comes in
 * twice: once through the binding to this view's GroupedItems property, whose setter rebuilds the
 * recycler, and once through a PropertyChanged handler that also rebuilds the container. The
 * reorder listener records where a drag starts and ends and passes that move to the view model's
 * MoverOperacion once the drag finishes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_host_fragment_content_menu, true)]
    public class EditarOperacionesDestacadasView : BaseFragment<EditarOperacionesDestacadasViewModel>
    {
        private View view;
        private MvxRecyclerView rvOperativas;
        /// <summary>
        /// Holds the reorderable featured block; PopulateOperativas empties and refills it, and it
        /// is hidden when no featured section is found.
        /// </summary>
        private LinearLayout operativasContainer;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            operativasContainer = view.FindViewById<LinearLayout>(Resource.Id.operativas_container);
            rvOperativas = view.FindViewById<MvxRecyclerView>(Resource.Id.rvOperativas);

            // The binding pushes the view model's GroupedItems into this view's property, whose
            // setter sets the recycler source.
            var set = this.CreateBindingSet<EditarOperacionesDestacadasView, EditarOperacionesDestacadasViewModel>();
            rvOperativas.SetLayoutManager(new LinearLayoutManager(this.Context));

            set.Bind(this).For(v => v.GroupedItems).To(vm => vm.GroupedItems);
            set.Apply();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed here and removed in OnPause, so the handler only runs while the fragment
            // is resumed.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Re-raising GroupedItems replays the handler for data that arrived while paused,
            // rebuilding both the container and the list.
            if (ViewModel?.GroupedItems != null)
                ViewModel.RaisePropertyChanged("GroupedItems");
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty collection leaves the current views as they were.
            if (e.PropertyName == nameof(ViewModel.GroupedItems)
                && ViewModel.GroupedItems != null
                && ViewModel.GroupedItems.Any())
            {
                // Only the first group is checked here: if it has no items, the featured block is
                // hidden whatever the other groups hold.
                if (ViewModel.GroupedItems.ElementAt(0).Any())
                {
                    // Each group's first item decides whether the group is the featured section;
                    // a group with no items is skipped, and with no featured section the block is
                    // hidden.
                    var seccionDestacados = ViewModel.GroupedItems.Where(x => x.FirstOrDefault()?.SeccionDestacados == true).FirstOrDefault();
                    if (seccionDestacados != null)
                        PopulateOperativas(seccionDestacados.Key, seccionDestacados.Mensaje);
                    else
                        operativasContainer.Visibility = ViewStates.Gone;
                }
                else
                {
                    operativasContainer.Visibility = ViewStates.Gone;
                }
                // Assigning the property runs IniciarListOperativas, which sets the recycler
                // source from these same groups.
                GroupedItems = ViewModel.GroupedItems;
                rvOperativas.ItemsSource = GetFlattenedList(GroupedItems);
            }

        }

        /// <summary>
        /// Does nothing until both the groups and the recycler exist.
        /// </summary>
        private void IniciarListOperativas()
        {
            if (GroupedItems != null && rvOperativas != null)
            {
                var flattenedList = GetFlattenedList(GroupedItems);
                rvOperativas.ItemsSource = flattenedList;
            }
        }

        /// <summary>
        /// Each group adds a header followed by its items, but only when its Mensaje is null or
        /// empty. For example, group A with no message and 2 items plus group B with message "x"
        /// and 3 items gives [headerA, a1, a2].
        /// </summary>
        private List<object> GetFlattenedList(ObservableCollection<OperativasDestacadasGroup> groupedList)
        {
            var flattenedList = new List<object>();
            if (groupedList == null)
                return flattenedList;

            foreach (var group in groupedList)
            {
                var groupHeader = new HeaderOperativasGroup
                {
                    Mensaje = group.Mensaje,
                    Titulo = group.Key,
                    AñadirEliminarEnlaceCommand = group.AñadirEliminarEnlaceCommand
                };
                if (string.IsNullOrEmpty(group.Mensaje))
                {
                    flattenedList.Add(groupHeader);
                    flattenedList.AddRange(group);
                }
            }
            return flattenedList;
        }

        /// <summary>
        /// Wraps the featured list in a frame built from simple_list_operativas and adds it to the
        /// container. If the frame is already attached, the title, HTML message and reorderable
        /// list are filled in at once; otherwise that setup waits for the attach event.
        /// </summary>
        private View SetupListaOperaciones(List<EnlaceOperacionDestacada> operacionesDestacadas, string titulo, string mensaje)
        {

            MvxFrameControl frameView = new MvxFrameControl(Resource.Layout.simple_list_operativas, Context);
            frameView.DataContext = operacionesDestacadas;
            frameView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            operativasContainer.AddView(frameView);
            if (frameView.IsAttachedToWindow)
            {
                frameView.FindViewById<CustomTextView>(Resource.Id.tvTituloOperativas).Text = titulo;
                var textMensaje = frameView.FindViewById<CustomTextView>(Resource.Id.tvMensajeOperativas);
                textMensaje.SetTextColor(Resources.GetColor(Resource.Color.text));
                textMensaje.HtmlText = mensaje;
                var listView = frameView.FindViewById<NonScrollableRadListView>(Resource.Id.rvSimpleOperativas);
                // The reorder behavior reports drags to the listener, which calls the view model's
                // MoverOperacion with the start and end positions.
                var behavior = new Com.Telerik.Widget.List.ItemReorderBehavior();
                Func<int, int, System.Threading.Tasks.Task> MoveMethod = ViewModel.MoverOperacion;
                behavior.AddListener(new OperacionDestacadaItemReorderListener(frameView, MoveMethod));
                listView.AddBehavior(behavior);
                // The adapter gets its own list built with ToList, plus the view model's
                // add/remove command for each row.
                listView.SetAdapter(new OperativasDestacadasReordenablesListViewAdapter(operacionesDestacadas.ToList(), ViewModel.AñadirEliminarEnlaceCommand));

            }
            else
            {
                // The handler removes itself after it runs, so this deferred setup happens once
                // per frame.
                frameView.ViewAttachedToWindow += ModuleView_ViewAttachedToWindow;
            }
            return frameView;
        }

        /// <summary>
        /// Deferred setup for a frame attached after creation. It takes the data context as the
        /// list of featured operations and the title from the featured section group.
        /// </summary>
        private void ModuleView_ViewAttachedToWindow(object sender, View.ViewAttachedToWindowEventArgs e)
        {
            MvxFrameControl modView = (MvxFrameControl)e.AttachedView;
            var operaciones = (List<EnlaceOperacionDestacada>)modView.DataContext;
            // Uses the same lookup as the PropertyChanged handler; if no featured group is found,
            // the title is set to null.
            var group = ViewModel.GroupedItems?.FirstOrDefault(x => x.FirstOrDefault()?.SeccionDestacados == true);
            modView.FindViewById<CustomTextView>(Resource.Id.tvTituloOperativas).Text = group?.Key;
            var listView = modView.FindViewById<NonScrollableRadListView>(Resource.Id.rvSimpleOperativas);
            var behavior = new Com.Telerik.Widget.List.ItemReorderBehavior();
            Func<int, int, System.Threading.Tasks.Task> MoveMethod = ViewModel.MoverOperacion;
            behavior.AddListener(new OperacionDestacadaItemReorderListener(modView, MoveMethod));
            listView.AddBehavior(behavior);
            listView.SetAdapter(new OperativasDestacadasReordenablesListViewAdapter(operaciones.ToList(), ViewModel.AñadirEliminarEnlaceCommand));
            // Unsubscribing stops a later re-attach from adding a second reorder behavior and
            // adapter.
            modView.ViewAttachedToWindow -= ModuleView_ViewAttachedToWindow;
        }

        /// <summary>
        /// Collects the links from every group that have both Destacado and SeccionDestacados set.
        /// If there are none, the container stays visible but empty.
        /// </summary>
        private void PopulateOperativas(string titulo, string mensaje)
        {
            operativasContainer.Visibility = ViewStates.Visible;
            operativasContainer.RemoveAllViews();
            var operacionesDestacadas = new List<EnlaceOperacionDestacada>();
            foreach (var enlacesGroup in ViewModel.GroupedItems)
            {
                foreach (var enlace in enlacesGroup)
                {
                    if (enlace.Destacado && enlace.SeccionDestacados)
                    {
                        operacionesDestacadas.Add(enlace);
                    }
                }
            }
            if (operacionesDestacadas.Any())
            {
                SetupListaOperaciones(operacionesDestacadas, titulo, mensaje);
            }
        }

        /// <summary>
        /// Binding target: each assignment rebuilds the recycler source.
        /// </summary>
        public ObservableCollection<OperativasDestacadasGroup> GroupedItems
        {
            get => _GroupedItems;
            set
            {
                _GroupedItems = value;
                IniciarListOperativas();
            }
        }
        protected override int FragmentId => Resource.Layout.fragment_editar_operativas_destacadas;

        ObservableCollection<OperativasDestacadasGroup> _GroupedItems;
    }

    /// <summary>
    /// Tracks one drag at a time. For example, a drag that starts at 2 and passes 3 on its way to 4
    /// ends with MoveMethod(2, 4). A drag that returns to 2 makes no call. The returned Task is not
    /// awaited.
    /// </summary>
    public class OperacionDestacadaItemReorderListener : Java.Lang.Object, Com.Telerik.Widget.List.ItemReorderBehavior.IItemReorderListener
    {
        MvxFrameControl ParentView;
        Func<int, int, System.Threading.Tasks.Task> MoveMethod;
        /// <summary>
        /// OnReorderStarted resets both positions, so a drag that never moves leaves them equal.
        /// </summary>
        int initialPosition = 0;
        int finalPosition = 0;

        public OperacionDestacadaItemReorderListener(MvxFrameControl parentView, Func<int, int, System.Threading.Tasks.Task> moveMethod)
        {
            ParentView = parentView;
            MoveMethod = moveMethod;
        }
        public void OnReorderFinished()
        {
            if (initialPosition != finalPosition)
                MoveMethod(initialPosition, finalPosition);
        }

        public void OnReorderItem(int fromIndex, int toIndex)
        {
            finalPosition = toIndex;
        }

        public void OnReorderStarted(int position)
        {
            initialPosition = position;
            finalPosition = position;
        }
    }
}
