namespace Dorvania.DataContracts.Push
{
    /// <summary>
    /// The orders of the known types of <see cref="PushOption"/>.
    /// </summary>
    public static class PushOptionType
    {
        public const int PushOptionChoice = 1;
    }
}
