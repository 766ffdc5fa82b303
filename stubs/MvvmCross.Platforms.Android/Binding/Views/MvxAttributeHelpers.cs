// Stand-in for MvvmCross's MvxAttributeHelpers: reads the MvxItemTemplate, MvxDropDownItemTemplate
// and MvxTemplate attributes of a layout element (a layout reference such as @layout/name), and the
// template selector that MvxTemplateSelector names.
using Android.Content;
using Android.Util;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public static class MvxAttributeHelpers
    {
        static int ReadLayout(Context context, IAttributeSet attrs, string name)
        {
            if (attrs == null)
                return 0;
            for (int i = 0; i < attrs.AttributeCount; i++)
                if (attrs.GetAttributeName(i) == name)
                    return attrs.GetAttributeResourceValue(i, 0);
            return 0;
        }

        public static int ReadListItemTemplateId(Context context, IAttributeSet attrs) => ReadLayout(context, attrs, "MvxItemTemplate");

        public static int ReadDropDownListItemTemplateId(Context context, IAttributeSet attrs) => ReadLayout(context, attrs, "MvxDropDownItemTemplate");

        public static int ReadTemplateId(Context context, IAttributeSet attrs) => ReadLayout(context, attrs, "MvxTemplate");

        /// <summary>The template selector that the MvxTemplateSelector attribute names by its type ("Namespace.Type,Assembly"), if any.</summary>
        public static IMvxTemplateSelector ReadTemplateSelector(Context context, IAttributeSet attrs)
        {
            for (int i = 0; i < (attrs?.AttributeCount ?? 0); i++)
                if (attrs.GetAttributeName(i) == "MvxTemplateSelector")
                    return (IMvxTemplateSelector)Activator.CreateInstance(Type.GetType(attrs.GetAttributeValue(i), true));
            return null;
        }

        public static string ReadBindingText(Context context, IAttributeSet attrs)
        {
            if (attrs == null)
                return null;
            for (int i = 0; i < attrs.AttributeCount; i++)
                if (attrs.GetAttributeName(i) == "MvxBind")
                    return attrs.GetAttributeValue(i);
            return null;
        }

        /// <summary>The resource value of the styleable attribute at <paramref name="index"/> of <paramref name="styleable"/>.</summary>
        public static int ReadAttributeValue(Context context, IAttributeSet attrs, int[] styleable, int index)
        {
            var typedArray = context.ObtainStyledAttributes(attrs, styleable);
            try
            {
                return typedArray.GetResourceId(index, 0);
            }
            finally
            {
                typedArray.Recycle();
            }
        }
    }
}
