/*
 * Holds descriptive details of a smart card, its token slot and certificate as plain settable
 * strings, with no validation or behaviour.
 */
namespace DorroVo
{
    public class SmartCard
    {
        public SmartCard()
        {

        }
        public string SlotDescription { get; set; }
        public string ManufacturerID { get; set; }
        public string Model { get; set; }
        public string TokenLabel { get; set; }
        public string TokenSerial { get; set; }
        public string IssuerOrganization { get; set; }
        public string IssuerName { get; set; }
        public string SerialNumber { get; set; }
        public string SubjectOrganization { get; set; }
        public string SubjectName { get; set; }
        /// <summary>
        /// Validity dates are stored as text, so their format is whatever the setter supplies.
        /// </summary>
        public string ValidFrom { get; set; }
        public string ValidTo { get; set; }
        public string CardType { get; set; }
    }
}
