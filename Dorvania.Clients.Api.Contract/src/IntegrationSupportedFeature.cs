/*
 * Ties a data type to an integration and a source by Guid, with the feature type and feature state
 * kept as raw integers.
 */
using System;
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract
{
    public class IntegrationSupportedFeature 
    {
        public Guid IntegrationId { get; set; }

        public Guid SourceId { get; set; }

        public string DataType { get; set; }

        public int FeatureType { get; set; }

        public int FeatureState { get; set; }
    }
}
