/*
 * A settable postal address: five free-form lines, then city, state, postal code, country and a
 * note, all plain strings with no checks.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdAddress
    {
        public string Addr1 { get; set; }

        public string Addr2 { get; set; }

        public string Addr3 { get; set; }

        public string Addr4 { get; set; }

        public string Addr5 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public string Note { get; set; }
    }
}
