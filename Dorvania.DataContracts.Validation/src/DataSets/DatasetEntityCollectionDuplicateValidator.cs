/*
 * Reports each entity Id that occurs more than once in a dataset entity collection as one error.
 * The typed Validate does the work; the object overload casts its argument and forwards to it.
 */
namespace Dorvania.DataContracts.Validation.DataSets
{
    using System.Collections.Generic;
    using System.Linq;
    using Dorvania.DataContracts.Datasets.DataInterfaces;

    public class DatasetEntityCollectionDuplicateValidator : IValidator<IEnumerable<IDatasetEntity>>, IValidator
    {
        public static readonly DatasetEntityCollectionDuplicateValidator Instance = new DatasetEntityCollectionDuplicateValidator();

        /// <summary>
        /// Ids a, b, a, a make one group of three for a, so the result holds one error with ItemId
        /// a. An empty collection yields a fresh result with no errors.
        /// </summary>
        public ValidationResult Validate(in IEnumerable<IDatasetEntity> data)
            => data
            .GroupBy(entity => entity.Id)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .Aggregate(
                new ValidationResult(),
                (result, key) => result.AddError(new ValidationItem(key, "Duplicate found.", "Duplicate")))
            ;

        public ValidationResult Validate(in object data)
        {
            var set = (IEnumerable<IDatasetEntity>)data;
            return Validate(in set);
        }
    }
}
