/*
 * A QbdAddress with a ship-to name; DefaultShipTo may be null.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdShippingAddress : QbdAddress
    {
        public string Name { get; set; }

        public bool? DefaultShipTo { get; set; }
    }
}
