using System.Xml.XPath;
