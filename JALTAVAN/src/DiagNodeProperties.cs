/*
 * Turns one XML diagnostic description into tree-node settings, binds an optional enable item and
 * an optional value item in the svItems collection, and redraws a RadTreeNode and its ancestors
 * from the latest value. The XML constructor runs LoadProperties, which reads the settings and
 * then calls InitSVdObjects to create both items and subscribe to their ValueChanged events.
 * Register must run next; it registers the items, reads their current values and sets the node's
 * Checked state. The event handlers only store diagValue and enableValue, so the tree changes only
 * when SetMessageNodesForOverview is called. UnRegister removes the items again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using System.Xml;

using Telerik.WinControls.UI;

 



namespace JALTAVAN
{
    /// <summary>
    /// Each instance is built either from XML, which creates the items, or around an existing tree
    /// node, which loads no XML and creates no items.
    /// </summary>
    internal sealed class DiagNodeProperties
    {
        /// <summary>
        /// Receives registration of both items and serves their current values; SetRootNodeText
        /// also writes the shared status item here.
        /// </summary>
        internal DRAVEVIO.DTM500.Library.DTGSVItems svItems;
        /// <summary>
        /// Created only when the XML gives a non-empty SVDObjectEnable; stays null otherwise, and
        /// Register and UnRegister then skip it.
        /// </summary>
        internal DRAVEVIO.DTM500.Library.DTGSVItem svItemEnable;
        /// <summary>
        /// Created only when the XML gives a non-empty SVDObjectValue, as a DTM_TYPE_LONG item;
        /// null otherwise.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGSVItem svItemValue;
        /// <summary>
        /// Item names taken verbatim from XML; they stay null when the element is absent.
        /// </summary>
        private string svdObjectValue;
        private string svdObjectEnable;
        /// <summary>
        /// Turns resource keys into text; only the XML constructor sets it, so the other
        /// constructor leaves it null.
        /// </summary>
        private IAlwaysView alwaysView;
        private XmlNode xNode;
        /// <summary>
        /// Keeps its default value when the XML has no Available element.
        /// </summary>
        private Enum_Availability availability;
        private string name;
        private string parentName;
        private string displayText;
        /// <summary>
        /// Configure makes SetMessageNodesForOverview return at once; Overview hides nodes whose
        /// value is zero.
        /// </summary>
        internal Enum_DiagnosisControlType controlType;
        /// <summary>
        /// Null when the XML has no MessageCondition element, which also makes
        /// SetMessageNodesForOverview return early.
        /// </summary>
        private List<MessageConditionStruct> messageCondition;
        private RadTreeNode diagRadTreeNode;
        private string nodeToolTip;
        /// <summary>
        /// Baseline that SetModifiedState compares the node's Checked state against.
        /// </summary>
        private bool initialCheckState;
        /// <summary>
        /// False until Register or the enable event sets it; while false,
        /// SetMessageNodesForOverview hides the node whatever its value.
        /// </summary>
        private bool enableValue;
        /// <summary>
        /// Null until Register reads it or the value event arrives; while null,
        /// SetMessageNodesForOverview does nothing.
        /// </summary>
        private object diagValue;
        /// <summary>
        /// Invoked directly with the tree node and the integer value on each
        /// SetMessageNodesForOverview pass that gets past the early checks.
        /// </summary>
        public event RadTreeNodeData RadTreeNodeDataHandler;


        /// <summary>
        /// Constructor
        /// </summary>
        public DiagNodeProperties(bool initCheckState, RadTreeNode radTreeNode, DRAVEVIO.DTM500.Library.DTGSVItems svitems)
        {
            // Loads no XML and creates no items, so Register on such an instance registers nothing
            // and returns true.
            initialCheckState = initCheckState;
            diagRadTreeNode = radTreeNode;
            svItems = svitems;
        }
        internal DiagNodeProperties(XmlNode node, DRAVEVIO.DTM500.Library.DTGSVItems svitems, IAlwaysView alwaysView,
                                                Enum_DiagnosisControlType controlType)
        {
            // store xml node, svitems, alwaysview, controlType locally 
            xNode = node;
            svItems = svitems;
            this.alwaysView = alwaysView;
            this.controlType = controlType;
           
            // Runs last because it reads xNode and alwaysView and, through InitSVdObjects, uses
            // svItems.
            LoadProperties();
        }

        /// <summary>
        /// Availablitiy of the Diagnostic upon which presence the node should come at design time.
        /// </summary>
        internal Enum_Availability Availability
        {
            get
            {
                return availability;
            }
        }
        /// <summary>
        /// Name of the Node For TreeView.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
        }
        /// <summary>
        /// Name of the parent node of current node used to build a composite treeView.
        /// </summary>
  		public string ParentName
  		{
  			get
  			{
  				return parentName;
  			}
  		}
        /// <summary>
        /// Display text of the Node
        /// </summary>
        public string DisplayText
        {
            get
            {
                return displayText;
            }
        }

        /// <summary>
        /// List of message COndition which needs to be indicated when diag object has its corresponding value
        /// </summary>
        internal List<MessageConditionStruct> MessageCondition
        {
            get
            {
                return messageCondition;
            }
        }
        /// <summary>
        /// Diagnostic RadTreeNode which is created for current node.
        /// </summary>
        public RadTreeNode DiagRadTreeNode
        {
            get
            {
                return diagRadTreeNode;
            }
            // Must be assigned before Register when an enable item exists, because Register writes
            // Checked on this node.
            set
            {
                diagRadTreeNode = value;
            }
        }
        /// <summary>
        /// ToolTip to be shown when mouse hover on Diagnostic RadTreeNode
        /// </summary>
        internal string NodeToolTip
        {
            get
            {
                return nodeToolTip;
            }
        }
		/// <summary>
		/// Checked State of the Enable Flag from SVD Object at the time of Initialization
		/// </summary>
		public bool InitialCheckState
		{
			get
			{
				return initialCheckState;
			}
			set
			{
				initialCheckState = value;
			}
		}
        /// <summary>
        /// Routine to Load properties from the XmlNode 
        /// </summary>
        private void LoadProperties()
        {
            XmlNode xNodeProperty = null;
            // Load Name From XML
            xNodeProperty = XMLHelper.GetSpecificNode(xNode, "Name");
            //Get Loadres string and assign.
            if (xNodeProperty != null)
            {
                // Name and DisplayText are resolved through LoadResString, while Parent, ToolTip
                // and the item names are kept verbatim.
                name = alwaysView.LoadResString(XMLHelper.GetNodeValue(xNodeProperty));
            }
            // Load Parent From XML
            xNodeProperty = XMLHelper.GetSpecificNode(xNode, "Parent");
            if (xNodeProperty != null)
            {
                parentName = XMLHelper.GetNodeValue(xNodeProperty);
            }
            // Load Display Text From XML
            xNodeProperty = XMLHelper.GetSpecificNode(xNode, "DisplayText");
            if (xNodeProperty != null)
            {
                displayText = alwaysView.LoadResString(XMLHelper.GetNodeValue(xNodeProperty));
            }
     
            // Load SVDObjectValue From XML
            xNodeProperty = XMLHelper.GetSpecificNode(xNode, "SVDObjectValue");
            if (xNodeProperty != null)
            {
                svdObjectValue = XMLHelper.GetNodeValue(xNodeProperty);
            }
            // Load SVDObjectEnable From XML
            xNodeProperty = XMLHelper.GetSpecificNode(xNode, "SVDObjectEnable");
            if (xNodeProperty != null)
            {
                svdObjectEnable = XMLHelper.GetNodeValue(xNodeProperty);
            }
            // Load ToolTip From XML
            xNodeProperty = XMLHelper.GetSpecificNode(xNode, "ToolTip");
            if (xNodeProperty != null)
            {
                nodeToolTip = XMLHelper.GetNodeValue(xNodeProperty);
            }
            // Load Available From XML
            xNodeProperty = XMLHelper.GetSpecificNode(xNode, "Available");
            if (xNodeProperty != null)
            {
                // A non-integer value makes int.Parse throw out of the constructor; any integer is
                // cast without a range check, so "2" becomes (Enum_Availability)2.
                availability = (Enum_Availability)int.Parse(XMLHelper.GetNodeValue(xNodeProperty),
                                                                    CultureInfo.CurrentCulture);
            }
            // Load MessageCondition From XML
            XmlNode xNodeMessageCondition = XMLHelper.GetSpecificNode(xNode, "MessageCondition");
            // Only ReadValue children count; a missing MessageCondition element leaves the list
            // null rather than empty.
            XmlNode[] xNodeMessagecond = xNodeMessageCondition != null
                                             ? XMLHelper.GetChildNodes(xNodeMessageCondition.ChildNodes, "ReadValue")
                                             : null;
            if (xNodeMessagecond != null)
            {
                messageCondition = new List<MessageConditionStruct>();
                // One struct per ReadValue, kept in document order; SetMessageNodesForOverview
                // later tests every entry in this order.
                for (int nodeCount = 0; nodeCount < xNodeMessagecond.Length; nodeCount++)
                {
                    MessageConditionStruct msgCondition = new MessageConditionStruct();

                    xNodeProperty = XMLHelper.GetSpecificNode(xNodeMessagecond[nodeCount], "Value");
                    // Kept as raw text and parsed as an integer only when compared with the live
                    // value.
                    msgCondition.value = XMLHelper.GetNodeValue(xNodeProperty);

                    xNodeProperty = XMLHelper.GetSpecificNode(xNodeMessagecond[nodeCount], "DiagCause");
                    // Cause and action are resolved here and resolved again in
                    // SetMessageNodesForOverview before display.
                    msgCondition.diagCause = alwaysView.LoadResString(XMLHelper.GetNodeValue(xNodeProperty));

                    xNodeProperty = XMLHelper.GetSpecificNode(xNodeMessagecond[nodeCount], "DiagAction");
                    msgCondition.diagAction = alwaysView.LoadResString(XMLHelper.GetNodeValue(xNodeProperty));

                    xNodeProperty = XMLHelper.GetSpecificNode(xNodeMessagecond[nodeCount], "Severity");
                    msgCondition.severity = XMLHelper.GetNodeValue(xNodeProperty);

                    xNodeProperty = XMLHelper.GetSpecificNode(xNodeMessagecond[nodeCount], "IconIndex");
                    // Kept as text; int.Parse converts it when a condition matches.
                    msgCondition.iconIndex = XMLHelper.GetNodeValue(xNodeProperty);

                    messageCondition.Add(msgCondition);
                }
            }
            // Runs after the item names are loaded, since it builds the items from svdObjectEnable
            // and svdObjectValue.
            InitSVdObjects();
        }
        /// <summary>
        /// Set Cause and Action Messages based on Severity,Cause and Action
        /// </summary>
        internal void SetMessageNodesForOverview()
        {
            try
            {
                // Stops when there is no value yet, for the health root node, when no conditions
                // exist, or in Configure mode.
                if ((diagValue == null) || (diagRadTreeNode.Name == "nodeHealth") ||
                    (messageCondition == null) || (controlType == Enum_DiagnosisControlType.Configure))
                    return;

                // Old children are removed first, so cause and action nodes from an earlier value
                // are replaced and do not pile up.
                DiagRadTreeNode.Nodes.Clear();

                // Both nodes start with their resource keys as text and are added to the tree only
                // if a condition matches.
                RadTreeNode diagCauseMessage = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                RadTreeNode diagActionMessage = new RadTreeNode("DTM_DIAG_SUGG_ACT");

                 // Only positive values are matched against conditions; zero or negative values go
                 // straight to the handler and the hide check.
                 if (Convert.ToInt32(diagValue, CultureInfo.CurrentCulture) > 0)
                {
                        int conditionVal;

                        foreach (MessageConditionStruct msgCondition in messageCondition)
                        {
                            // An unparsable condition value ends the whole method, so the handler,
                            // the hiding and the icon propagation are skipped for this call.
                            if (!int.TryParse(msgCondition.value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture.NumberFormat,out conditionVal))                                
                                return;
                            // Example: value 3 with conditions "0", "3", "5" matches only the
                            // second entry, which adds the cause and action children and sets the
                            // icon from its IconIndex.
                            if (conditionVal == Convert.ToInt32(diagValue,CultureInfo.CurrentCulture))
                            {
                                // Gives text such as "<cause label>: <cause message>", built from
                                // two resource lookups.
                                diagCauseMessage.Text = alwaysView.LoadResString("DTM_DIAG_POSS_CAUSE") + ": " +
                                                            alwaysView.LoadResString(msgCondition.diagCause);
                                diagActionMessage.Text = alwaysView.LoadResString("DTM_DIAG_SUGG_ACT") + ": " +
                                                            alwaysView.LoadResString(msgCondition.diagAction);

                                diagRadTreeNode.Nodes.Add(diagCauseMessage);
                                diagRadTreeNode.Nodes.Add(diagActionMessage);

                                // A non-numeric IconIndex makes int.Parse throw FormatException,
                                // which the NullReferenceException handler below does not catch.
                                diagRadTreeNode.ImageIndex = int.Parse(msgCondition.iconIndex, CultureInfo.CurrentCulture);
                                diagRadTreeNode.SelectedImageIndex = int.Parse(msgCondition.iconIndex, CultureInfo.CurrentCulture);

                                // The node becomes visible here only on a match; otherwise its
                                // earlier visibility stays.
                                diagRadTreeNode.Visible = true;
                            }
                        }

                }

                 // Runs whether or not a condition matched, passing the node and its integer
                 // value.
                 RadTreeNodeDataHandler(diagRadTreeNode, Convert.ToInt32(diagValue, CultureInfo.CurrentCulture));

                // Hides the node and resets its icon to OK when the value is zero in Overview, or
                // whenever the enable flag is false.
                if (((Convert.ToInt32(diagValue,CultureInfo.CurrentCulture) == 0) && (controlType == Enum_DiagnosisControlType.Overview)) || !enableValue)
                {
                    diagRadTreeNode.Visible = false;
                    diagRadTreeNode.ImageIndex = Convert.ToInt32(Enum_ImageListIconIndex.OK, CultureInfo.CurrentCulture);
                }
                //If child nodes has higher icon,highlight/show its parent nodes.
                if (diagRadTreeNode.Name != "nodeHealth" && diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1) != null)
                {
                    // When the parent's icon differs, it is reset to 2 and then raised to the
                    // highest child ImageIndex; children at 1, 4 and 3 leave it at 4, and children
                    // at 0 and 1 leave it at 2.
                    if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex != diagRadTreeNode.ImageIndex)
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = 2;
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = 2;
                        foreach (RadTreeNode treeNode in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Nodes)
                        {
                            if (treeNode.ImageIndex > diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                            {
                                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = treeNode.ImageIndex;
                                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = treeNode.ImageIndex;
                            }
                        }
                    }

                    // Repeats the step one level higher: the Level - 2 ancestor is reset to 2,
                    // then each child with an ImageIndex at or above it passes its index up.
                    if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex != diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex = 2;
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex = 2;

                        foreach (RadTreeNode treeNode in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Nodes)
                        {
                            // The >= test means a child whose index equals the ancestor's still
                            // copies its SelectedImageIndex up.
                            if (treeNode.ImageIndex >= treeNode.GetParentByDepth(treeNode.Level - 1).ImageIndex)
                            {
                                treeNode.GetParentByDepth(treeNode.Level - 1).ImageIndex = treeNode.ImageIndex;
                                treeNode.GetParentByDepth(treeNode.Level - 1).SelectedImageIndex = treeNode.SelectedImageIndex;
                            }
                            
                        }
                        // The root caption and status item are refreshed only when this upper
                        // ancestor's icon had differed from the parent's.
                        this.SetRootNodeText(diagRadTreeNode);
                    }

                    // Any icon above OK expands the parent and the node, so problems stay in view.
                    if (diagRadTreeNode.ImageIndex > Convert.ToInt32(Enum_ImageListIconIndex.OK,CultureInfo.CurrentCulture))
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Expand();
                        diagRadTreeNode.Expand();
                    }
                }
            }
            catch (NullReferenceException nullReferenceException)
            {
                // Only NullReferenceException is logged and swallowed here; other exceptions leave
                // the method.
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("DiagNodeProperties", "Exception Occured                                  :" + nullReferenceException.Message);
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("DiagNodeProperties", "Stack Trace :" + nullReferenceException.StackTrace);
            }
        }
        /// <summary>
        /// Maps the Level - 2 ancestor's SelectedImageIndex to a health caption and status value;
        /// for example, Maintenance gives "&lt;health&gt; : &lt;maintenance request&gt;" and
        /// STATUS_MAINTREQ. An index outside the five cases leaves both unchanged.
        /// </summary>
        internal void SetRootNodeText(RadTreeNode diagRadTreeNode)
        {
            if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == System.Convert.ToInt32(Enum_ImageListIconIndex.OK,CultureInfo.CurrentCulture))
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") +" : "+ alwaysView.LoadResString("DTM_NAMUR_OK");
                // Written under the status key that InitSVdObjects registers.
                svItems.PutItemValue( "&&private&&DiagnosisStatus"  , DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus.DTMDEVICEDIAGNOSIS_STATUS_OK);
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == System.Convert.ToInt32(Enum_ImageListIconIndex.Fail,CultureInfo.CurrentCulture))
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") +" : "+ alwaysView.LoadResString("DTM_NAMUR_FAILURE");
                svItems.PutItemValue("&&private&&DiagnosisStatus", DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus.DTMDEVICEDIAGNOSIS_STATUS_FAILED);
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == System.Convert.ToInt32(Enum_ImageListIconIndex.Maintenance,CultureInfo.CurrentCulture))
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") +" : "+ alwaysView.LoadResString("DTM_NAMUR_MAINTENANCE_REQUEST");
                svItems.PutItemValue("&&private&&DiagnosisStatus", DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus.DTMDEVICEDIAGNOSIS_STATUS_MAINTREQ);
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == System.Convert.ToInt32(Enum_ImageListIconIndex.OutOfSpecs,CultureInfo.CurrentCulture))
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") +" : "+ alwaysView.LoadResString("DTM_NAMUR_OUT_OF_SPECIFICATION");
                svItems.PutItemValue("&&private&&DiagnosisStatus", DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus.DTMDEVICEDIAGNOSIS_STATUS_OUTSPEC);
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == System.Convert.ToInt32(Enum_ImageListIconIndex.Test,CultureInfo.CurrentCulture))
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") +" : "+ alwaysView.LoadResString("DTM_DEV_TEST");
                svItems.PutItemValue("&&private&&DiagnosisStatus", DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus.DTMDEVICEDIAGNOSIS_STATUS_FUNCTIONCHECK);
            } 
        }
        /// <summary>
        /// Initialize Enable and Value svdObjects 
        /// If given object is not present, it will be ignored.
        /// </summary>
        /// <returns>Boolean Indicating whether Init is complete</returns>
        public bool InitSVdObjects()
        {
            // Registers the shared status item only once per svItems collection; instances that
            // run later find it already present.
            if (svItems.GetItemByName("&&private&&DiagnosisStatus") == null)
                svItems.Register(DRAVEVIO.DTM500.Library.DataTypeId.DTM_TYPE_LONG, "&&private&&DiagnosisStatus",
                                  false, DRAVEVIO.DTM500.Library.DTGSVItemType.DTMITEM_COM);
            if (svdObjectEnable != null && svdObjectEnable.Length > 0)
            {
                // The item is created here but registered only by Register; subscribing now lets
                // later changes update enableValue.
                svItemEnable = new DRAVEVIO.DTM500.Library.DTGSVItem(svdObjectEnable, DRAVEVIO.DTM500.Library.DataTypeId.DTM_TYPE_BOOLEAN, 0, false);
                svItemEnable.ItemType = DRAVEVIO.DTM500.Library.DTGSVItemType.DTMITEM_COM;
                svItemEnable.ValueChanged += new EventHandler<DRAVEVIO.DTM500.Library.ValueChangedEventArgs>(svItemEnable_ValueChanged);
            }
            if (svdObjectValue != null && svdObjectValue.Length > 0)
            {
                // Value item is created as DTM_TYPE_LONG and subscribed the same way, and it too
                // waits for Register.
                svItemValue = new DRAVEVIO.DTM500.Library.DTGSVItem(svdObjectValue, DRAVEVIO.DTM500.Library.DataTypeId.DTM_TYPE_LONG, 0, false);
                svItemValue.ItemType = DRAVEVIO.DTM500.Library.DTGSVItemType.DTMITEM_COM;
                svItemValue.ValueChanged += new EventHandler<DRAVEVIO.DTM500.Library.ValueChangedEventArgs>(svItemValue_ValueChanged);
            }
            // Returns true on every path, including when neither item was created.
            return true;
        }
        /// <summary>
        /// Event Triggered when Value Present in the svdObject gets changed.
        /// </summary>
        /// <param name="e">Latest Value</param>
        private void svItemValue_ValueChanged(object sender, DRAVEVIO.DTM500.Library.ValueChangedEventArgs e)
        {
            // Only stores the new value; nothing is redrawn until SetMessageNodesForOverview runs.
            if (e.Value != diagValue)
            {
                diagValue = e.Value;
            }
        }
        /// <summary>
        /// Event Triggered when Enable object value gets changed.
        /// </summary>
        /// <param name="e">Latest Value</param>
        private void svItemEnable_ValueChanged(object sender, DRAVEVIO.DTM500.Library.ValueChangedEventArgs e)
        {
           
            // A null value converts to false, which hides the node on the next
            // SetMessageNodesForOverview call.
            enableValue = Convert.ToBoolean(e.Value, CultureInfo.CurrentCulture);

        }
        /// <summary>
        /// Set Modified State for Items on Configure Mode
        /// </summary>
        /// <param name="allowPencil">true if current Control Type is configure,it has to display pencil
        /// while change in checkbox state</param>
        public void SetModifiedState(bool allowPencil)
        {
            try
            {
                // In pencil mode the icon shows whether Checked differs from the baseline; when it
                // differs on a node without a checkbox, the icon stays unchanged.
                if (allowPencil)
                {
                    if (initialCheckState == diagRadTreeNode.Checked)
                    {
                        diagRadTreeNode.ImageIndex = Convert.ToInt32(Enum_ImageListIconIndex.NotModified, CultureInfo.CurrentCulture);
                        diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(Enum_ImageListIconIndex.NotModified, CultureInfo.CurrentCulture);
                    }
                    else if (diagRadTreeNode.ShowCheckBox)
                    {
                        diagRadTreeNode.ImageIndex = Convert.ToInt32(Enum_ImageListIconIndex.Modified, CultureInfo.CurrentCulture);
                        diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(Enum_ImageListIconIndex.Modified, CultureInfo.CurrentCulture);
                    }
                }
                else
                {
                    // Outside pencil mode the current Checked state becomes the new baseline for
                    // later comparisons.
                    initialCheckState = diagRadTreeNode.Checked;
                }
            }
            catch (NullReferenceException nullReferenceException)
            {
                // A null tree node is logged here and the call ends without any change.
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("DiagNodeProperties", "Exception Occured in                       SetModifiedState :" + nullReferenceException.Message);
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("DiagNodeProperties", "Stack Trace :" + nullReferenceException.StackTrace);
            }
        }

        /// <summary>
        /// Register SVD object items to SVItem Manager.
        /// </summary>
        public bool Register()
        {
            // Starts true, so an instance with no items reports success.
            bool  registrationStatus = true;
            try
            {
                if (svItemValue != null)
                {
                    // The current value is read only if registration succeeded, which keeps
                    // diagValue null otherwise.
                    registrationStatus = svItems.Register(svItemValue);
                    if (registrationStatus)
                    {
                        diagValue = svItems.GetItemCurrentValue(svItemValue);
                    }
                }
                if (svItemEnable != null)
                {
                    // Overwrites the value item's result, so the returned flag reflects the last
                    // item attempted; a failed value item followed by a registered enable item
                    // returns true.
                    registrationStatus = svItems.Register(svItemEnable);
                    if (registrationStatus)
                    {
                        //Used to store initial state of checkbox to compare whenever it is
                        //changed by end user.
                        object val = svItems.GetItemCurrentValue(svItemEnable);
                        // The enable value becomes both the baseline and the checkbox state, so
                        // SetModifiedState starts out at NotModified.
                        enableValue = Convert.ToBoolean(val, CultureInfo.CurrentCulture);
                        initialCheckState = enableValue;
                        diagRadTreeNode.Checked = enableValue;
                    }
                }

                return registrationStatus;
            }
            catch (NullReferenceException nullReferenceException)
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("DiagNodeProperties", "Exception Occured in                       Register :" + nullReferenceException.Message);
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("DiagNodeProperties", "Stack Trace :" + nullReferenceException.StackTrace);
                // Returns the flag as it stood when the exception occurred.
                return registrationStatus;
            }
        }
        /// <summary>
        /// Unregister SVD object(s) from SVItem Manager.
        /// </summary>
        public void UnRegister()
        {
            // Unregisters the enable item, then the value item, skipping any that was never
            // created; the shared status item stays registered.
            if (svItemEnable != null)
                svItems.UnRegister(svItemEnable);
            if (svItemValue != null)
                svItems.UnRegister(svItemValue);
        }
    }

}
