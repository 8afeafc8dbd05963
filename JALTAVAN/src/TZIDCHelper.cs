/*
 * Builds Telerik tree views from nested menu data and offers static helpers for reading and
 * writing named items, formatting numbers and resetting a butterfly control. MakeTree starts at a
 * root key and FillTree recurses: each key's comma-separated "Sections" become child nodes, and
 * any section for which CheckForMenuItem returns true becomes a subtree filled the same way. The
 * menu source and resource lookup live in shared static fields that must be assigned before any
 * tree is built. Read_SVD_Value registers an item, reads it and unregisters it, in that order,
 * while Write_SVD_Value writes through an item handle. A small EventArgs type carries a cycle
 * time.
 */
using System;
using System.Collections;
using System.Globalization;
using Telerik.WinControls.UI;
using DRAVEVIO.DTM500.Library;
namespace JALTAVAN
{
    public sealed class TZIDCHelper
    {
        public static IDlg objDlg;
        /// <summary>
        /// Must be assigned before MakeTree runs, since FillTree reads each level's menu data from
        /// it; if it is null, FillTree catches the NullReferenceException, logs it and leaves that
        /// node without children.
        /// </summary>
        public static DTGSVItems objSvItems;
        /// <summary>
        /// Turns each section key into display text. MakeTree calls it outside any catch, so if it
        /// is null the exception reaches the caller.
        /// </summary>
        public static IAlwaysView objAlwaysView;

        internal const string SVD_DTM_CONNECT = "&&private&&Connect";
        internal const string SVD_DTM_PREP_REL = "&&private&&PreparetoRelease";
        internal const string SVD_DTM_PREP_REL_COMM = "&&private&&PreparetoReleaseComm";
        internal const string SVD_FDT_LOCK = "&&private_Fdt&&Locked";

        /// <summary>
        /// The private constructor blocks instances, because every member is static.
        /// </summary>
        private TZIDCHelper()
        {
        }
        /// <summary>
        /// Fills objTnode with one child per section of strParam and returns that entry's function
        /// name in sFunc. A leaf copies its parent's Tag, and a subtree node is tagged with its own
        /// text, so leaves below a submenu carry the submenu text.
        /// </summary>
        private static void FillTree(RadTreeNode objTnode, string strParam, ref string sFunc)
        {
            try
            {
                Hashtable hash = objSvItems.GetNormalMenuData(strParam);
                string temp = string.Empty;
                // A missing "Sections" or "FunctionName" key gives null here, and ToString then
                // throws into the catch below, keeping only the children added so far.
                temp = hash["Sections"].ToString();
                sFunc = hash["FunctionName"].ToString();
                string[] temparray = temp.Trim().Split(',');

                if (!String.IsNullOrEmpty(sFunc.Trim()))
                {
                    // Keeps the text after the last dot, so "A.B.Run" becomes "Run". With no dot,
                    // LastIndexOf gives -1, so the whole string is kept.
                    sFunc = sFunc.Substring(sFunc.LastIndexOf('.') + 1);
                }

                for (int i = 0; i < temparray.GetLength(0); i++)
                {
                    string stritem = temparray[i].ToString();
                    // Blank entries, such as the empty piece after a trailing comma, are skipped.
                    if (!String.IsNullOrEmpty(stritem.Trim()))
                    {
                        string menutext = objAlwaysView.LoadResString(stritem.Trim());
                        if (!objSvItems.CheckForMenuItem(stritem))
                        {
                            RadTreeNode node = new RadTreeNode();
                            node.Text = menutext;
                            node.Name = menutext;
                            node.Tag = objTnode.Tag;
                            objTnode.Nodes.Add(node);
                        }
                        else
                        {
                            RadTreeNode menusublist = new RadTreeNode(menutext);
                            string subfunc = string.Empty;
                            menusublist.Name = menutext; ;
                            menusublist.Tag = menutext;
                            // Recursion depth follows the nesting of the menu data.
                            FillTree(menusublist, stritem, ref subfunc);
                            objTnode.Nodes.Add(menusublist);
                        }
                    }
                }
            }
            catch (NullReferenceException ex)
            {              
                DebugTrace.LogError("TZIDCHelper", "Exception Occured in FillTree :" + ex.Message);
            }
        }
        internal static void MakeTree(ref RadTreeView radTreeView, string rootName)
        {
            // A null tree or an empty root name returns without adding anything.
            if (radTreeView == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(rootName))
            {
                return;
            }
            string menutext = objAlwaysView.LoadResString(rootName);
            RadTreeNode menulist = new RadTreeNode(menutext);
            string func = string.Empty;
            FillTree(menulist, rootName, ref func);
            // Tag is set after FillTree, so direct leaf children of the root, which copied the
            // empty Tag, are given func here as well.
            menulist.Tag = func;
            foreach (RadTreeNode child in menulist.Nodes)
            {
                if (child.Tag == null)
                {
                    child.Tag = func;
                }
            }
            radTreeView.Nodes.Add(menulist);
        }

        internal static string SetPrecision(string componentName, object value, int precision, CultureInfo currentCulture)
        {
            try
            {
                string result = string.Empty;
                // For precision 2 this builds "{0:f2}", so the value "3.14159" comes out as "3.14"
                // with that culture's decimal separator.
                string strprecision = "{0:f" + precision + "}";
                // A string is parsed with the given culture. A null value converts to 0, giving
                // "0.00" for precision 2.
                double realvalue = Convert.ToDouble(value, currentCulture);
                result = string.Format(currentCulture, strprecision, realvalue);
                return result;
            }
            catch (NullReferenceException ex)
            {
                
                DebugTrace.LogError(componentName, "Exception Occured in SetPrecision :" + ex.Message);
                DebugTrace.LogError(componentName, "Stack Trace :" + ex.StackTrace);
                return string.Empty;
            }
            catch (ArithmeticException ex)
            {
                
                DebugTrace.LogError(componentName, "Exception Occured in SetPrecision :" + ex.Message);
                DebugTrace.LogError(componentName, "Stack Trace :" + ex.StackTrace);
                return string.Empty;
            }
            catch (FormatException ex)
            {
               
                DebugTrace.LogError(componentName, "Exception Occured in SetPrecision :" + ex.Message);
                DebugTrace.LogError(componentName, "Stack Trace :" + ex.StackTrace);
                return string.Empty;
            }
        }
        internal static GeneralCodes Write_SVD_Value(DTGSVItems dtgSvItems, DataTypeId dataTypeId, string svdObjName, bool shadow, DTGSVItemType dtgSvItemType, object value)
        {
            int itempHandle = 0;
            dtgSvItems.AppletItemManager.GetItemHandle(svdObjName, out itempHandle);

            // Convert.ToString turns null into an empty string, so a null value is written as
            // empty text.
            string tempString = Convert.ToString(value);
            DebugTrace.LogError("Write_SVD_Value","Converted value is :"+tempString);
            if (dtgSvItems.AppletItemManager.fncPutValueAsString(itempHandle, tempString) != GeneralCodes.Succeded)
            {
                DebugTrace.LogError("Component name", "Failed to update " + svdObjName);
                return GeneralCodes.Failed;
            }
            return GeneralCodes.Succeded;
        }

        internal static object Read_SVD_Value(DTGSVItems dtgSvItems, DataTypeId dataTypeId, string svdObjName, bool shadow, DTGSVItemType dtgSvItemType)
        {
            // The item has to be registered before its current value can be read, and it is
            // unregistered right after the read.
            DTGSVItem dtgSvItem = dtgSvItems.Register(dataTypeId, svdObjName, shadow, dtgSvItemType);
            if (dtgSvItem == null)
            {
                DebugTrace.LogError("Component name", "Failed to register " + svdObjName);
                // This returns the GeneralCodes.Failed enum value boxed as an object, so callers
                // must tell it apart from a real item value.
                return GeneralCodes.Failed;
            }
            object result = dtgSvItems.GetItemCurrentValue(svdObjName, shadow);
            dtgSvItems.UnRegister(dtgSvItem, shadow);
            return result;
        }
        internal static void Butterfly_Clear(DTGButterFly dtgButterfly)
        {
            dtgButterfly.LeftArchiveValue = 0.0;
            dtgButterfly.LeftUpValue = 0.0;
            dtgButterfly.RightUpValue = 0.0;
            dtgButterfly.RightArchiveValue = 0.0;
            // Invalidate makes the control repaint so the zeroed values show.
            dtgButterfly.Invalidate();
        }

    }

    /// <summary>
    /// Carries a cycle time as a short.
    /// </summary>
    public class DiagTrendCycleTimeArgs : EventArgs
    {
        private short intCycleTime;
        public short CycleTime
        {
            get { return intCycleTime; }
            set { intCycleTime = value; }

        }
        public DiagTrendCycleTimeArgs(Int16 cycleTime)
        {
            intCycleTime = cycleTime;
        }

    }
}
