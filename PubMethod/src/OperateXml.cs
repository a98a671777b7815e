/*
 * Loads a whole XML file and returns one attribute of a named element, without resolving external
 * resources.
 */
using System.Xml;

namespace PubMethod
{
    public static class OperateXml
    {
        /// <summary>
        /// 读取指点存放的XML 配置文件的内容
        /// </summary>
        /// <param name="InputXmlName">存放XMl精确文件路径及文件名</param>
        /// <param name="NodeName">节点名称</param>
        /// <param name="NodeSubName">节点下的子节点名称</param>
        /// <returns></returns>
        public static string ReadXmlNode(string InputXmlName,string NodeName, string NodeSubName)
        {
            string RetStr = "";
            XmlDocument MyDocument = new XmlDocument();
            MyDocument.XmlResolver = null;
            MyDocument.Load(InputXmlName);
            XmlElement RootElement = MyDocument.DocumentElement;
            XmlNodeList XmlNodes = RootElement.GetElementsByTagName(NodeName);
            foreach(XmlNode tapNd in XmlNodes)
            {
                // Matching elements at any depth are read in document order and the last wins; a
                // missing attribute or no match gives an empty string, while load errors reach the
                // caller.
                RetStr=((XmlElement)tapNd).GetAttribute(NodeSubName);
            }
            return RetStr;
        }
    }
}
