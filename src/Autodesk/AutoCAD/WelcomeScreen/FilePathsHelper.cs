using System.IO;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    /// <summary>
    /// Resolves the paths that the data file names against the folder of this plug-in.
    /// </summary>
    public static class FilePathsHelper
    {
        /// <summary>
        /// A rooted path stays as it is; any other path is taken beside the plug-in assembly.
        /// </summary>
        public static string GetFullPath(string path)
        {
            if (Path.IsPathRooted(path))
            {
                return path;
            }

            string folder = Path.GetDirectoryName(typeof(FilePathsHelper).Assembly.Location);
            return Path.GetFullPath(Path.Combine(folder, path));
        }
    }
}
