using AndroidX.DrawerLayout.Widget;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views;

/// <summary>
/// Toolbar activity whose layout holds a side drawer (drawer_layout): the drawer opens and closes
/// from code, can be locked closed, and tells the screen when it has opened.
/// </summary>
public abstract class BaseDrawerActivity<TViewModel> : BaseToolbarActivity<TViewModel>
    where TViewModel : IBaseViewModel
{
    protected DrawerLayout mDrawerLayout;

    public override void SetContentView(int layoutResId)
    {
        base.SetContentView(layoutResId);

        mDrawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
        if (mDrawerLayout != null)
            mDrawerLayout.DrawerOpened += (sender, e) => OnDrawerMenuFragmentOpened();
    }

    public abstract void OpenDrawer();

    public abstract void CloseDrawer();

    protected virtual void OnDrawerMenuFragmentOpened()
    {
    }

    public void LockDrawerMenu()
    {
        mDrawerLayout?.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
    }

    public void UnlockDrawerMenu()
    {
        mDrawerLayout?.SetDrawerLockMode(DrawerLayout.LockModeUnlocked);
    }
}
