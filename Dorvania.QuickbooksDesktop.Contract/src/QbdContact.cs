/*
 * A contact's name parts and job title, keyed by ListID, held as settable strings with no
 * validation.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdContact
    {
        public string ListID { get; set; }

        public string Salutation { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string JobTitle { get; set; }
    }
}
