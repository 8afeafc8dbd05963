using Telerik.WinControls.UI;
namespace JALTAVAN
{
    /// <summary>
    /// This enum describes the various status for a diagnosis.
    /// </summary>
    public enum Enum_DiagNodeState
    {
        /// <summary>
        /// None is 0, the default, so an unset state reads as None rather than NotModified.
        /// </summary>
        None = 0,
        Modified,
        NotModified,
    }

    /// <summary>
    /// This enum describes the various types of Diagnosis
    /// </summary>
    public enum Enum_DiagNodeType
    {
        None = 0,
        MessageNode,
        ObjectNode,
    }

    /// <summary>
    /// This enum describes the avabilitity of an diagnosis.
    /// </summary>
    public enum Enum_Availability
    {
        None = 0,
        Both,
        Configure,
        Overview,
    }

    /// <summary>
    /// This Enum described the icon that should be placed in the Tree node in UI.
    /// </summary>
    public enum Enum_ImageListIconIndex
    {
        /// <summary>
        /// These values are used as image list positions, so the icons must be stored in this same
        /// order, 0 to 6.
        /// </summary>
        NotModified = 0,
        Modified = 1,
        OK = 2,
        Maintenance = 3,
        OutOfSpecs = 4,
        Test = 5,
        Fail = 6,
    }

    /// <summary>
    /// This structure describes the format of the message fron ire to dtm.
    /// </summary>
    internal struct MessageConditionStruct
    {
        internal string value;
        internal string diagCause;
        internal string diagAction;   
        /// <summary>
        /// The icon index is held as a string here and has to be parsed before it can be used as an
        /// Enum_ImageListIconIndex position.
        /// </summary>
        internal string iconIndex;
        internal string severity;
    }

    /// <summary>
    /// This delegate is used in the various background workers started by DTM.
    /// </summary>
    public delegate void UpdateDiagRecording(RadTreeNode objRadTreeNode, int value);
    public delegate void RemoveRadTreeNode(RadTreeNode node);
    public delegate void RadTreeNodeData(RadTreeNode node, int value);

    /// <summary>
    /// This Enum specifies the various types of diagnosis control.
    /// </summary>
    public enum Enum_DiagnosisControlType
    {
        None = 0,
        Configure,
        Overview,
        OverviewSimulation,
    }
}
