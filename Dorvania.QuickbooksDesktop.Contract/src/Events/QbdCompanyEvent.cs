/*
 * Immutable event carrying a data source location and a company name, both fixed by the
 * constructor, which takes the location first.
 */
namespace Dorvania.QuickbooksDesktop.Contract.Events
{
    public class QbdCompanyEvent
    {
        public string CompanyName { get; }
        public string DataSourceLocation { get; }

        public QbdCompanyEvent(string dataSourceLocation, string companyName)
        {
            DataSourceLocation = dataSourceLocation;
            CompanyName = companyName;
        }
    }
}
