/*
 * Reports whether a PushOperationMode is LineByLine or Batch; any other value, including undefined
 * casts, is invalid.
 */
namespace Dorvania.DataContracts.Push
{
    public static class PushOperationModeExtensions
    {
        public static bool IsValid(this PushOperationMode mode)
        {
            return mode switch
            {
                PushOperationMode.LineByLine => true,
                PushOperationMode.Batch => true,
                _ => false
            };
        }
    }
}
