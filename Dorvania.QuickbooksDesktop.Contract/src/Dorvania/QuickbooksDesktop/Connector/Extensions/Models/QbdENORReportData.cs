/*
 * Gives each report row kind a fixed integer, with orrdNA set to -1.
 */
namespace Dorvania.QuickbooksDesktop.Connector.Extensions.Models
{
    public enum QbdENORReportData
    {
        orrdNA = -1,
        orrdDataRow = 0,
        orrdTextRow = 1,
        orrdSubtotalRow = 2,
        orrdTotalRow = 3
    }
}
