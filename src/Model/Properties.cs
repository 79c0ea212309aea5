/*
 * Root object for a language file, holding its Property entries. ToString passes the instance to
 * the FromXml extension.
 */
using CyreLio.Extensions;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CyreLio.Translation.Model
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, TypeName = "Properties")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Properties
    {
        public override string ToString() => this.FromXml();

        /// <summary>
        /// Each repeated "Property" element becomes one list entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Property")]
        public List<Property> Property { get; set; }
    }
}
