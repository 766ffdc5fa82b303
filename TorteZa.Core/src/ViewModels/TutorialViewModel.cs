/*
 * Tutorial carousel. Initialize turns the sections of the arguments' TutorialSeccion into
 * TutorialItemViewModel pages, starts at page 0 and sets TotalPages from the item count. Closing
 * marks the news as read for the running app version and then closes the screen. The injected
 * ITutorialManager is disposed whenever the view disappears.
 */
using System;
using System.Collections.Generic;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Microsoft.Maui.ApplicationModel;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class TutorialItemViewModel
{
    public string Image { get; set; }

    public string Title { get; set; }

    public string Message { get; set; }

    /// <summary>
    /// The only image field LoadItems fills; Image stays null on tutorial pages.
    /// </summary>
    public byte[] ImageByteArray { get; set; }
}

public class TutorialViewModel : BaseViewModel<TutorialViewModelArgs>
{
    private readonly ITutorialManager _tutorialManager;

    public string Type { get; set; }

    public TutorialViewModel(ITutorialManager tutorialManager)
    {
        _tutorialManager = tutorialManager;
    }

    private List<TutorialItemViewModel> _Items;

    public List<TutorialItemViewModel> Items
    {
        get { return _Items; }
        set { SetProperty(ref _Items, value); }
    }

    private int _Page;

    public int Page
    {
        get { return _Page; }
        set { SetProperty(ref _Page, value); }
    }

    private int _TotalPages;

    public int TotalPages
    {
        get { return _TotalPages; }
        set { SetProperty(ref _TotalPages, value); }
    }

    private IMvxCommand _CloseTutorialCommand;

    public IMvxCommand CloseTutorialCommand
    {
        get { return _CloseTutorialCommand = _CloseTutorialCommand ?? new MvxCommand(CloseTutorialExecute); }
    }

    public override void Prepare(TutorialViewModelArgs parameter)
    {
        base.Prepare(parameter);
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Type = InputParameter.Type;
            LoadItems();
            Page = 0;
            // With no items this gives zero pages instead of throwing.
            TotalPages = Items == null ? 0 : Items.Count;

            // IsBusy is reset on both paths because there is no finally block.
            IsBusy = false;
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await HandleTalvotixError(ex);
        }
    }

    public void LoadItems()
    {
        // Stays null when there is no tutorial or no section list, so Items ends up null rather
        // than empty.
        List<TutorialItemViewModel> listItems = null;
        var tutorial = InputParameter.Tutorial;

        if (tutorial?.Tutoriales != null)
        {
            listItems = new List<TutorialItemViewModel>();
            foreach (var cTutoItem in tutorial.Tutoriales)
            {
                listItems.Add(new TutorialItemViewModel()
                {
                    ImageByteArray = cTutoItem.Image,
                    Message = cTutoItem.Descripcion,
                    Title = cTutoItem.Titulo
                });
            }
        }

        Items = listItems;
    }

    /// <summary>
    /// Declared async void because MvxCommand takes a synchronous action, and the catch keeps
    /// failures from escaping. If marking the news as read throws, the screen is not closed.
    /// </summary>
    private async void CloseTutorialExecute()
    {
        try
        {
            var novedadesCarruselManager = Mvx.IoCProvider.Resolve<ICarruselNovedadeManager>();
            await novedadesCarruselManager.MarcarNovedadesComoLeidas(VersionTracking.CurrentVersion);
            await _navigationService.Close(this);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    public override void ViewDisappeared()
    {
        base.ViewDisappeared();
        _tutorialManager.Dispose();
    }
}
