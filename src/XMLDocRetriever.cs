/*
 * Loads an XML document from a path or URL with no XmlResolver, always closes the reader, and
 * passes web failures on to the caller.
 */
using System;
using System.Xml;

namespace Mwunderground
{
	public static class XMLDocRetriever
	{
		public static XmlDocument GetXML(String location)
		{
			XmlTextReader reader = new XmlTextReader(location);
			reader.XmlResolver = null;
			XmlDocument document = new XmlDocument();
			try
			{
				document.Load(reader);
			}
			catch (System.Net.WebException er)
			{
				throw er;
			}
			finally
			{
				reader.Close();
			}
			return document;
		}
	}
}
