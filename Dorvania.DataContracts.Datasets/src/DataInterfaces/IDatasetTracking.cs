/*
 * Groups a mutable list of tracking category references with project and customer references, and
 * declares no setters.
 */
using System.Collections.Generic;

namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetTracking
    {
        List<TrackingCategoryRef> CategoryRefs { get; }
        ProjectRef ProjectRef { get; }
        CustomerRef CustomerRef { get; }
    }
}
