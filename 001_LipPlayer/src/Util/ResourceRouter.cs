using System.Collections.Generic;
using Lip.Player.Services;
using Xamarin.Forms;

namespace Lip.Player.Util
{
    public static partial class SkinUtil
    {
        /// <summary>
        /// Skin images by name. Resources/images/images.txt maps each name to its file in
        /// Resources/images ("name file" a line); a name not listed gives null.
        /// </summary>
        public static class ResourceRouter
        {
            static readonly ContentRouter imageRouter = new ContentRouter("Resources/images");
            static readonly Dictionary<string, string> files = readFiles();

            public static ImageSource GetImageSource(string name)
            {
                return name != null && files.TryGetValue(name, out var file) ? imageRouter.GetContent(file)?.ImageSource : null;
            }

            static Dictionary<string, string> readFiles()
            {
                var map = new Dictionary<string, string>();
                foreach (var line in imageRouter.StringLines("images.txt"))
                {
                    var parts = line.Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 2)
                    {
                        map[parts[0]] = parts[1];
                    }
                }
                return map;
            }
        }
    }
}
