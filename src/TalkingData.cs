using System.Xml;
using System.Xml.XPath;
