/*
 * Lot number, serial number and an OrType string, each of which may be null.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QbdOrSerialLotNumber
    {
        public string LotNumber { get; set; }
        public string SerialNumber { get; set; }
        public string OrType { get; set; }
    }
}
