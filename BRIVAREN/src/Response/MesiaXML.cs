/*
 * Holds a parsed XML document together with the URI it was requested from.
 */
using System;
using System.Xml.Linq;

namespace BRIVAREN.Response
{
    public class MesiaXML
    {
        public XDocument XML { get; set; }
        public Uri RequestURI { get; set; }
    }
}
