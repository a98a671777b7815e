/*
 * Reads one attribute from an XML source by scanning it forward with an XmlTextReader, ignoring
 * any DTD.
 */
using System;
using System.Xml;

namespace PubMethod
{
    public static class OperateUpdate
    {
        public static string GetXmlNodeValue(string Dir, string NodeName, string NodeValue)
        {
            XmlTextReader xmlreader = null;
            try
            {
                string temp = "";
                string strPath = Dir;
                xmlreader = new XmlTextReader(strPath);
                xmlreader.DtdProcessing = DtdProcessing.Ignore;
                while (xmlreader.Read())
                {
                    if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == NodeName)
                    {
                        // Each matching element overwrites temp, so the last one wins;
                        // GetAttribute gives null when that element lacks the attribute.
                        temp = xmlreader.GetAttribute(NodeValue);
                    }
                }
                xmlreader.Close();
                return temp;
            }
            catch (Exception)
            {
                if (xmlreader != null)
                    xmlreader.Close();
                // Any failure returns this fixed message as if it were the value.
                return "服务器连接失败，请检查网络";
            }
            finally
            {

            }  
        }



    }
}
