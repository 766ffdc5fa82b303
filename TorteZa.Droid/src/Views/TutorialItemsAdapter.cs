/*
 * Pager adapter that creates a new TutorialItemFragment for each position of the list it was
 * given. It reports zero pages when the list is null.
 */
using System.Collections.Generic;
using TorteZa.Core.ViewModels;
using AndroidX.Fragment.App;

namespace TorteZa.Droid.Views
{
    public class TutorialItemsAdapter : FragmentStatePagerAdapter
    {
        List<TutorialItemViewModel> mTutorialItems;

        public TutorialItemsAdapter(FragmentManager fragmentManager, List<TutorialItemViewModel> tutorialItems) : base(fragmentManager)
        {
            mTutorialItems = tutorialItems;
        }

        public override int Count
        {
            get
            {
                if (mTutorialItems != null)
                {
                    return mTutorialItems.Count;
                }
                return 0;
            }
        }

        public override Fragment GetItem(int position)
        {
            // The fragment is built from a serialized copy of the item, not from a shared
            // reference.
            return TutorialItemFragment.NewInstance(mTutorialItems[position]);
        }
    }
}
