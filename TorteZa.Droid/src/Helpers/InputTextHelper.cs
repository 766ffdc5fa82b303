/*
 * Turns an EditText into a masked password field with a named font from Typefaces.Get.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Widget;

namespace TorteZa.Droid.Helpers
{
    public class InputTextHelper
    {
        public static void SetPasswordStyle(Context context, EditText etPassword)
        {
            var font = Typefaces.Get(context, "fonts/Talvotix-Regular");
            etPassword.TransformationMethod = new PasswordTransformationMethod();
            etPassword.Typeface = font;
            // Text class with the password variation and the no-suggestions flag, which asks the
            // keyboard not to offer word suggestions.
            etPassword.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword | InputTypes.TextFlagNoSuggestions;
        }
    }
}
