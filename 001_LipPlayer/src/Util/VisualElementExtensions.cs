using Xamarin.Forms;

namespace Lip.Player.Util
{
    public static class VisualElementExtensions
    {
        /// <summary>
        /// The first non-null BindingContext from the element up through its parents, or null.
        /// </summary>
        public static object AvailableBindingContext(this VisualElement element)
        {
            Element current = element;
            while (current != null)
            {
                if (current.BindingContext != null)
                {
                    return current.BindingContext;
                }
                current = current.Parent;
            }
            return null;
        }
    }
}
