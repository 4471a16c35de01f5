using System;
using System.Globalization;
using System.Xml;

namespace Fenlevia.Utils
{
    /// <summary>
    /// Names of the parameters and attributes that several parts share.
    /// </summary>
    public static class XmlTags
    {
        public const string TAG_IN_SIGNAL = "inSignal";
        public const string TAG_NAME = "name";
        public const string TAG_OBJECT_ID = "objectID";
        public const string TAG_TYPE = "type";
    }

    /// <summary>
    /// Reads and writes the parameters of a document object. A parameter is a child element named
    /// after it, holding its value as text and its data type in the "type" attribute.
    /// </summary>
    public static class XmlHelper
    {
        private static XmlElement FindParam(XmlElement elem, string name)
        {
            foreach (XmlNode node in elem.ChildNodes)
            {
                if (node is XmlElement && node.Name == name && !((XmlElement)node).HasAttribute(XmlTags.TAG_OBJECT_ID))
                    return (XmlElement)node;
            }
            return null;
        }

        public static string GetParam(this XmlElement elem, string name)
        {
            XmlElement param = FindParam(elem, name);
            return param == null ? "" : param.InnerText;
        }

        public static void SetParam(this XmlElement elem, string name, string type, string value)
        {
            XmlElement param = FindParam(elem, name);
            if (param == null)
            {
                param = elem.OwnerDocument.CreateElement(name);
                elem.AppendChild(param);
            }
            param.SetAttribute(XmlTags.TAG_TYPE, type);
            param.InnerText = value;
        }

        public static long GetParamNumber(this XmlElement elem, string name)
        {
            string value = GetParam(elem, name);
            return value == "" ? 0 : Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        public static void SetParamNumber(this XmlElement elem, string name, string type, long value)
        {
            SetParam(elem, name, type, value.ToString(CultureInfo.InvariantCulture));
        }

        public static double GetParamDouble(this XmlElement elem, string name)
        {
            string value = GetParam(elem, name);
            return value == "" ? 0.0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        public static void SetParamDouble(this XmlElement elem, string name, string type, double value)
        {
            SetParam(elem, name, type, value.ToString("R", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The object ID of a document object; 0 for a reference or an element without one.
        /// </summary>
        public static uint GetObjectID(this XmlElement elem)
        {
            string id = elem.GetAttribute(XmlTags.TAG_OBJECT_ID);
            return id == "" ? 0 : Convert.ToUInt32(id, CultureInfo.InvariantCulture);
        }

        public static XmlElement GetChildByType(this XmlElement elem, string type)
        {
            foreach (XmlNode node in elem.ChildNodes)
            {
                if (node is XmlElement && ((XmlElement)node).GetAttribute(XmlTags.TAG_TYPE) == type)
                    return (XmlElement)node;
            }
            return null;
        }
    }
}
