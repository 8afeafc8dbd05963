/*
 * Provides static helpers for reading values out of System.Xml trees and for picking out and
 * ordering child nodes. Every lookup returns "", 0 or null on missing input rather than throwing,
 * so callers can chain calls. GetSpecificNode on a document finds a parent by XPath, and
 * GetChildNodes gathers its matching children in two passes. SortNodes reorders such an array by
 * the trimmed text of a named child in each node.
 */
using System;
using System.Xml;

namespace JALTAVAN
{
    public sealed class XMLHelper
    {
        /// <summary>
        /// The private constructor stops instances from being made, so every member is used through
        /// the class.
        /// </summary>
        private XMLHelper()
        {
        }

        internal static string GetNodeValue(XmlNode node)
        {
            if (node == null)
                return "";

            // InnerText joins the text of all descendants, and Trim strips surrounding whitespace
            // so values compare without padding.
            return node.InnerText.Trim();
        }

        /// <summary>
        /// Returns "" when the element is null or has no such attribute.
        /// </summary>
        internal static string GetAttributeValue(XmlElement element, string strAttributeName)
        {
            if (element == null)
                return "";

            return element.GetAttribute(strAttributeName);
        }

        /// <summary>
        /// The curve id of a trend parameter node: its "Id" attribute, 0 when it has none.
        /// </summary>
        internal static int GetCurveId(XmlNode node, IFormatProvider provider)
        {
            // A node that is not an element, or an element with no "Id" attribute, yields "" and
            // so 0; a non-numeric Id makes Convert.ToInt32 throw FormatException.
            string strId = GetAttributeValue(node as XmlElement, "Id");

            return strId.Length == 0 ? 0 : Convert.ToInt32(strId, provider);
        }

        internal static XmlNode GetSpecificNode(XmlNode node, string strNodeNamePath)
        {
            if (node == null)
                return null;

            // A node without children returns null before any XPath query runs, so a path such as
            // an attribute on a leaf element finds nothing.
            if (node.HasChildNodes == true)
            {
                return node.SelectSingleNode(strNodeNamePath);
            }

            return null;
        }

        internal static XmlNode[] GetSpecificNode(XmlDocument xd, string strNodeNamePath, string strNodeName)
        {
            if (xd == null)
                return null;

            if (string.IsNullOrEmpty(strNodeNamePath) == true)
                return null;

            if (string.IsNullOrEmpty(strNodeName) == true)
                return null;

            // Only the first node matching the XPath is used; its direct children named
            // strNodeName are returned in document order, or null when there are none.
            XmlNode xnd = xd.SelectSingleNode(strNodeNamePath);

            if (xnd == null)
                return null;

            if (strNodeName.Length <= 0)
            {
                return new XmlNode[] { xnd };
            }
            else
            {
                int iCount = 0;

                iCount = GetCountForChildNodes(xnd.ChildNodes, strNodeName);

                if (iCount == 0)
                    return null;

                XmlNode[] xndSubNode = new XmlNode[iCount];

                xndSubNode = GetChildNodes(xnd.ChildNodes, strNodeName);

                return xndSubNode;
            }
        }

        public static int GetCountForChildNodes(XmlNodeList node, string str)
        {
            if (node == null)
                return 0;

            if (string.IsNullOrEmpty(str))
                return 0;

            int iRet = 0;

            foreach (XmlNode xn in node)
            {
                // The comparison is by exact, case-sensitive Name including any prefix, and only
                // the list's own entries are counted, not their descendants.
                if (xn.Name == str)
                    ++iRet;
            }

            return iRet;
        }

        public static XmlNode[] GetChildNodes(XmlNodeList node, string str)
        {
            if (node == null)
                return null;

            if (string.IsNullOrEmpty(str))
                return null;

            int iRet = 0;

            iRet = GetCountForChildNodes(node, str);

            if (iRet == 0)
                return null;

            XmlNode[] xnd = new XmlNode[iRet];

            // The first pass sized the array; resetting the counter reuses it as the write index
            // for the second pass.
            iRet = 0;

            foreach (XmlNode xn in node)
            {
                if (xn.Name == str)
                {
                    xnd[iRet] = xn;

                    ++iRet;
                }
            }
            
            return xnd;
        }

        public static XmlNode[] SortNodes(XmlNode[] arrNodes, string strSortNodeName, int sortMode)
        {
            if (arrNodes == null)
                return null;

            if (string.IsNullOrEmpty(strSortNodeName) == true)
                return null;

            strSortNodeName = strSortNodeName.Trim();

            if (strSortNodeName.Length == 0)
                return null;

            int i = 0;
            int j = 0;

            for (i = 0; i < arrNodes.Length; ++i)
            {
                XmlNode xnd = arrNodes[i];

                // A node lacking the sort child reads as "", so in ascending order it comes before
                // every node with text.
                string strCurrValue = GetNodeValue(GetSpecificNode(arrNodes[i], strSortNodeName));

                for (j = i; j < arrNodes.Length; ++j)
                {
                    string strTempValue = GetNodeValue(GetSpecificNode(arrNodes[j], strSortNodeName));

                    // Mode 1 sorts ascending and mode 2 descending, by culture-aware string order;
                    // any other mode leaves the array unchanged. For values b, a, c in mode 1, i=0
                    // swaps "a" forward to give a, b, c.
                    if ((sortMode == 1) && (strTempValue.CompareTo(strCurrValue) < 0))
                    {
                        strCurrValue = strTempValue;
                        xnd = arrNodes[i];
                        arrNodes[i] = arrNodes[j];
                        arrNodes[j] = xnd;
                        continue;
                    }
                    else if ((sortMode == 2) && (strTempValue.CompareTo(strCurrValue) > 0))
                    {
                        strCurrValue = strTempValue;
                        xnd = arrNodes[j];
                        arrNodes[j] = arrNodes[i];
                        arrNodes[i] = xnd;
                        continue;
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            // The array is sorted in place, so the returned reference is the one passed in.
            return arrNodes;
        }
    }
}
