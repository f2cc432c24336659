/*
 * Holds the separators and fixed ISA field widths used to render X12 interchange headers.
 * BaseElement is a base for text-producing elements, and each instance carries its own Scheme.
 * Scheme.ISAValue fits a raw value to the width of one ISA field by cutting and then padding it.
 */
using System;

namespace EDI
{
    public class BaseElement
    {
        /// <summary>
        /// The base implementation only returns "?" as its text; meaningful output depends on an
        /// override.
        /// </summary>
        public virtual string ToText()
        {
            return "?";
        }

        /// <summary>
        /// Every element gets its own Scheme instance, so changing separators on one element does
        /// not change another's.
        /// </summary>
        public Scheme scheme = new Scheme();
    }

    public class Scheme
    {
        /// <summary>
        /// Cuts or pads text to the fixed width of ISA field isaNumber (1-16). Numeric-style fields
        /// are left-padded with zeros, e.g. field 9 "5" becomes "000005"; text fields are
        /// right-padded with spaces. Odd fields 5, 7, 15 and 16 are only truncated.
        /// </summary>
        public string ISAValue(string text, int isaNumber)
        {
            string s = text;
            // isaNumber is 1-based; a value outside 1-16 indexes past ISALengths and throws.
            if (s.Length > ISALengths[isaNumber - 1])
                s = s.Substring(0, ISALengths[isaNumber - 1]);
            switch (isaNumber)
            {
                case 1:
                case 3:
                case 9:
                case 10:
                case 12:
                case 13:
                case 14:
                    // The zero count is the width minus the current length. For example, field 13
                    // (width 9) with "123" gets six zeros and becomes "000000123".
                    s = (new string('0', ISALengths[isaNumber - 1] - s.Length)) + s;
                    break;
                case 2:
                case 4:
                case 6:
                case 8:
                case 11:
                        // For example, field 2 (width 10) with "AB" gets eight trailing spaces.
                        s = s + (new string(' ', (ISALengths[isaNumber - 1] - s.Length)));
                    break;
            }
            return s;
        }

        /// <summary>
        /// These defaults give segments like "ISA*...~", with ":" between sub-elements.
        /// </summary>
        public string ElementSeparator = "*"; 
        public string SegmentTerminator = "~";
        public string SubElementSeparator = ":";
        /// <summary>
        /// Widths of ISA01 through ISA16 in order.
        /// </summary>
        public int[] ISALengths = {2,10,2,10,2,15,2,15,6,4,1,5,9,1,1,1};
        /// <summary>
        /// Entries are in the same ISA01-ISA16 order as ISALengths, so the same zero-based index
        /// describes the same field.
        /// </summary>
        public string[] ISADescription = {"ISA01 - Authorization Information Qualifier ",
"ISA02 - Authorization Information ",
"•ISA03 - Security Information Qualifier ", 
@"•ISA04 - Security Information - This was originally used as a kind of a password. The receiver ID might be public information such as a DUNS number, but this field might contain a value which is not public information. It is however clear text, so the security provided is not at a very high level. ",
"•ISA05 - Interchange ID Qualifier ", "•ISA06 - Interchange Sender ID - Identifies the sender. ", 
"•ISA07 - Interchange ID Qualifier ", "•ISA08 - Interchange Receiver ID - Identifies the receiver. "
, "•ISA09 - Interchange Date - YYMMDD", "•ISA10 - Interchange Time - HHMM ", 
"•ISA11 - Interchange Control Standards Identifier ", "•ISA12 - Interchange Control Version Number - Indicates the version of the ISA/IEA envelope ",
"•ISA13 - Interchange Control Number - Uniquely identifies an interchange for tracking by trading partners and VANS, and can be used to detect duplicate, missing, or out of sequence transmissions. May take any numeric value, but is usually incremented by one for each interchange sent to the same trading partner.", 
"•ISA14 - Acknowledgment Requested - Indicates a request for a TA3 Interchange Acknowledgment to be sent. ", "•ISA15 - Test Indicator - Test or Production ", "•ISA16 - Subelement Separator "};
    }
}
