/*
 * Lists the kinds of data an option field can hold; each EnumMember value is the text written for
 * it by serializers that honour that attribute.
 */
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Push
{
    public enum OptionType
    {
        [EnumMember(Value = "array")] Array,
        [EnumMember(Value = "object")] Object,
        [EnumMember(Value = "string")] String,
        [EnumMember(Value = "number")] Number,
        [EnumMember(Value = "boolean")] Boolean,
        [EnumMember(Value = "datetime")] DateTime,
        [EnumMember(Value = "file")] File,
        [EnumMember(Value = "multiPart")] MultiPart,
    }
}
