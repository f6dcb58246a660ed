namespace Norletec
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Access to the resources embedded in an assembly.
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// Returns the text for key. The texts are resources of their own that this tree does not
        /// hold, so the fallback answers.
        /// </summary>
        public static string LoadString(object key, string fallback)
        {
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
