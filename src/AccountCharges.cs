/*
 * Describes the XML shape of a charges document for System.Xml.Serialization: a <Charges> root
 * with a Discount attribute, plus one AccountChargeList read from each AC child. Every value in
 * the document is read from an XML attribute.
 */
using System.Xml.Serialization;

namespace RCMSPP.SyncAccountData.API
{
    [XmlRoot("Charges")]
    public class AccountCharges
    {
        [XmlAttribute("Discount")]
        public string? Discount { get; set; }
        /// <summary>
        /// Repeated &lt;AC&gt; elements sit directly under the root with no wrapper. The list comes back
        /// empty when none appear.
        /// </summary>
        [XmlElement("AC")]
        public List<AccountChargeList>? AC { get; set; }
    }
    public class AccountChargeList
    {
        /// <summary>
        /// Typed as long, so the serializer must parse this attribute as an integer. Text that is
        /// not a valid number makes deserialization fail, and a missing attribute leaves 0.
        /// </summary>
        [XmlAttribute("PrimaryAccount")]
        public long PrimaryAccount { get; set; }
        [XmlAttribute("ClientRef")]
        public string? ClientRef { get; set; }

        [XmlAttribute("RefGUID")]
        public string? RefGUID { get; set; }

        [XmlAttribute("DebtorNumber")]
        public long DebtorNumber { get; set; }

        [XmlAttribute("ClientCode")]
        public string? ClientCode { get; set; }

        [XmlAttribute("Date")]
        public string? Date { get; set; }

        [XmlAttribute("Name")]
        public string? Name { get; set; }

        /// <summary>
        /// Amounts are kept as the raw attribute text, so nothing checks that they are numbers
        /// while reading, and a missing value stays null.
        /// </summary>
        [XmlAttribute("Totalcharges")]
        public string? Totalcharges { get; set; }

        [XmlAttribute("InsPymtRec")]
        public string? InsPymtRec { get; set; }

        [XmlAttribute("PatPymtRec")]
        public string? PatPymtRec { get; set; }

        [XmlAttribute("CurrentBalance")]
        public string? CurrentBalance { get; set; }

        [XmlAttribute("StatusCode")]
        public string? StatusCode { get; set; }

        [XmlAttribute("PlaceDate")]
        public string? PlaceDate { get; set; }

    }
}
