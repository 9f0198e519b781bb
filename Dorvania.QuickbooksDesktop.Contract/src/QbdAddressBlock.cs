/*
 * Only the five free-form lines of an address, with no city, state or country.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdAddressBlock
    {
        public string Addr1 { get; set; }

        public string Addr2 { get; set; }

        public string Addr3 { get; set; }

        public string Addr4 { get; set; }

        public string Addr5 { get; set; }
    }
}
