using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;


namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Link to a 'account receivable' account (customer). For more information, see the customer type
    /// </summary>
	[DataContract]
    [Description("Link to a 'account receivable' account (customer). For more information, see the customer type")]
	public class CustomerRef : IDatasetEntityRef
	{
        /// <summary>
        /// Reference identifier for the customer
        /// </summary>
		[DataMember(Order = 1), FieldName("Identifier"), Required]
        [Description("The reference identifier for the customer")]
		public string Id { get; set; }

        /// <summary>
        /// Name of the customer referenced by the identifier
        /// </summary>
		[DataMember(Order = 2), FieldName("Name")]
        [Description("The name of the customer referenced by the identifier")]
		public string CompanyName { get; set; }
    }
}
