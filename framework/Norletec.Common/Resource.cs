namespace Norletec
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Access to the resources embedded in an assembly.
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// Returns the resource string held for key in the key's assembly, or fallback when no
        /// resource holds it. An enum key is looked up as "TypeName.Member".
        /// </summary>
        public static string LoadString(object key, string fallback)
        {
            if (key == null)
            {
                return fallback;
            }
            Type type = key.GetType();
            string name = type.IsEnum ? type.Name + "." + key.ToString() : key.ToString();
            Assembly assembly = type.Assembly;
            foreach (string resname in assembly.GetManifestResourceNames())
            {
                if (!resname.EndsWith(".resources"))
                {
                    continue;
                }
                string basename = resname.Substring(0, resname.Length - ".resources".Length);
                ResourceManager manager = new ResourceManager(basename, assembly);
                string text = manager.GetString(name);
                if (text != null)
                {
                    return text;
                }
            }
            return fallback;
        }

        /// <summary>
        /// Reads the embedded file of owner's assembly whose resource name ends with "." + name,
        /// as text.
        /// </summary>
        public static string LoadAsciiFile(object owner, string name)
        {
            Assembly assembly = owner.GetType().Assembly;
            foreach (string resname in assembly.GetManifestResourceNames())
            {
                if (resname.EndsWith("." + name))
                {
                    using (Stream stream = assembly.GetManifestResourceStream(resname))
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            string msg = string.Format("Resource file '{0}' not found in {1}", name, assembly.GetName().Name);
            throw new NorletecException(msg);
        }
    }
}
