/*
 * Lets the user pick up to five Bizum recipients from the device address book and from frequent
 * contacts fetched through a manager, then hands the picks back to the caller. Initialize loads
 * both sources at the same time, marks each item whose phone matches the incoming selection, and
 * fills the flat _todosContactos list that the other members read. Two mutually exclusive tab
 * flags and the filter text decide which subset is grouped by first letter into Contactos for
 * display. Tapping an item flips its Seleccionado flag in place; Continuar collects the flagged
 * items, while cancel and back return the input selection unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers.Contactos;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Contacto;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels;

public class BizumAgendaViewModel : BaseReturnableWizardViewModel<BizumAgendaViewModelArgs, List<Bizum.BizumDestinatarioViewModel>>
{
    /// <summary>
    /// Flat list of every loaded item, from the address book and from frequent contacts; filters
    /// and tabs only derive views of it.
    /// </summary>
    private IList<BizumContactoSeleccionableItemViewModel> _todosContactos;
    /// <summary>
    /// Number of incoming selections whose phone matches no loaded item; it is added to the
    /// selection count so that they still use up places under the limit of five.
    /// </summary>
    private int contactosAñadidosPreviamenteSinAgenda;
    private IList<ItemGroup<BizumContactoSeleccionableItemViewModel>> _contactos;
    private bool _noData;
    private IMvxAsyncCommand<BizumContactoSeleccionableItemViewModel> _seleccionarContactoCommand;
    private string _filtroTexto = string.Empty;
    private bool _contactosFrecuentesSeleccionado = false;
    private bool _todosContactosSeleccionado = false;
    private IMvxCommand _seleccionarContactosFrecuentesCommand;
    private IMvxCommand _seleccionarTodosContactosCommand;
    private IMvxAsyncCommand _ContinuarCommand;

    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;

    public BizumAgendaViewModel()
    { }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText(nameof(Title));
            CargandoStr = GetLocalizedText(nameof(CargandoStr));

            var contactosFrecuentesManager = Mvx.IoCProvider.Resolve<IContactosFrecuentesBizumManager>();
            var _contactoManager = Mvx.IoCProvider.Resolve<IContactosManager>();
            // The frequent-contacts request starts before the permission check, so it keeps
            // running while the user answers the permission prompt.
            var responseContactosFrecuentesTask = contactosFrecuentesManager.ObtenerContactosFrecuentes();

            // Without contacts permission the address book counts as an empty list, and only
            // frequent contacts are offered.
            var cargaAgenda = await TienePermisosAgenda() ? _contactoManager.GetAllContacts() : Task.FromResult(new List<ContactoItemViewModel>());

            await Task.WhenAll(cargaAgenda, responseContactosFrecuentesTask);

            var agenda = await cargaAgenda;
            var contactosFrecuentes = await responseContactosFrecuentesTask;

            // Copies the caller's selection, or uses an empty list when there is no input, so that
            // the matching below never sees null.
            var seleccionados = new List<BizumDestinatarioViewModel>(InputParameter?.Seleccionados ?? new List<BizumDestinatarioViewModel>());
            var todosSelectables = new List<BizumContactoSeleccionableItemViewModel>();

            // Address-book phones are compared with the selection exactly as stored, with no
            // formatting applied.
            foreach (var c in agenda)
            {
                todosSelectables.Add(new BizumContactoSeleccionableItemViewModel(
                    c,
                    seleccionados.Any(s => s.Telefono == c.Telefono)
                ));
            }

            if (contactosFrecuentes?.ContactosFrecuentes != null && contactosFrecuentes.ContactosFrecuentes.Any())
            {
                todosSelectables.AddRange(MappingContactosFrecuentes(contactosFrecuentes?.ContactosFrecuentes, seleccionados));
            }

            _todosContactos = todosSelectables;
            // Example: with three incoming selections, one of them a phone in neither source, the
            // count is 1, so the user can then select at most four loaded items.
            contactosAñadidosPreviamenteSinAgenda = seleccionados.Count(t =>
                        !_todosContactos.Any(c => c.Telefono == t.Telefono));

            // Opens on the all-contacts tab, which also builds the first grouped list.
            SeleccionarTabPorDefecto();

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(
                    ex,
                    true,
                    "Client Operation",
                    "",
                    -1,
                    "https://www.banco.example/forms/informacion");
        }
        finally
        {
            // Runs on both success and failure, so the busy indicator is always cleared.
            IsBusy = false;
        }
    }

    /// <summary>
    /// Formats each frequent phone through the contacts manager, drops entries whose formatted
    /// phone is null or empty, marks the rest as Frecuente and preselects them by comparing the
    /// formatted phone. The result is sorted by name.
    /// </summary>
    private List<BizumContactoSeleccionableItemViewModel> MappingContactosFrecuentes(IEnumerable<ContactosFrecuentesBizum> contactosFrecuentes, List<BizumDestinatarioViewModel> seleccionados)
    {
        List<BizumContactoSeleccionableItemViewModel> lista = new();
        var _contactoManager = Mvx.IoCProvider.Resolve<IContactosManager>();
        foreach (var contacto in contactosFrecuentes)
        {
            var telefono = _contactoManager.FormatearNumeroTelefono(contacto.Telefono);
            if (!string.IsNullOrEmpty(telefono))
            {
                ContactoItemViewModel contactoItemViewModel = new()
                {
                    Nombre = contacto.Nombre,
                    Telefono = telefono
                };
                lista.Add(new BizumContactoSeleccionableItemViewModel(
                  contactoItemViewModel,
                  seleccionados.Any(s => s.Telefono == contactoItemViewModel.Telefono))
                { Frecuente = true });
            }
        }

        return lista?.OrderBy(c => c.Nombre).ToList();
    }

    /// <summary>
    /// Asks for contacts-read permission only when it is not already granted; returns true only
    /// when the final status is Granted.
    /// </summary>
    private async Task<bool> TienePermisosAgenda()
    {
        PermissionStatus status = await Permissions.CheckStatusAsync<Permissions.ContactsRead>();
        if (status != PermissionStatus.Granted)
        {
            status = await Permissions.RequestAsync<Permissions.ContactsRead>();
        }

        return status == PermissionStatus.Granted;
    }

    private void SeleccionarTabPorDefecto()
    {
        SeleccionarTodosContactosCommand.Execute();
    }

    public IList<ItemGroup<BizumContactoSeleccionableItemViewModel>> Contactos
    {
        get => _contactos;
        // NoData follows every assignment and is true for a null or empty list.
        set { SetProperty(ref _contactos, value); NoData = value is null || !value.Any(); }
    }

    /// <summary>
    /// Groups by the first character of the name. A null or empty name becomes its own key (null or
    /// empty). Groups keep the order in which their first member appears and are numbered from 0,
    /// so a list ordered "Ana, Luis, Alba" gives A=0 holding Ana and Alba, and L=1.
    /// </summary>
    private IList<ItemGroup<BizumContactoSeleccionableItemViewModel>> AgruparContactosPorInicial(IEnumerable<BizumContactoSeleccionableItemViewModel> contactos)
    {
        var group = contactos?.GroupBy(c => string.IsNullOrEmpty(c.Nombre) ? c.Nombre : c.Nombre.Substring(0, 1));
        var grupos = new List<ItemGroup<BizumContactoSeleccionableItemViewModel>>();
        if (group != null)
        {
            for (int k = 0; k < group.Count(); k++)
            {
                var alpha = group.ElementAt(k);
                grupos.Add(new ItemGroup<BizumContactoSeleccionableItemViewModel>(k, alpha.Key, alpha.AsEnumerable()));
            }
        }

        return grupos;
    }

    public bool NoData
    {
        get => _noData;
        set => SetProperty(ref _noData, value);
    }

    public IMvxAsyncCommand<BizumContactoSeleccionableItemViewModel> SeleccionarContactoCommand
    {
        get
        {
            _seleccionarContactoCommand ??= new MvxAsyncCommand<BizumContactoSeleccionableItemViewModel>(async (contacto) =>
                    await ExecuteSeleccionarContactoCommand(contacto), (contacto) =>
                    CanExecuteSeleccionarContactoCommand(contacto));
            return _seleccionarContactoCommand;
        }
    }

    private async Task ExecuteSeleccionarContactoCommand(BizumContactoSeleccionableItemViewModel selectable)
    {
        try
        {
            if (ValidarTelefono(selectable.Telefono))
            {
                if (!selectable.Seleccionado)
                {
                    // Example: two outside selections plus three selected items give 5, which is
                    // not below 5, so the limit alert is shown rather than a sixth selection.
                    if (_todosContactos.Where(c => c.Seleccionado).Count() + contactosAñadidosPreviamenteSinAgenda < 5)
                    {
                        selectable.Seleccionado = true;
                    }
                    else
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("MaximoContactos"), "", GetLocalizedSharedText("Ok"));
                    }
                }
                else
                {
                    selectable.Seleccionado = false;
                }
            }
            else
            {
                // Numbers that fail the mobile-phone check cannot be selected and trigger an error
                // alert.
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("TelefonoError"), "", GetLocalizedSharedText("Ok"));
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(
                    ex,
                    false,
                    "Client Operation",
                    "",
                    -1,
                    "https://www.banco.example/forms/informacion");
        }
    }

    private bool CanExecuteSeleccionarContactoCommand(
        BizumContactoSeleccionableItemViewModel contacto)
    {
        return contacto != null;
    }

    private bool ValidarTelefono(string telefono)
    {
        var resultado = Mvx.IoCProvider.Resolve<IValidatorService>();

        return resultado.ValidarTelefonoMovil(telefono);
    }

    public string FiltroTexto
    {
        get { return _filtroTexto; }
        set
        {
            SetProperty(ref _filtroTexto, value);
            // The rest of the setter runs on every assignment, even when the value does not
            // change, so setting an empty string always rebuilds the list.
            if (!string.IsNullOrEmpty(FiltroTexto))
            {
                // Matches the name without regard to case, or the raw phone text as a substring;
                // either match is enough.
                var enumerable = _todosContactos.Where(c => (c.Nombre ?? string.Empty).ToLower().Contains(FiltroTexto.ToLower()) || c.Telefono.Contains(FiltroTexto));
                // Results stay on the current tab: frequent items when the frequent tab flag is
                // set, otherwise non-frequent items.
                Contactos = AgruparContactosPorInicial(enumerable.Where(c => c.Frecuente == ContactosFrecuentesSeleccionado));
            }
            else
            {
                Contactos = AgruparContactosPorInicial(_todosContactos.Where(c => c.Frecuente == ContactosFrecuentesSeleccionado));
            }
        }
    }

    public bool ContactosFrecuentesSeleccionado
    {
        get => _contactosFrecuentesSeleccionado;
        set
        {
            SetProperty(ref _contactosFrecuentesSeleccionado, value);

            // Setting one tab flag to true clears the other, while setting it to false leaves the
            // other as it is.
            if (value)
            {
                TodosContactosSeleccionado = false;
            }
        }
    }

    public bool TodosContactosSeleccionado
    {
        get => _todosContactosSeleccionado;
        set
        {
            SetProperty(ref _todosContactosSeleccionado, value);

            if (value)
            {
                ContactosFrecuentesSeleccionado = false;
            }
        }
    }

    public IMvxCommand SeleccionarContactosFrecuentesCommand
    {
        get
        {
            _seleccionarContactosFrecuentesCommand ??= new MvxCommand(() =>
                    ExecuteSeleccionarContactosFrecuentesCommand());
            return _seleccionarContactosFrecuentesCommand;
        }
    }

    private void ExecuteSeleccionarContactosFrecuentesCommand()
    {
        ContactosFrecuentesSeleccionado = true;
        // Clearing the filter rebuilds Contactos through its setter; the next line then sets the
        // frequent list again.
        FiltroTexto = string.Empty;
        Contactos = AgruparContactosPorInicial(_todosContactos?.Where(c => c.Frecuente));
    }

    public IMvxCommand SeleccionarTodosContactosCommand
    {
        get
        {
            _seleccionarTodosContactosCommand ??= new MvxCommand(() =>
                    ExecuteSeleccionarTodosContactosCommand());
            return _seleccionarTodosContactosCommand;
        }
    }

    private void ExecuteSeleccionarTodosContactosCommand()
    {
        TodosContactosSeleccionado = true;
        FiltroTexto = string.Empty;
        // The all-contacts tab shows only non-frequent items, so frequent contacts appear only on
        // their own tab.
        Contactos = AgruparContactosPorInicial(_todosContactos?.Where(c => !c.Frecuente));
    }

    public IMvxAsyncCommand ContinuarCommand
    {
        get
        {
            _ContinuarCommand ??= new MvxAsyncCommand(async () =>
                    await ExecuteContinuarCommand(), () =>
                    CanExecuteContinuarCommand());
            return _ContinuarCommand;
        }
    }

    private async Task ExecuteContinuarCommand()
    {
        try
        {
            // Collects every flagged item on both tabs, whatever the current filter; the result is
            // built only from loaded items.
            var seleccionados = _todosContactos
                .Where(c => c.Seleccionado)
                .Select(c => new BizumDestinatarioViewModel
                {
                    Nombre = c.Nombre,
                    Telefono = c.Telefono
                }).ToList();
            
            await _navigationService.Close(this, seleccionados);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(
                    ex,
                    false,
                    "Client Operation",
                    "",
                    -1,
                    "https://www.banco.example/forms/informacion");
        }
    }

    private bool CanExecuteContinuarCommand()
    {
        return true;
    }

    /// <summary>
    /// Cancel discards any toggles and returns the caller's original selection as a new list, or
    /// null if none was passed.
    /// </summary>
    public override Task<bool> OnCancelRequested()
        => _navigationService.Close(this, InputParameter?.Seleccionados?.ToList());

    public override Task OnBackNavigation()
        => _navigationService.Close(this, InputParameter?.Seleccionados?.ToList());
}
