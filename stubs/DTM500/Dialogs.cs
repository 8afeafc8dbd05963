// Stand-ins for the framework's common dialogs (ComDlg: file and folder dialogs, which a test can
// answer through ComDlg.Answer), help viewer (DlgHelp shows the topic id and file name), print
// view (DTMPrintView prints the DTM's parameters to the default printer), the sequence control CM,
// and the item access a view uses to reach its host (help file, closing its window).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public partial interface IDlg
    {
        DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton,
            MessageBoxOptions options, string caption);
        ICComDlg ComDlg { get; }
        CultureInfo GetOSCultureInfo { get; }
        IAppletItemManager AppletItemMngRef { get; set; }
    }

    public partial class Dlg
    {
        public DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton,
            MessageBoxOptions options, string caption)
        {
            return DTGMessageBox(text, buttons, icon, defaultButton, options, caption, string.Empty, 0);
        }

        public ICComDlg ComDlg { get { return new ComDlg(); } }

        public CultureInfo GetOSCultureInfo { get { return CultureInfo.CurrentCulture; } }

        public IAppletItemManager AppletItemMngRef { get; set; }
    }

    public partial interface ICComDlg
    {
        string Title { get; set; }
        string Filter { get; set; }
        string DefaultExt { get; set; }
        bool AddExtension { get; set; }
        bool CheckPathExists { get; set; }
        bool CheckFileExists { get; set; }
        string FileName { get; set; }
        string FolderName { get; set; }
        int ShowSaveFileDialog();
        int ShowOpenFileDialog();
        int ShowOpenFolderDialog();
    }

    public partial class ComDlg : ICComDlg
    {
        /// <summary>When set (by a test), answers the dialogs in place of a user (it may set FileName or FolderName).</summary>
        public static Func<ComDlg, DialogResult> Answer { get; set; }

        public string Title { get; set; }
        public string Filter { get; set; }
        public string DefaultExt { get; set; }
        public bool AddExtension { get; set; }
        public bool CheckPathExists { get; set; }
        public bool CheckFileExists { get; set; }
        public string FileName { get; set; }
        public string FolderName { get; set; }

        public int ShowSaveFileDialog()
        {
            return Show(new SaveFileDialog { AddExtension = AddExtension, DefaultExt = DefaultExt });
        }

        public int ShowOpenFileDialog()
        {
            return Show(new OpenFileDialog { CheckFileExists = CheckFileExists, CheckPathExists = CheckPathExists });
        }

        public int ShowOpenFolderDialog()
        {
            if (Answer != null)
                return (int)Answer(this);
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = FolderName ?? string.Empty })
            {
                DialogResult result = dialog.ShowDialog();
                FolderName = dialog.SelectedPath;
                return (int)result;
            }
        }

        private int Show(FileDialog dialog)
        {
            if (Answer != null)
                return (int)Answer(this);
            using (dialog)
            {
                dialog.Title = Title;
                dialog.Filter = Filter;
                dialog.FileName = FileName;
                DialogResult result = dialog.ShowDialog();
                FileName = dialog.FileName;
                return (int)result;
            }
        }
    }

    public partial interface IDlgHelp
    {
        void ShowHelp(Control owner, int countryCode, string helpFile);
    }

    /// <summary>The help viewer: shows the owner's help topic id and the help file name.</summary>
    public partial class DlgHelp : IDlgHelp
    {
        /// <summary>The topic and file of the help shown last.</summary>
        public static string LastShown { get; private set; }

        public void ShowHelp(Control owner, int countryCode, string helpFile)
        {
            IContextHelp topic = owner as IContextHelp;
            LastShown = "Help topic " + (topic == null ? 0 : topic.ContextHelpID) + " in " + helpFile;
            Dlg.GetInstance.DTGMessageBox(LastShown, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "Help");
        }
    }

    /// <summary>The print view: prints the print file's name and the DTM's device parameters to the default printer.</summary>
    public partial class DTMPrintView : IView
    {
        private DTGSVItems items;

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            items = new DTGSVItems(clsAppletItemManager, lViewHandle);
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong) { return ViewResult.OK; }
        ViewResult IView.Hide() { return ViewResult.OK; }
        ViewResult IView.Destroy() { return ViewResult.OK; }

        ViewResult IView.Show()
        {
            AppletItemManager manager = (AppletItemManager)items.AppletItemManager;
            string[] lines = new[] { Convert.ToString(items.GetItemCurrentValue("&&private&&PRINT_FILE")) }
                .Concat(manager.Items.Where(i => i.IsDevice).OrderBy(i => i.Name).Select(i => i.Name + ": " + Convert.ToString(i.Value, CultureInfo.CurrentCulture)))
                .ToArray();
            int next = 0;
            using (PrintDocument document = new PrintDocument { DocumentName = lines[0] })
            {
                document.PrintPage += (sender, e) =>
                {
                    // Mono's printer graphics take the margin figures (hundredths of an inch) as points: the page is drawn in points.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    RectangleF page = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f,
                        e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
                    using (Font font = new Font(FontFamily.GenericSansSerif, 9))
                    {
                        float y = page.Top;
                        for (; next < lines.Length && y < page.Bottom; next++, y += font.GetHeight(e.Graphics))
                            e.Graphics.DrawString(lines[next], font, Brushes.Black, page.Left, y);
                    }
                    e.HasMorePages = next < lines.Length;
                };
                try
                {
                    document.Print();
                }
                catch (InvalidPrinterException ex)
                {
                    DebugTrace.LogError("DTMPrintView", ex.Message);
                    return ViewResult.Failed;
                }
            }
            manager.fncUnRegisterView(this);
            return ViewResult.OK;
        }
    }

    /// <summary>The sequence control: a sequence's settings; with AutoAdjust the device values read are taken when it ends.</summary>
    public partial class CM
    {
        private AppletItemManager manager;
        private string name;
        private bool autoAdjust;

        public GeneralCodes Initialize(IAppletItemManager appletItemManager, string sequenceName, string progressText, bool showDialog)
        {
            manager = appletItemManager as AppletItemManager;
            name = sequenceName;
            AutoAdjust = autoAdjust;
            return manager == null ? GeneralCodes.Failed : GeneralCodes.OK;
        }

        public bool AutoAdjust
        {
            get { return autoAdjust; }
            set
            {
                autoAdjust = value;
                if (manager != null)
                    manager.Device.SetAutoAdjust(name, value);
            }
        }

        public bool AutoStart { get; set; }
        public bool Enabled { get; set; }
        public bool ShowProgress { get; set; }
    }

    public partial class DTGSVItems
    {
        /// <summary>The DTM's help file, from its function list.</summary>
        public string FetchHelpFileName()
        {
            return manager.HelpFile;
        }

        /// <summary>Asks the host to close the view window of the invoke id.</summary>
        public void CloseActivex(string invokeId)
        {
            manager.CloseActivex(invokeId);
        }

        public GeneralCodes UnRegister(DTGSVItem item, bool shadow)
        {
            return UnRegister(item);
        }

        /// <summary>A menu of the DTM's function list: its "Sections" (comma separated) and its "FunctionName"; null for no such menu.</summary>
        public System.Collections.Hashtable GetNormalMenuData(string menu)
        {
            KeyValuePair<string, string[]> data;
            if (menu == null || !manager.MenuData.TryGetValue(menu, out data))
                return null;
            return new System.Collections.Hashtable { { "Sections", string.Join(",", data.Value) }, { "FunctionName", data.Key } };
        }

        /// <summary>Whether the name is a menu of the DTM's function list.</summary>
        public bool CheckForMenuItem(string name)
        {
            return name != null && manager.MenuData.ContainsKey(name);
        }

        /// <summary>Registers the view at the host items it reads: connect state, FDT lock, user level, country code.</summary>
        public bool RegisterFDTItems()
        {
            return new[] { "&&private&&Connect", "&&private_Fdt&&Locked", "&&private&&UserLevel", "&&private&&CountryCode" }
                .All(n => Register(DataTypeId.Integer, n, false, DTGSVItemType.Official) != null);
        }
    }
}
