using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Reference to a 'contact' object.
    /// </summary>
    [DataContract]
    [FieldName("Contact Reference")]
    [Description("")]
    public class ContactRef : RecordRef
    {

    }
}
