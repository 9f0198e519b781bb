/*
 * Sentinel instance whose identity alone means every enum value is allowed.
 */
namespace Dorvania.DataContracts.Push
{
    public class EnumProperty
    {
        public EnumProperty()
        {
        }

        public static readonly EnumProperty All = new EnumProperty();
    }
}
