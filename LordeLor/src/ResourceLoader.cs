/*
 * Looks up localized strings from the assembly's own resources and builds names for bundled local
 * contents.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace LordeLor
{
    public class ResourceLoader
    {
        static readonly Assembly Assembly = Assembly.GetAssembly(typeof(ResourceLoader));
        static readonly string ProjectName = Assembly.GetName().Name;
        static readonly string ResourceId = ProjectName + ".Strings.AndroidResource";

        /// <summary>
        /// The resource manager is created on first use, not when the class loads.
        /// </summary>
        static readonly Lazy<ResourceManager> ResourceManager = new Lazy<ResourceManager>(
            () => new ResourceManager(ResourceId, Assembly.GetAssembly(typeof(ResourceLoader))));

        public static string GetString(string name)
        {
            try
            {
                return ResourceManager.Value.GetString(name);
            }
            catch (Exception e)
            {
                // When resources for the current culture are missing, the string is read for ja-JP
                // instead; other failures propagate.
                if (e is MissingManifestResourceException || e is MissingSatelliteAssemblyException)
                {
                    return GetString(name, new CultureInfo("ja-JP"));
                }
                throw;
            }
        }

        public static string GetString(string name, CultureInfo ci)
        {
            return ResourceManager.Value.GetString(name, ci);
        }

        public static string GetLocalContentsImageFileName(string name)
        {
            // Hyphens become underscores, so "a-b.png" yields "local_contents_a_b.png".
            return "local_contents_" + name.Replace('-', '_');
        }

        public static string GetLocalContentsPath(string fileName)
        {
            // For example, "a.png" yields the assembly name followed by ".LocalContents.a.png".
            return ProjectName + ".LocalContents." + fileName;
        }
    }
}
