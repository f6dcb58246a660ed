/*
 * Loads a firmware image for upload and keeps it in memory. Open reads either a plain '.srec' text
 * file or an '.acifirm' ZIP that carries a password-protected '.srec' entry and a
 * 'FirmwareDesc.xml' description. In both cases only lines beginning with 'S3' go into SrecLines,
 * in file order. The ZIP case also loads the description into HeaderXml, whose 'desc' nodes are
 * read by the Device, Software, Hardware, HardwareList and Remarks getters. ZIP entries are
 * extracted into a temporary folder named by a new GUID, and each extracted file and the folder
 * are removed once read.
 */
namespace Norletec.Instruments.Spid2
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using System.Xml;

    /// <summary />
    public class FirmwareFile : IDisposable
    {
        /// <summary />
        private FirmwareFile()
        {
            // Both collections exist from construction, so the header accessors work on a ".srec"
            // file, which has no header, and return empty results.
            HeaderXml = new XmlDocument();
            SrecLines = new List<string>();
        }

        /// <summary />
        public void Dispose()
        {
        }

        /// <summary />
        public string FullPath { get; private set; }

        /// <summary />
        public XmlDocument HeaderXml { get; private set; }

        /// <summary />
        public List<string> SrecLines { get; private set; }

        /// <summary />
        public static FirmwareFile Open(string path)
        {
            // Checked up front so a missing file surfaces as FileNotFoundException rather than
            // wrapped in NorletecException.
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Firmware file not found", path);
            }
            FirmwareFile fw = new FirmwareFile();
            fw.FullPath = path;

            try
            {
                // The extension compare ignores case; any extension other than ".srec" or
                // ".acifirm" fails, so no firmware is taken up empty.
                string ext = Path.GetExtension(path).ToLowerInvariant();
                if ((".srec" != ext) && (".acifirm" != ext))
                {
                    throw new FileLoadException("File format not supported", path);
                }

                // Klassischer Firmware SREC Datei öffnen
                if (".srec" == ext)
                {
                    using (TextReader tr = File.OpenText(path))
                    {
                        string line;
                        while ((line = tr.ReadLine()) != null)
                        {
                            // Only S3 records are kept; every other record type and blank lines
                            // are skipped.
                            if (line.StartsWith("S3"))
                            {
                                fw.SrecLines.Add(line);
                            }
                        }
                    }
                }

                // Neues Firmware Format ACIFIRM ist ein ZIP mit verschlüsselter SREC Datei
                if (".acifirm" == ext)
                {
                    // IsZipFile checks the content, so a renamed non-ZIP file fails here.
                    if (!Ionic.Zip.ZipFile.IsZipFile(path))
                    {
                        throw new FileLoadException("General format failure", path);
                    }

                    using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(path))
                    {
                        // Temporären Ordner anlegen
                        string guid = "{" + System.Guid.NewGuid().ToString().ToUpper() + "}";
                        // The braced, uppercase GUID gives each call its own folder in the temp
                        // path, so two loads running at once do not share files.
                        string tempdir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), guid);
                        System.IO.Directory.CreateDirectory(tempdir);

                        // In der ZIP-Datei nach der Content-xml und srec Datei suchen
                        string exfile = string.Empty;
                        Ionic.Zip.ZipEntry srecentry = null;
                        Ionic.Zip.ZipEntry xmlentry = null;

                        // If several entries end in '.srec', the last one in entry order is used.
                        // The description must be named exactly 'FirmwareDesc.xml', compared
                        // case-sensitively.
                        foreach (Ionic.Zip.ZipEntry entry in zip.Entries)
                        {
                            if (entry.FileName.EndsWith(".srec"))
                            {
                                srecentry = entry;
                            }
                            if (entry.FileName == "FirmwareDesc.xml")
                            {
                                xmlentry = entry;
                            }
                        }
                        // Nothing has been extracted yet, so the folder is empty and the
                        // non-recursive delete works before the FileLoadException.
                        if ((srecentry == null) | (xmlentry == null))
                        {
                            System.IO.Directory.Delete(tempdir);
                            throw new FileLoadException("File content incomplete", path);
                        }

                        // Den Passwort aus dem Dateinamen heraus finden
                        string password = System.IO.Path.GetFileNameWithoutExtension(srecentry.FileName);
                        // The same password, the srec entry name without its extension, opens both
                        // entries; an entry 'abc.srec' gives 'abc'.
                        try
                        {
                            try
                            {
                                // Die SREC-Datei entpacken und srec Zeilen im Speicher ablegen
                                exfile = GetEntryPath(tempdir, srecentry.FileName, path);
                                // GetEntryPath runs first, so an entry name that would resolve
                                // outside tempdir fails before anything is written.
                                srecentry.ExtractWithPassword(tempdir, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently, password);

                                using (TextReader tr = System.IO.File.OpenText(exfile))
                                {
                                    string line;
                                    while ((line = tr.ReadLine()) != null)
                                    {
                                        if (line.StartsWith("S3"))
                                        {
                                            fw.SrecLines.Add(line);
                                        }
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                // The recursive delete removes the folder together with anything
                                // already extracted, and the cause is kept as the inner exception.
                                System.IO.Directory.Delete(tempdir, true);
                                throw new FileLoadException("Description format failure", path, exc);
                            }
                        }
                        finally
                        {
                            // Runs on success and on failure. After a failure the catch has
                            // already removed the folder, so File.Exists is false; while exfile is
                            // still empty it is false as well.
                            if (File.Exists(exfile))
                            {
                                File.Delete(exfile);
                            }
                        }

                        try
                        {
                            try
                            {
                                // Die Content-xml Datei entpacken und laden
                                exfile = GetEntryPath(tempdir, xmlentry.FileName, path);
                                // exfile now points at the description. The srec file has already
                                // been deleted, so the folder holds only this file until it is
                                // removed.
                                xmlentry.ExtractWithPassword(tempdir, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently, password);
                                // XmlDocument.Load throws on malformed XML, which the catch turns
                                // into 'Description format failure'.
                                fw.HeaderXml.Load(exfile);
                                File.Delete(exfile);
                            }
                            catch (Exception exc)
                            {
                                System.IO.Directory.Delete(tempdir, true);
                                throw new FileLoadException("Description format failure", path, exc);
                            }
                        }
                        finally
                        {
                            if (File.Exists(exfile))
                            {
                                File.Delete(exfile);
                            }
                        }

                        // Temporären Ordner löschen
                        System.IO.Directory.Delete(tempdir);
                    }
                }
                return fw;
            }
            catch (Exception exc)
            {
                string msg = "File '{0}' load failed";
                msg = string.Format(msg, path);
                // Every failure, including the specific FileLoadExceptions, reaches the caller
                // wrapped as NorletecException with the original as inner exception.
                throw new NorletecException(msg, exc);
            }
        }

        /// <summary />
        private static string GetEntryPath(string tempdir, string entryName, string path)
        {
            // Appending the separator makes the prefix test exact; without it, a folder 'T' would
            // also accept paths under 'T2'.
            string basedir = Path.GetFullPath(tempdir);
            if (!basedir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basedir += Path.DirectorySeparatorChar;
            }
            // GetFullPath resolves '..' parts, so an entry named '../x.srec' ends up outside
            // basedir and is refused. The prefix compare ignores case.
            string full = Path.GetFullPath(Path.Combine(basedir, entryName));
            if (!full.StartsWith(basedir, StringComparison.OrdinalIgnoreCase))
            {
                throw new FileLoadException("File content invalid", path);
            }
            return full;
        }

        /// <summary />
        public string Device
        {
            get
            {
                // HeaderXml is set in the constructor. So for a '.srec' file, or a description
                // without this node, the getter returns null rather than an empty string.
                if (HeaderXml == null)
                {
                    return string.Empty;
                }
                XmlNode content = HeaderXml.SelectSingleNode("desc/device");
                if (content == null)
                {
                    return null;
                }
                // InnerText joins all text below the node.
                return content.InnerText;
            }
        }

        /// <summary />
        public string Software
        {
            get
            {
                if (HeaderXml == null)
                {
                    return string.Empty;
                }
                XmlNode content = HeaderXml.SelectSingleNode("desc/software");
                if (content == null)
                {
                    return null;
                }
                return content.InnerText;
            }
        }

        /// <summary />
        public string Hardware
        {
            get
            {
                // Takes the first entry of the descending list, which is the highest-sorting
                // hardware name; the result is null when none is listed.
                List<string> list = this.HardwareList;
                if (list.Count == 0)
                {
                    return null;
                }
                return list[0];
            }
        }

        /// <summary />
        public List<string> HardwareList
        {
            get
            {
                List<string> list = new List<string>();
                if (HeaderXml == null)
                {
                    return list;
                }
                XmlNodeList content = this.HeaderXml.SelectNodes("desc/hardware");
                foreach (XmlNode node in content)
                {
                    list.Add(node.InnerText);
                }
                // Sort followed by Reverse gives descending order, so 'A', 'C', 'B' becomes 'C',
                // 'B', 'A'. The list is rebuilt on every read, so changes made to a returned list
                // are not kept.
                list.Sort();
                list.Reverse();
                return list;
            }
        }

        /// <summary />
        public string Remarks
        {
            get
            {
                if (HeaderXml == null)
                {
                    return string.Empty;
                }
                XmlNode content = HeaderXml.SelectSingleNode("desc/remarks");
                if (content == null)
                {
                    return null;
                }
                return content.InnerText;
            }
        }
    }
}
