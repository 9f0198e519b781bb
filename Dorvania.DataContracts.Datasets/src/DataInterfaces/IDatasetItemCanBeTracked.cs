/*
 * The property is getter-only, so callers cannot replace the List but can still add or remove
 * tracking category references.
 */
using System.Collections.Generic;

namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetItemCanBeTracked
    {
        List<TrackingCategoryRef> TrackingCategoryRefs { get; }
    }
}
