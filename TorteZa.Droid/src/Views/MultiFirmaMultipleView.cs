/*
 * Fragment for MultiFirmaMultipleViewModel that lists pending signing operations in a recycler
 * view and keeps an expandable section in step with the view model's OperacionesPendientesExpanded
 * flag. The binding set pushes the flag into OperacionesPendientesExpandedHelper, which opens or
 * closes the section, and the user's toggles reach the view model through OnExpandedChanged. Event
 * handlers are attached in OnResume and removed in OnPause. The list is filled on resume and again
 * whenever OperacionesPendientesFirma changes.
 */
using System.ComponentModel;
using System.Linq;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views;

[MvxFragmentPresentation(
	typeof(MainViewModel),
	Resource.Id.content_frame,
	true)]


public class MultiFirmaMultipleView : BaseFragment<MultiFirmaMultipleViewModel>
{
	private ExpandableLayout elSeleccionarOperaciones;
	private MvxRecyclerView rvOperacionesPendientes;
	private MultiFirmaMultiplePantallaPrincipalAdapter _adapterPendientes;
	private View view;
	private bool _operacionesPendientesExpandedHelper;

	protected override int FragmentId => Resource.Layout.fragment_multifirma_multiple;

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
	{
		view = base.OnCreateView(inflater, container, savedInstanceState);

		rvOperacionesPendientes = view.FindViewById<MvxRecyclerView>(Resource.Id.rvOperacionesPendientes);
		_adapterPendientes = new MultiFirmaMultiplePantallaPrincipalAdapter(Context, BindingContext);
		rvOperacionesPendientes.Adapter = _adapterPendientes;


		this.elSeleccionarOperaciones = view.FindViewById<ExpandableLayout>(Resource.Id.elSeleccionarOperaciones);

		var set = this.CreateBindingSet<MultiFirmaMultipleView, MultiFirmaMultipleViewModel>();
		// This binding feeds the helper property. Toggles made in the layout go back to the view
		// model through Expandable_OnExpandedChanged instead.
		set.Bind(this).For(v => v.OperacionesPendientesExpandedHelper).To(vm => vm.OperacionesPendientesExpanded);
		set.Apply();

		return view;
	}

	public bool OperacionesPendientesExpandedHelper
	{
		get => _operacionesPendientesExpandedHelper;
		set
		{
			_operacionesPendientesExpandedHelper = value;
			if (OperacionesPendientesExpandedHelper)
				elSeleccionarOperaciones?.ShowNow();
			else
				elSeleccionarOperaciones?.HideNow();
		}
	}

	public override void OnResume()
	{
		base.OnResume();

		// Subscribing here and unsubscribing in OnPause leaves one handler of each kind attached
		// per resume, so a paused fragment reacts to neither toggles nor view-model changes.
		this.elSeleccionarOperaciones.OnExpandedChanged += Expandable_OnExpandedChanged;

		this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

		InitDataListView();


	}

	public override void OnPause()
	{
		this.elSeleccionarOperaciones.OnExpandedChanged -= Expandable_OnExpandedChanged;

		this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

		base.OnPause();
	}

	private void Expandable_OnExpandedChanged(object sender, bool e)
	{
		// e carries the section's new expanded state, and it is copied into the view model flag.
		if (sender == this.elSeleccionarOperaciones)
			this.ViewModel.OperacionesPendientesExpanded = e;

	}
	private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// Only a change to the operations collection reassigns the source, so the adapter shows
		// the new collection.
		if (e.PropertyName == nameof(this.ViewModel.OperacionesPendientesFirma))
			SetDataInListView();
	}

	private void SetDataInListView()
	{
		rvOperacionesPendientes.ItemsSource = ViewModel.OperacionesPendientesFirma;
	}

	private void InitDataListView()
	{
		// A null or empty collection leaves the current ItemsSource untouched. SetDataInListView,
		// by contrast, assigns whatever the view model holds.
		if (ViewModel?.OperacionesPendientesFirma != null && ViewModel.OperacionesPendientesFirma.Any())
		{
			rvOperacionesPendientes.ItemsSource = ViewModel.OperacionesPendientesFirma;
		}
	}
}
