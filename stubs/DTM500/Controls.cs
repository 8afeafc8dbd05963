// Stand-ins for the framework's controls (DTGLabelTextUnit, DTGLblCmbUnit, DTGCheckBox, DTGLabel,
// DTGButtonControl, DTGHeaderBar, DTGStatusBar, DTGButterFly) and for DTGCtrlItemHandler, which
// binds them to items by their object-name properties: a bound control shows the item's value
// (the device value when it has a cycle time; a text box with a display item shows and edits
// that one), keeps an edit until CommitParameterChange writes it or DiscardParameterChange drops
// it, and reports an entry that does not convert to its numeric item as invalid. Small
// UserControls of WinForms controls with the members the DTM's files use; the many designer
// settings are plain properties.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public enum ParameterIcon { None = 0, NO_ICON = 0, DTGS_AUTOMATIC = 1, DTGS_MANUAL = 2, ReadOnly = 3, Writable = 4, Spooler = 5, NotAvailable = 6 }

    public enum ComboParameterIcon { None = 0, DTGS_AUTOMATIC = 1, Writable = 4 }

    public enum ChkParameterIcon { None = 0, DTGS_AUTOMATIC = 1, Writable = 4 }

    public enum ConnectionState { ConnectInvalid = 0, Offline = 1, Online = 2 }

    public enum DataSource { None = 0, Device = 1 }

    public enum InstanceDataSet { NoSource = 0, Valid = 1 }

    public enum DeviceDiagnosisStatus
    {
        Normal = 0, NoAlarm = 0, DTMDEVICEDIAGNOSIS_STATUS_OK = 0,
        DTMDEVICEDIAGNOSIS_STATUS_FAILED = 1, DTMDEVICEDIAGNOSIS_STATUS_FUNCTIONCHECK = 2,
        DTMDEVICEDIAGNOSIS_STATUS_OUTSPEC = 3, DTMDEVICEDIAGNOSIS_STATUS_MAINTREQ = 4
    }

    /// <summary>A view's help topic.</summary>
    public partial interface IContextHelp
    {
        int ContextHelpID { get; }
    }

    /// <summary>A control that binds itself to items when its view registers it.</summary>
    public partial interface IRegUnregister
    {
        GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource Parent);
        GeneralCodes UnRegister();
        bool RefreshResourceString();
        bool CommitParameterChange();
        bool DiscardParameterChange();
        DataState ControlDataChanged();
    }

    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(object value) { Value = value; }
        public object Value { get; private set; }
    }

    /// <summary>
    /// The binding of one control to one item: registered at the item manager as a view of its
    /// own, it shows the item's value and writes the control's edit back on commit.
    /// </summary>
    internal sealed class ItemBinding : IView
    {
        private readonly Func<string> objectName;
        private readonly Func<int> cycle;
        private readonly Action<object> show;
        private readonly Func<object> edited;
        private readonly Action refreshTexts;
        private IAppletItemManager manager;
        private bool showing;

        public ItemBinding(Func<string> objectName, Func<int> cycle, Action<object> show, Func<object> edited, Action refreshTexts)
        {
            this.objectName = objectName;
            this.cycle = cycle;
            this.show = show;
            this.edited = edited;
            this.refreshTexts = refreshTexts;
        }

        public DTGSVItems Items { get; private set; }
        public IResource Parent { get; private set; }
        /// <summary>The item shown and edited instead of the object's, when it names one (a converted display value).</summary>
        public Func<string> DisplayName;
        private string Shown { get { string name = DisplayName == null ? null : DisplayName(); return string.IsNullOrEmpty(name) ? objectName() : name; } }
        public bool Dirty { get; private set; }
        private bool Online { get { return cycle() > 0; } }

        /// <summary>Whether the edit converts to its item (a number for a numeric item).</summary>
        public bool Valid
        {
            get
            {
                AppletItemManager items = Items == null ? null : (AppletItemManager)Items.AppletItemManager;
                AppletItem item = items == null ? null : items.Find(Shown);
                object converted;
                return item == null || items.Coerce(item, edited(), out converted);
            }
        }

        public string Text(string resourceId)
        {
            return string.IsNullOrEmpty(resourceId) || Parent == null ? resourceId : Parent.GetTextFromResource(resourceId);
        }

        /// <summary>Called by the control when its value changed: a user edit once it is bound (the designer's text before is none).</summary>
        public void Edited()
        {
            if (!showing && Items != null)
                Dirty = true;
        }

        public GeneralCodes Register(IAppletItemManager appletItemManager, IResource parent)
        {
            if (appletItemManager != null)
                UnRegister(); // registering again binds anew: another item or cycle time
            Parent = parent;
            Dirty = false;
            refreshTexts();
            if (string.IsNullOrEmpty(objectName()) || appletItemManager == null)
                return GeneralCodes.OK;
            manager = appletItemManager;
            return manager.fncRegisterView(this);
        }

        public GeneralCodes UnRegister()
        {
            if (manager == null)
                return GeneralCodes.OK;
            GeneralCodes result = manager.fncUnRegisterView(this);
            manager = null;
            Items = null;
            return result;
        }

        public object Value
        {
            get { return Items == null ? null : Items.GetItemCurrentValue(Shown, Online); }
        }

        public void ShowValue()
        {
            if (Items == null || Dirty)
                return;
            showing = true;
            try
            {
                show(Value);
            }
            finally
            {
                showing = false;
            }
        }

        public bool Commit()
        {
            if (!Dirty || Items == null)
                return true;
            Dirty = false;
            bool ok = Items.PutItemValue(Shown, edited()) == GeneralCodes.OK;
            ShowValue();
            return ok;
        }

        public bool Discard()
        {
            Dirty = false;
            ShowValue();
            return true;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            Items = new DTGSVItems(clsAppletItemManager, lViewHandle);
            if (Items.Register(DataTypeId.NONE, objectName(), Online, 0, cycle(), DTGSVItemType.Parameter) == null)
                return ViewResult.Failed;
            if (Shown != objectName() && Items.Register(DataTypeId.NONE, Shown, false, DTGSVItemType.Parameter) == null)
                return ViewResult.Failed;
            ShowValue();
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            ShowValue();
            return ViewResult.OK;
        }

        ViewResult IView.Show() { return ViewResult.OK; }
        ViewResult IView.Hide() { return ViewResult.OK; }
        ViewResult IView.Destroy() { return UnRegister() == GeneralCodes.OK ? ViewResult.OK : ViewResult.Failed; }

        /// <summary>A value as text, with the given number of decimals for numbers.</summary>
        public static string Format(object value, int precision)
        {
            if (value is double)
                return ((double)value).ToString("F" + Math.Max(0, precision), CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>Base of the framework's bound controls: the IRegUnregister part over an ItemBinding.</summary>
    public abstract class DTGBoundControl : UserControl, IRegUnregister
    {
        internal readonly ItemBinding Binding;

        protected DTGBoundControl()
        {
            Binding = new ItemBinding(() => ObjectName, () => Cycle, ShowItemValue, () => EditedValue, () => RefreshTexts());
        }

        protected abstract string ObjectName { get; }
        protected virtual int Cycle { get { return 0; } }
        protected abstract void ShowItemValue(object value);
        protected abstract object EditedValue { get; }
        protected abstract void RefreshTexts();

        public bool SuppressResize { get; set; }
        public bool ShowIcon { get; set; }
        public Icon ToolTipIcon { get; set; }
        public string ToolTipText { get; set; }

        GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent) { return Binding.Register(clsAppletItemManager, Parent); }
        GeneralCodes IRegUnregister.UnRegister() { return Binding.UnRegister(); }
        bool IRegUnregister.RefreshResourceString() { RefreshTexts(); return true; }
        bool IRegUnregister.CommitParameterChange() { return Binding.Commit(); }
        bool IRegUnregister.DiscardParameterChange() { return Binding.Discard(); }
        DataState IRegUnregister.ControlDataChanged() { return !Binding.Dirty ? DataState.DTG_CLEAN : Binding.Valid ? DataState.DTG_DIRTY : DataState.DTG_INVALID; }
    }

    /// <summary>A text box bound to an item.</summary>
    public class DTGIntermediateTextBox : DTGBoundControl
    {
        protected readonly TextBox Box = new TextBox { Name = "Box" };

        public DTGIntermediateTextBox()
        {
            Box.TextChanged += delegate { Binding.Edited(); };
            Binding.DisplayName = () => ObjectNameDispVal;
            Controls.Add(Box);
        }

        public ParameterIcon SetIcon { get; set; }
        public int SetPrecision { get; set; }
        public string ObjectNameText { get; set; }
        public short CycleTimeText { get; set; }
        public bool RegisterStatusText { get; set; }
        public string ObjectNameDispVal { get; set; }
        public string MinLimt { get; set; }
        public string MaxLimt { get; set; }

        public override string Text
        {
            get { return Box.Text; }
            set { Box.Text = value; }
        }

        public bool ReadOnly { get { return Box.ReadOnly; } set { Box.ReadOnly = value; } }
        public bool AcceptsReturn { get { return Box.AcceptsReturn; } set { Box.AcceptsReturn = value; } }
        public bool AcceptsTab { get { return Box.AcceptsTab; } set { Box.AcceptsTab = value; } }
        public AutoCompleteMode AutoCompleteMode { get { return Box.AutoCompleteMode; } set { Box.AutoCompleteMode = value; } }
        public AutoCompleteSource AutoCompleteSource { get { return Box.AutoCompleteSource; } set { Box.AutoCompleteSource = value; } }
        public Color BackColorControl { get { return Box.BackColor; } set { Box.BackColor = value; } }
        public new BorderStyle BorderStyle { get { return Box.BorderStyle; } set { Box.BorderStyle = value; } }
        public CharacterCasing CharacterCasing { get { return Box.CharacterCasing; } set { Box.CharacterCasing = value; } }
        public bool HideSelection { get { return Box.HideSelection; } set { Box.HideSelection = value; } }
        public string[] Lines { get { return Box.Lines; } set { Box.Lines = value; } }
        public int MaxLength { get { return Box.MaxLength; } set { Box.MaxLength = value; } }
        public bool Multiline { get { return Box.Multiline; } set { Box.Multiline = value; } }
        public char PasswordChar { get { return Box.PasswordChar; } set { Box.PasswordChar = value; } }
        public ScrollBars ScrollBars { get { return Box.ScrollBars; } set { Box.ScrollBars = value; } }
        public HorizontalAlignment TextAlign { get { return Box.TextAlign; } set { Box.TextAlign = value; } }
        public bool UseSystemPasswordChar { get { return Box.UseSystemPasswordChar; } set { Box.UseSystemPasswordChar = value; } }
        public bool WordWrap { get { return Box.WordWrap; } set { Box.WordWrap = value; } }

        protected override string ObjectName { get { return ObjectNameText; } }
        protected override int Cycle { get { return CycleTimeText; } }
        protected override object EditedValue { get { return Box.Text; } }
        protected override void ShowItemValue(object value) { Box.Text = ItemBinding.Format(value, SetPrecision); }
        protected override void RefreshTexts() { }
    }

    /// <summary>A caption, a text box bound to an item, and a unit.</summary>
    public partial class DTGLabelTextUnit : DTGIntermediateTextBox
    {
        private readonly Label caption = new Label { Name = "Caption", AutoEllipsis = true };
        private readonly Label unit = new Label { Name = "Unit" };

        public DTGLabelTextUnit()
        {
            Controls.Add(caption);
            Controls.Add(unit);
            Layout += delegate
            {
                caption.SetBounds(LeftLabel, 0, WidthLabel, Height);
                Box.SetBounds(LeftText, 0, TextWidth > 0 ? TextWidth : 60, Height);
                unit.SetBounds(LeftUnit, 0, WidthUnit, Height);
            };
        }

        public string CaptionLabel { get; set; }
        public string CaptionUnit { get; set; }
        public string LabelTextId { get; set; }
        public string UnitTextId { get; set; }
        public string ObjectNameUnit { get; set; }
        public short CycleTimeUnit { get; set; }
        public bool RegisterStatusUnit { get; set; }
        public ContentAlignment AlignmentLabel { get { return caption.TextAlign; } set { caption.TextAlign = value; } }
        public ContentAlignment AlignmentUnit { get { return unit.TextAlign; } set { unit.TextAlign = value; } }
        public int LeftLabel { get; set; }
        public int LeftText { get; set; }
        public int LeftUnit { get; set; }
        public int WidthLabel { get; set; }
        public int WidthUnit { get; set; }
        public int TextWidth { get; set; }
        public bool VisibleLabel { get { return caption.Visible; } set { caption.Visible = value; } }
        public bool VisibleUnit { get { return unit.Visible; } set { unit.Visible = value; } }
        public bool OutputCurrent { get; set; }

        protected override void RefreshTexts()
        {
            caption.Text = Binding.Text(string.IsNullOrEmpty(LabelTextId) ? CaptionLabel : LabelTextId) ?? string.Empty;
            unit.Text = Binding.Text(string.IsNullOrEmpty(UnitTextId) ? CaptionUnit : UnitTextId) ?? string.Empty;
        }
    }

    /// <summary>A caption, a combo box of the item's enumeration, and a unit.</summary>
    public class DTGLblCmbUnit : DTGBoundControl
    {
        private readonly Label caption = new Label { Name = "Caption", AutoEllipsis = true };
        private readonly ComboBox combo = new ComboBox { Name = "Combo", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Label unit = new Label { Name = "Unit" };
        private Enum_struct[] entries = new Enum_struct[0];

        public DTGLblCmbUnit()
        {
            combo.SelectedIndexChanged += delegate
            {
                Binding.Edited();
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);
            };
            Controls.AddRange(new Control[] { caption, combo, unit });
            Layout += delegate
            {
                caption.SetBounds(LeftLabel, 0, WidthLabel, Height);
                combo.SetBounds(LeftCombo, 0, ComboWidth > 0 ? ComboWidth : 100, Height);
                unit.SetBounds(LeftUnit, 0, WidthUnit, Height);
            };
        }

        public event EventHandler SelectedIndexChanged;

        public string ObjectNameCombo { get; set; }
        public string ObjectNameUnit { get; set; }
        public int CycleTimeCombo { get; set; }
        public bool RegisterStatusCombo { get; set; }
        public bool RegisterStatusUnit { get; set; }
        public string CaptionLabel { get; set; }
        public string CaptionUnit { get; set; }
        public string LabelTextId { get; set; }
        public string UnitTextId { get; set; }
        public ComboParameterIcon SetIcon { get; set; }
        public bool Editable { get; set; }
        public IFormatProvider FormatInfo { get; set; }
        public int LeftLabel { get; set; }
        public int LeftCombo { get; set; }
        public int LeftUnit { get; set; }
        public int WidthLabel { get; set; }
        public int WidthUnit { get; set; }
        public int ComboWidth { get; set; }
        public bool VisibleLabel { get { return caption.Visible; } set { caption.Visible = value; } }
        public bool VisibleUnit { get { return unit.Visible; } set { unit.Visible = value; } }
        public ContentAlignment AlignmentLabel { get { return caption.TextAlign; } set { caption.TextAlign = value; } }
        public ContentAlignment AlignmentUnit { get { return unit.TextAlign; } set { unit.TextAlign = value; } }
        public AutoCompleteMode AutoCompleteMode { get { return combo.AutoCompleteMode; } set { combo.AutoCompleteMode = value; } }
        public AutoCompleteSource AutoCompleteSource { get { return combo.AutoCompleteSource; } set { combo.AutoCompleteSource = value; } }
        public Color BackColorControl { get { return combo.BackColor; } set { combo.BackColor = value; } }
        public object DataSource { get { return combo.DataSource; } set { combo.DataSource = value; } }
        public DrawMode DrawMode { get { return combo.DrawMode; } set { combo.DrawMode = value; } }
        public int DropDownHeight { get { return combo.DropDownHeight; } set { combo.DropDownHeight = value; } }
        public ComboBoxStyle DropDownStyle { get { return combo.DropDownStyle; } set { combo.DropDownStyle = value; } }
        public int DropDownWidth { get { return combo.DropDownWidth; } set { combo.DropDownWidth = value; } }
        public FlatStyle FlatStyle { get { return combo.FlatStyle; } set { combo.FlatStyle = value; } }
        public bool FormattingEnabled { get { return combo.FormattingEnabled; } set { combo.FormattingEnabled = value; } }
        public bool IntegralHeight { get { return combo.IntegralHeight; } set { combo.IntegralHeight = value; } }
        /// <summary>Used by owner-drawn lists only (Mono's list draws no text with it otherwise).</summary>
        public int ItemHeight { get { return combo.ItemHeight; } set { if (combo.DrawMode != DrawMode.Normal) combo.ItemHeight = value; } }
        public int MaxDropDownItems { get { return combo.MaxDropDownItems; } set { combo.MaxDropDownItems = value; } }
        public int MaxLength { get { return combo.MaxLength; } set { combo.MaxLength = value; } }
        public bool Sorted { get { return combo.Sorted; } set { combo.Sorted = value; } }
        public ComboBox.ObjectCollection Items { get { return combo.Items; } }
        public int SelectedIndex { get { return combo.SelectedIndex; } set { combo.SelectedIndex = value; } }
        public object SelectedItem { get { return combo.SelectedItem; } set { combo.SelectedItem = value; } }
        public object SelectedValue { get { return combo.SelectedValue; } set { if (combo.DataSource != null) combo.SelectedValue = value; } }

        protected override string ObjectName { get { return ObjectNameCombo; } }
        protected override int Cycle { get { return CycleTimeCombo; } }

        protected override object EditedValue
        {
            get { return combo.SelectedIndex >= 0 && combo.SelectedIndex < entries.Length ? entries[combo.SelectedIndex].Value : combo.SelectedIndex; }
        }

        protected override void ShowItemValue(object value)
        {
            int number = Convert.ToInt32(value ?? 0, CultureInfo.InvariantCulture);
            int index = Array.FindIndex(entries, e => e.Value == number);
            combo.SelectedIndex = entries.Length == 0 ? Math.Min(number, combo.Items.Count - 1) : index;
        }

        /// <summary>The entries are the texts of the enumeration named after the item.</summary>
        protected override void RefreshTexts()
        {
            caption.Text = Binding.Text(string.IsNullOrEmpty(LabelTextId) ? CaptionLabel : LabelTextId) ?? string.Empty;
            unit.Text = Binding.Text(string.IsNullOrEmpty(UnitTextId) ? CaptionUnit : UnitTextId) ?? string.Empty;
        }

        internal void LoadEntries(Enum_struct[] enumeration)
        {
            if (enumeration == null)
                return;
            entries = enumeration;
            int index = combo.SelectedIndex;
            combo.Items.Clear();
            foreach (Enum_struct entry in entries)
                combo.Items.Add(Binding.Text(entry.sString));
            combo.SelectedIndex = Math.Min(index, combo.Items.Count - 1);
        }
    }

    /// <summary>A check box bound to an item: checked when the item is not 0.</summary>
    public class DTGCheckBox : DTGBoundControl
    {
        private readonly CheckBox box = new CheckBox { Name = "Check", Dock = DockStyle.Fill };

        public DTGCheckBox()
        {
            box.CheckStateChanged += delegate
            {
                Binding.Edited();
                if (CheckStateChanged != null)
                    CheckStateChanged(this, EventArgs.Empty);
            };
            Controls.Add(box);
        }

        public event EventHandler CheckStateChanged;

        public string ObjectNameCheck { get; set; }
        public int CycleTimeCheck { get; set; }
        public bool RegisterStatus { get; set; }
        public string CaptionTextID { get; set; }
        public string CheckBoxText { get; set; }
        public ChkParameterIcon SetIcon { get; set; }
        /// <summary>Set through CheckState, which raises CheckStateChanged under Mono too (as .NET does for Checked).</summary>
        public bool Checked { get { return box.Checked; } set { box.CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public CheckState CheckState { get { return box.CheckState; } set { box.CheckState = value; } }
        public Appearance Appearance { get { return box.Appearance; } set { box.Appearance = value; } }
        public ContentAlignment CheckAlign { get { return box.CheckAlign; } set { box.CheckAlign = value; } }
        public ContentAlignment TextAlign { get { return box.TextAlign; } set { box.TextAlign = value; } }
        public Image Image { get { return box.Image; } set { box.Image = value; } }
        public ContentAlignment ImageAlign { get { return box.ImageAlign; } set { box.ImageAlign = value; } }
        public ImageList ImageList { get { return box.ImageList; } set { box.ImageList = value; } }

        protected override string ObjectName { get { return ObjectNameCheck; } }
        protected override int Cycle { get { return CycleTimeCheck; } }
        protected override object EditedValue { get { return box.Checked ? 1 : 0; } }
        protected override void ShowItemValue(object value) { Checked = Convert.ToDouble(value ?? 0, CultureInfo.InvariantCulture) != 0; }
        protected override void RefreshTexts() { box.Text = Binding.Text(string.IsNullOrEmpty(CaptionTextID) ? CheckBoxText : CaptionTextID) ?? string.Empty; }
    }

    /// <summary>A label: its caption's text, or the value of its item.</summary>
    public class DTGLabel : Label, IRegUnregister
    {
        private readonly ItemBinding binding;

        public DTGLabel()
        {
            binding = new ItemBinding(() => ObjectNameLabel, () => 0, v => Text = ItemBinding.Format(v, SetPrecision), () => Text, () =>
            {
                if (string.IsNullOrEmpty(ObjectNameLabel) && !string.IsNullOrEmpty(Caption))
                    Text = binding.Text(Caption);
            });
        }

        public string Caption { get; set; }
        public string LabelTextID { get; set; }
        public string ObjectNameLabel { get; set; }
        public int SetPrecision { get; set; }
        public string ToolTipTextID { get; set; }

        GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent) { return binding.Register(clsAppletItemManager, Parent); }
        GeneralCodes IRegUnregister.UnRegister() { return binding.UnRegister(); }
        bool IRegUnregister.RefreshResourceString() { return binding.Register(null, binding.Parent) == GeneralCodes.OK; }
        bool IRegUnregister.CommitParameterChange() { return true; }
        bool IRegUnregister.DiscardParameterChange() { return true; }
        DataState IRegUnregister.ControlDataChanged() { return DataState.DTG_CLEAN; }
    }

    /// <summary>
    /// Binds the framework controls of a view to their items: registers every IRegUnregister
    /// control in the view (not those inside another such control), commits or discards their edits.
    /// </summary>
    public class DTGCtrlItemHandler : UserControl
    {
        private readonly List<IRegUnregister> controls = new List<IRegUnregister>();

        public bool RegisterStatus { get; set; }

        public GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            controls.Clear();
            Collect((Parent as Control) ?? this.Parent);
            GeneralCodes result = GeneralCodes.OK;
            foreach (IRegUnregister control in controls)
            {
                if (control.Register(clsAppletItemManager, Parent) != GeneralCodes.OK)
                    result = GeneralCodes.Failed;
                DTGLblCmbUnit combo = control as DTGLblCmbUnit;
                if (combo != null && combo.Binding.Items != null)
                {
                    combo.LoadEntries(combo.Binding.Items.GetEnumerationData(combo.ObjectNameCombo));
                    combo.Binding.ShowValue();
                }
            }
            RegisterStatus = result == GeneralCodes.OK;
            return result;
        }

        private void Collect(Control parent)
        {
            if (parent == null)
                return;
            foreach (Control child in parent.Controls)
            {
                if (child is IRegUnregister)
                    controls.Add((IRegUnregister)child);
                else
                    Collect(child);
            }
        }

        public GeneralCodes UnRegister()
        {
            foreach (IRegUnregister control in controls)
                control.UnRegister();
            controls.Clear();
            RegisterStatus = false;
            return GeneralCodes.OK;
        }

        public GeneralCodes CommitDataChanges()
        {
            return controls.Aggregate(true, (ok, c) => c.CommitParameterChange() && ok) ? GeneralCodes.OK : GeneralCodes.Failed;
        }

        public GeneralCodes DiscardDataChanges()
        {
            foreach (IRegUnregister control in controls)
                control.DiscardParameterChange();
            return GeneralCodes.OK;
        }

        /// <summary>Invalid when a control holds an entry that does not convert to its item, else dirty when one was edited.</summary>
        public DataState ControlDataModifiedStatus()
        {
            return controls.Select(c => c.ControlDataChanged()).DefaultIfEmpty(DataState.DTG_CLEAN).Max();
        }

        public void RefreshResourceStrings()
        {
            foreach (IRegUnregister control in controls)
                control.RefreshResourceString();
        }
    }

    /// <summary>A row of up to four buttons (OK, Cancel, Apply, Close), named Button1 to Button4.</summary>
    public class DTGButtonControl : UserControl
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "DTGBUTTONCONTROL_OK", "OK" }, { "DTGBUTTONCONTROL_CANCEL", "Cancel" },
            { "DTGBUTTONCONTROL_APPLY", "Apply" }, { "DTGBUTTONCONTROL_CLOSE", "Close" }
        };
        private readonly Button[] buttons = new Button[4];
        private readonly bool[] shown = { true, true, true, true };

        public DTGButtonControl()
        {
            FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            for (int i = 3; i >= 0; i--)
            {
                int index = i;
                buttons[i] = new Button { Name = "Button" + (i + 1), Text = texts.Values.ElementAt(i) };
                buttons[i].Click += delegate { OnButtonClick(index); };
                row.Controls.Add(buttons[i]);
            }
            Controls.Add(row);
        }

        public event EventHandler Button1Click;
        public event EventHandler Button2Click;
        public event EventHandler Button3Click;
        public event EventHandler Button4Click;

        private void OnButtonClick(int index)
        {
            EventHandler handler = new[] { Button1Click, Button2Click, Button3Click, Button4Click }[index];
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private static string Caption(string text)
        {
            string known;
            return text != null && texts.TryGetValue(text, out known) ? known : text;
        }

        public new BorderStyle BorderStyle { get; set; }
        public string Button1Text { get { return buttons[0].Text; } set { buttons[0].Text = Caption(value); } }
        public string Button2Text { get { return buttons[1].Text; } set { buttons[1].Text = Caption(value); } }
        public string Button3Text { get { return buttons[2].Text; } set { buttons[2].Text = Caption(value); } }
        public string Button4Text { get { return buttons[3].Text; } set { buttons[3].Text = Caption(value); } }
        public bool Button1Enabled { get { return buttons[0].Enabled; } set { buttons[0].Enabled = value; } }
        public bool Button2Enabled { get { return buttons[1].Enabled; } set { buttons[1].Enabled = value; } }
        public bool Button3Enabled { get { return buttons[2].Enabled; } set { buttons[2].Enabled = value; } }
        public bool Button4Enabled { get { return buttons[3].Enabled; } set { buttons[3].Enabled = value; } }
        public bool ShowButton1 { get { return shown[0]; } set { buttons[0].Visible = shown[0] = value; } }
        public bool ShowButton2 { get { return shown[1]; } set { buttons[1].Visible = shown[1] = value; } }
        public bool ShowButton3 { get { return shown[2]; } set { buttons[2].Visible = shown[2] = value; } }
        public bool ShowButton4 { get { return shown[3]; } set { buttons[3].Visible = shown[3] = value; } }
    }

    /// <summary>The butterfly chart of the valve's up and down values.</summary>
    public class DTGButterFly : UserControl
    {
        public double LeftArchiveValue { get; set; }
        public double LeftUpValue { get; set; }
        public double RightUpValue { get; set; }
        public double RightArchiveValue { get; set; }
    }
}
