/*
 * Holds a cutscene's lines of text as an XML-serializable list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DataTypes
{
    [Serializable]
    public class cutsceneScript
    {
        /// <summary>
        /// XmlElement writes each line as a sibling script element, with no wrapper.
        /// </summary>
        [XmlElement] public List<string> script { get; set; }
    }
}
