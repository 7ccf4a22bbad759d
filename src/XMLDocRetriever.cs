using System;
using System.Xml;

namespace Mwunderground
{
	public static class XMLDocRetriever
	{
		public static XmlDocument GetXML(String location)
		{
			XmlTextReader getReader = new XmlTextReader(location);
			// With no resolver, the reader does not fetch external DTDs or entities.
			getReader.XmlResolver = null;
			XmlDocument qDoc = new XmlDocument();
			try
			{
				qDoc.Load(getReader);
			}
			catch (System.Net.WebException er)
			{
				throw er;
			}
			finally
			{
				getReader.Close();
			}
			return qDoc;
		}
	}
}
