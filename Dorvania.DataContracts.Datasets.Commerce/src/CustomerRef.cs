/*
 * Holds an id-and-name reference that Order uses to point at a customer without embedding the
 * whole Customer record; Id holds the value of the matching Customer.Id.
 */
namespace Dorvania.DataContracts.Datasets.Commerce
{
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Dorvania.Infrastructure.Serialization;

    [DataContract]
    [FieldName("Customer Ref")]
    [Description("A reference to the id of the customer")]
    public class CustomerRef
    {
        [DataMember(Order = 100)]
        [FieldName("Customer Id")]
        [Description("Id of the Customer")]
        public string Id { get; set; }
        
        [DataMember(Order = 200)]
        [FieldName("Customer Name")]
        [Description("Full Name of the Customer")]
        public string Name { get; set; }
    }
}
