// Stand-ins for the framework's resource server and dialogs. The resource server reads the DTM's
// resource file ("<name>.txt" beside the program: one "id=text" a line, English only); images and
// icons are blank placeholders. The dialogs are plain message boxes, which a test can answer
// through Dlg.Answer instead of a user.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public partial class ResourceServer : IResourceServer
    {
        private static readonly Dictionary<string, Dictionary<string, string>> files = new Dictionary<string, Dictionary<string, string>>();
        private readonly Dictionary<string, string> loaded = new Dictionary<string, string>();

        public CultureInfo Culture { get; private set; }

        public void SetCulture(string cultureName)
        {
            Culture = new CultureInfo(cultureName);
        }

        public void SetCulture(int countryCode)
        {
            Culture = new CultureInfo(countryCode);
        }

        /// <summary>A text already loaded from a file; the id itself when there is none.</summary>
        public string GetString(string resourceId)
        {
            string text;
            return resourceId != null && loaded.TryGetValue(resourceId, out text) ? text : resourceId;
        }

        /// <summary>The text of an id in the resource file; the id itself when the file has none.</summary>
        public string GetStringFromFile(string resourceId, string resourceFile)
        {
            string text;
            if (resourceId == null || !Texts(resourceFile).TryGetValue(resourceId, out text))
                return resourceId;
            loaded[resourceId] = text;
            return text;
        }

        public object GetIconFromFile(string resourceId, string resourceFile)
        {
            return SystemIcons.Application;
        }

        public object GetImageFromFile(string resourceId, string resourceFile)
        {
            return new Bitmap(16, 16);
        }

        internal static Dictionary<string, string> Texts(string resourceFile)
        {
            Dictionary<string, string> texts;
            lock (files)
            {
                if (!files.TryGetValue(resourceFile, out texts))
                {
                    texts = new Dictionary<string, string>();
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, resourceFile + ".txt");
                    if (File.Exists(path))
                        foreach (string line in File.ReadAllLines(path))
                        {
                            int equals = line.IndexOf('=');
                            if (equals > 0 && !line.StartsWith("#"))
                                texts[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Replace("\\n", "\n");
                        }
                    files[resourceFile] = texts;
                }
            }
            return texts;
        }
    }

    public partial class Dlg : IDlg
    {
        private static readonly Dlg instance = new Dlg();

        public static Dlg GetInstance { get { return instance; } }

        /// <summary>When set (by a test), answers the message boxes in place of a user.</summary>
        public static Func<string, MessageBoxButtons, DialogResult> Answer { get; set; }

        /// <summary>The texts of the message boxes shown, in order.</summary>
        public static List<string> Shown { get; } = new List<string>();

        public DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton,
            MessageBoxOptions options, string caption, string helpFile, int helpId)
        {
            Shown.Add(text);
            if (Answer != null)
                return Answer(text, buttons);
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        public void DTGErrorMsg(string component, SeverityLevel severity, string message)
        {
            DebugTrace.LogError(component, severity + ": " + message);
        }

        public string GetInstallationRoot { get { return AppDomain.CurrentDomain.BaseDirectory; } }
    }
}
