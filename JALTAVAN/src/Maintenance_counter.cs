/*
 * A Windows Forms panel that shows three editable device parameters in one group box, each field
 * tied by ObjectNameText to a parameter name and labelled through resource text ids. The
 * constructor builds the layout once. After that, RefreshStrings replaces the group caption, which
 * starts as a raw resource key, with text loaded from the view. Icon, image and text requests are
 * passed up to the parent control. The easy setup, audit trail and data state calls are accepted
 * and ignored.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
    /// <summary>
    /// This user control used to Display Maintenance counter. It contains the following items.
    ///    Total Travel Counter Limit (from parameter "Weg_Integral_Limit")
    ///    Movement Counter Limit (from parameter "Hub_Count_Limit")
    ///    Min Movement value (from parameter "Hub_Hysterese")
    /// </summary>
    public sealed class Maintenance_counter : UserControl, IResource, IContextHelp
    {
        private IContainer components;
        /// <summary>
        /// Holds the three fields; its caption is the only text that RefreshStrings changes.
        /// </summary>
        private GroupBox grpMaintenanceCounter;
        private DTGLabelTextUnit dtgTotalTravelConter;
        private DTGLabelTextUnit dtgMinMovementValue;
        private DTGLabelTextUnit dtgMovementCounter;

        public Maintenance_counter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This method used to refresh strings of this control while language switching event is fired.
        /// </summary>
        /// <param name="objAlwaysView">The IAlwaysView Parameter.</param>
        /// <return>No Return, This method will always fetch the strings from resource</return>
        public void RefreshStrings(IAlwaysView objAlwaysView)
        {
            // Without a view, the caption keeps its current text, which at first is the bare
            // resource key set in InitializeComponent.
            if (objAlwaysView == null)
                return;
            // Only the caption is reloaded here. The three fields keep their own LabelTextId and
            // UnitTextId keys, and this method does not set them.
            grpMaintenanceCounter.Text = objAlwaysView.LoadResString("DTM_DEV_MAINTENANCE_COUNTER");        
        }

        #region "IResource Methods"

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // Resource lookups are forwarded to the parent, so this control only works inside a
            // container that implements IResource. Any other parent makes the cast throw, and
            // having no parent at all gives a NullReferenceException.
            return ((IResource)this.Parent).GetIconFromResource(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            // Uses the same parent forwarding and has the same parent requirement as the icon
            // lookup.
            return ((IResource)this.Parent).GetImageFromResource(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            return ((IResource)this.Parent).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// Left empty: this panel does not react to the easy setup, audit trail or data state calls
        /// below.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {

        }

        bool IResource.IsLaunchedfromMDI
        {
            // The assigned value is discarded, so nothing in this control depends on the flag.
            set {}
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {

        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {

        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            
        }


        #endregion
        #region IContextHelp Members

        int IContextHelp.ContextHelpID
        {
            get
            {
                // Fixed help topic id for this panel.
                return Constants.HELPINDEX_MAITENANCE_COUNTER;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // InitializeComponent never creates components, so it stays null, and this check
                // is what keeps Dispose from throwing.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fields are stacked at y 15, 42 and 68 with tab order 1, 2 and 3 from top to bottom.
        /// Only Min Movement value has a unit key, a 30-pixel unit column instead of 5, and a wider
        /// row of 298 rather than 272.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpMaintenanceCounter = new GroupBox();
            this.dtgMinMovementValue = new DTGLabelTextUnit();
            this.dtgMovementCounter = new DTGLabelTextUnit();
            this.dtgTotalTravelConter = new DTGLabelTextUnit();
            this.grpMaintenanceCounter.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMaintenanceCounter
            // 
            this.grpMaintenanceCounter.BackColor = Color.FromArgb(240, 240, 240);
            this.grpMaintenanceCounter.Controls.Add(this.dtgMinMovementValue);
            this.grpMaintenanceCounter.Controls.Add(this.dtgMovementCounter);
            this.grpMaintenanceCounter.Controls.Add(this.dtgTotalTravelConter);
            this.grpMaintenanceCounter.Location = new Point(17, 12);
            this.grpMaintenanceCounter.Name = "grpMaintenanceCounter";
            this.grpMaintenanceCounter.Size = new Size(336, 103);
            this.grpMaintenanceCounter.TabIndex = 0;
            this.grpMaintenanceCounter.TabStop = false;
            this.grpMaintenanceCounter.Text = "DTM_DEV_MAINTENANCE_COUNTER";
            // 
            // dtgMinMovementValue
            // 
            this.dtgMinMovementValue.AcceptsReturn = false;
            this.dtgMinMovementValue.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgMinMovementValue.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgMinMovementValue.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgMinMovementValue.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgMinMovementValue.AutoSize = true;
            this.dtgMinMovementValue.BackColorControl = SystemColors.Window;
            this.dtgMinMovementValue.BorderStyle = BorderStyle.Fixed3D;
            this.dtgMinMovementValue.CaptionLabel = "Min Movement value";
            this.dtgMinMovementValue.CaptionUnit = "";
            this.dtgMinMovementValue.CharacterCasing = CharacterCasing.Normal;
            this.dtgMinMovementValue.CycleTimeText = 0;
            this.dtgMinMovementValue.CycleTimeUnit = 0;
            this.dtgMinMovementValue.HideSelection = true;
            this.dtgMinMovementValue.LabelTextId = "DTM_MIN_MOVEMENT_VALUE";
            this.dtgMinMovementValue.LeftLabel = 0;
            this.dtgMinMovementValue.LeftText = 165;
            this.dtgMinMovementValue.LeftUnit = 266;
            this.dtgMinMovementValue.Lines = new string[0];
            this.dtgMinMovementValue.Location = new Point(6, 68);
            this.dtgMinMovementValue.MaxLength = 32767;
            this.dtgMinMovementValue.MaxLimt = "";
            this.dtgMinMovementValue.MinLimt = "";
            this.dtgMinMovementValue.Multiline = false;
            this.dtgMinMovementValue.Name = "dtgMinMovementValue";
            this.dtgMinMovementValue.ObjectNameDispVal = "";
            this.dtgMinMovementValue.ObjectNameText = "Hub_Hysterese";
            this.dtgMinMovementValue.ObjectNameUnit = "";
            this.dtgMinMovementValue.PasswordChar = '\0';
            this.dtgMinMovementValue.ReadOnly = false;
            this.dtgMinMovementValue.RegisterStatusText = false;
            this.dtgMinMovementValue.RegisterStatusUnit = false;
            this.dtgMinMovementValue.ScrollBars = ScrollBars.None;
            this.dtgMinMovementValue.SetIcon = (ParameterIcon)4;
            this.dtgMinMovementValue.SetPrecision = 0;
            this.dtgMinMovementValue.ShowIcon = true;
            this.dtgMinMovementValue.Size = new Size(298, 20);
            this.dtgMinMovementValue.SuppressResize = true;
            this.dtgMinMovementValue.TabIndex = 3;
            this.dtgMinMovementValue.TextAlign = HorizontalAlignment.Right;
            this.dtgMinMovementValue.TextWidth = 95;
            this.dtgMinMovementValue.ToolTipIcon = null;
            this.dtgMinMovementValue.ToolTipText = "DTM_TOOLTIP_VALUE DEPENDS ON APPLICATION";
            this.dtgMinMovementValue.UnitTextId = "ENM_HARTUNITS_PERCNT";
            this.dtgMinMovementValue.UseSystemPasswordChar = false;
            this.dtgMinMovementValue.VisibleLabel = true;
            this.dtgMinMovementValue.VisibleUnit = true;
            this.dtgMinMovementValue.WidthLabel = 135;
            this.dtgMinMovementValue.WidthUnit = 30;
            this.dtgMinMovementValue.WordWrap = true;
            // 
            // dtgMovementCounter
            // 
            this.dtgMovementCounter.AcceptsReturn = false;
            this.dtgMovementCounter.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgMovementCounter.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgMovementCounter.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgMovementCounter.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgMovementCounter.AutoSize = true;
            this.dtgMovementCounter.BackColorControl = SystemColors.Window;
            this.dtgMovementCounter.BorderStyle = BorderStyle.Fixed3D;
            this.dtgMovementCounter.CaptionLabel = "Movement Counter Limit";
            this.dtgMovementCounter.CaptionUnit = null;
            this.dtgMovementCounter.CharacterCasing = CharacterCasing.Normal;
            this.dtgMovementCounter.CycleTimeText = 0;
            this.dtgMovementCounter.CycleTimeUnit = 0;
            this.dtgMovementCounter.HideSelection = true;
            this.dtgMovementCounter.LabelTextId = "DTM_MOVEMENT_COUNTER_LIMIT";
            this.dtgMovementCounter.LeftLabel = 0;
            this.dtgMovementCounter.LeftText = 165;
            this.dtgMovementCounter.LeftUnit = 266;
            this.dtgMovementCounter.Lines = new string[0];
            this.dtgMovementCounter.Location = new Point(6, 42);
            this.dtgMovementCounter.MaxLength = 32767;
            this.dtgMovementCounter.MaxLimt = "";
            this.dtgMovementCounter.MinLimt = "";
            this.dtgMovementCounter.Multiline = false;
            this.dtgMovementCounter.Name = "dtgMovementCounter";
            this.dtgMovementCounter.ObjectNameDispVal = "";
            this.dtgMovementCounter.ObjectNameText = "Hub_Count_Limit";
            this.dtgMovementCounter.ObjectNameUnit = "";
            this.dtgMovementCounter.PasswordChar = '\0';
            this.dtgMovementCounter.ReadOnly = false;
            this.dtgMovementCounter.RegisterStatusText = false;
            this.dtgMovementCounter.RegisterStatusUnit = false;
            this.dtgMovementCounter.ScrollBars = ScrollBars.None;
            this.dtgMovementCounter.SetIcon = (ParameterIcon)4;
            this.dtgMovementCounter.SetPrecision = 0;
            this.dtgMovementCounter.ShowIcon = true;
            this.dtgMovementCounter.Size = new Size(272, 20);
            this.dtgMovementCounter.SuppressResize = true;
            this.dtgMovementCounter.TabIndex = 2;
            this.dtgMovementCounter.TextAlign = HorizontalAlignment.Right;
            this.dtgMovementCounter.TextWidth = 95;
            this.dtgMovementCounter.ToolTipIcon = null;
            this.dtgMovementCounter.ToolTipText = "DTM_TOOLTIP_VALUE DEPENDS ON VALVE AND PACKAGE";
            this.dtgMovementCounter.UnitTextId = "";
            this.dtgMovementCounter.UseSystemPasswordChar = false;
            this.dtgMovementCounter.VisibleLabel = true;
            this.dtgMovementCounter.VisibleUnit = true;
            this.dtgMovementCounter.WidthLabel = 135;
            this.dtgMovementCounter.WidthUnit = 5;
            this.dtgMovementCounter.WordWrap = true;
            // 
            // dtgTotalTravelConter
            // 
            this.dtgTotalTravelConter.AcceptsReturn = false;
            this.dtgTotalTravelConter.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgTotalTravelConter.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgTotalTravelConter.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgTotalTravelConter.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgTotalTravelConter.AutoSize = true;
            this.dtgTotalTravelConter.BackColorControl = SystemColors.Window;
            this.dtgTotalTravelConter.BorderStyle = BorderStyle.Fixed3D;
            this.dtgTotalTravelConter.CaptionLabel = "Total Travel Counter Limit";
            this.dtgTotalTravelConter.CaptionUnit = null;
            this.dtgTotalTravelConter.CharacterCasing = CharacterCasing.Normal;
            this.dtgTotalTravelConter.CycleTimeText = 0;
            this.dtgTotalTravelConter.CycleTimeUnit = 0;
            this.dtgTotalTravelConter.HideSelection = true;
            this.dtgTotalTravelConter.LabelTextId = "DTM_TOTAL_TRAVEL_COUNTER_LIMIT";
            this.dtgTotalTravelConter.LeftLabel = 0;
            this.dtgTotalTravelConter.LeftText = 165;
            this.dtgTotalTravelConter.LeftUnit = 266;
            this.dtgTotalTravelConter.Lines = new string[0];
            this.dtgTotalTravelConter.Location = new Point(6, 15);
            this.dtgTotalTravelConter.MaxLength = 32767;
            this.dtgTotalTravelConter.MaxLimt = "";
            this.dtgTotalTravelConter.MinLimt = "";
            this.dtgTotalTravelConter.Multiline = false;
            this.dtgTotalTravelConter.Name = "dtgTotalTravelConter";
            this.dtgTotalTravelConter.ObjectNameDispVal = "";
            this.dtgTotalTravelConter.ObjectNameText = "Weg_Integral_Limit";
            this.dtgTotalTravelConter.ObjectNameUnit = "";
            this.dtgTotalTravelConter.PasswordChar = '\0';
            this.dtgTotalTravelConter.ReadOnly = false;
            this.dtgTotalTravelConter.RegisterStatusText = false;
            this.dtgTotalTravelConter.RegisterStatusUnit = false;
            this.dtgTotalTravelConter.ScrollBars = ScrollBars.None;
            this.dtgTotalTravelConter.SetIcon = (ParameterIcon)4;
            this.dtgTotalTravelConter.SetPrecision = 0;
            this.dtgTotalTravelConter.ShowIcon = true;
            this.dtgTotalTravelConter.Size = new Size(272, 20);
            this.dtgTotalTravelConter.SuppressResize = true;
            this.dtgTotalTravelConter.TabIndex = 1;
            this.dtgTotalTravelConter.TextAlign = HorizontalAlignment.Right;
            this.dtgTotalTravelConter.TextWidth = 95;
            this.dtgTotalTravelConter.ToolTipIcon = null;
            this.dtgTotalTravelConter.ToolTipText = "DTM_TOOLTIP_VALUE DEPENDS ON VALVE AND PACKAGE";
            this.dtgTotalTravelConter.UnitTextId = "";
            this.dtgTotalTravelConter.UseSystemPasswordChar = false;
            this.dtgTotalTravelConter.VisibleLabel = true;
            this.dtgTotalTravelConter.VisibleUnit = true;
            this.dtgTotalTravelConter.WidthLabel = 135;
            this.dtgTotalTravelConter.WidthUnit = 5;
            this.dtgTotalTravelConter.WordWrap = true;
            // 
            // Maintenance_counter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.grpMaintenanceCounter);
            this.Name = "Maintenance_counter";
            this.Size = new Size(365, 127);
            this.grpMaintenanceCounter.ResumeLayout(false);
            this.grpMaintenanceCounter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
