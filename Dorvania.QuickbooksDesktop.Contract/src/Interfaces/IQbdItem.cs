/*
 * Minimal item contract with a settable string identifier and a name.
 */
namespace Dorvania.QuickbooksDesktop.Contract.Interfaces
{
    public interface IQbdItem
    {
        string Id { get; set; }

        string Name { get; set; }
    }
}
