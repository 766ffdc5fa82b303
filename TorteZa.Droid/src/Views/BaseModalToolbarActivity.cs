/*
 * A modal variant of the toolbar activity. After a view is set, it sets up the toolbar and
 * progress color, then shows a close icon as the up button.
 */
using System;
using Android;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Provider;
using Android.Content;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views;

public abstract class BaseModalToolbarActivity<TViewModel> : BaseToolbarActivity<TViewModel>
where TViewModel : IBaseViewModel
{
    public override void SetContentView(View view)
    {
        base.SetContentView(view);

        try
        {
            SetUpToolBar();
            CustomizeProgressBar();
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_close);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }
        catch (Exception ex)
        {
            // A failure, such as a null action bar when the layout has no toolbar, is caught here
            // so the content still shows.
            var errorException = ex.Message;
        }
    }
}
