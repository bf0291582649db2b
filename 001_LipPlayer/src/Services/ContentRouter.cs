namespace Lip.Player.Services
{
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Serves the resources embedded under one folder of the project. A path such as "a/b.html"
    /// is the file's path below that folder; a leading slash is ignored. Missing paths give null.
    /// </summary>
    public class ContentRouter : IContentResolver
    {
        static readonly Assembly assembly = typeof(ContentRouter).GetTypeInfo().Assembly;

        readonly string prefix;
        HashSet<string> names;

        /// <param name="folder">The folder below the project, e.g. "Resources/web".</param>
        public ContentRouter(string folder)
        {
            // Embedded resources are named after the root namespace and the path with dots.
            prefix = "Lip.Player." + folder.Replace('/', '.') + ".";
        }

        /// <summary>
        /// Lists the resources under the folder; the other members call it when it has not run.
        /// </summary>
        public void Initialize()
        {
            var found = new HashSet<string>();
            foreach (var name in assembly.GetManifestResourceNames())
            {
                if (name.StartsWith(prefix))
                {
                    found.Add(name);
                }
            }
            names = found;
        }

        public IContentResource GetContent(string path)
        {
            var name = resourceName(path);
            return name == null ? null : new ContentResource(assembly, name, path);
        }

        public bool Exist(string path)
        {
            return resourceName(path) != null;
        }

        /// <summary>
        /// The lines of a text file, or null when the file is not there.
        /// </summary>
        public IEnumerable<string> StringLines(string path)
        {
            return GetContent(path)?.StringLines;
        }

        string resourceName(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            if (names == null)
            {
                Initialize();
            }
            var name = prefix + path.TrimStart('/').Replace('/', '.');
            return names.Contains(name) ? name : null;
        }
    }
}
