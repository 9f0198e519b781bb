/*
 * Defines validator contracts for objects and for specific types, and a base class that validates
 * either a single entity or a sequence of them. Line-item validators pair each entity with a
 * context that carries its parent's id. They pack both into a tuple so that the single-entity
 * Validate handles them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorvania.DataContracts.Validation
{
    public interface IValidator
    {
        ValidationResult Validate(in object data);
    }

    public interface IValidator<T> : IValidator
    {
        ValidationResult Validate(in T data);
    }
}

namespace Dorvania.DataContracts.Validation.DataSets
{
    public abstract class DatasetEntityValidator<TDataType> : IValidator<TDataType>
    {
        public abstract ValidationResult Validate(in TDataType data);

        public ValidationResult Validate(in object data)
        {
            // An IEnumerable<TDataType> input is validated per element; other inputs are cast to
            // TDataType, so a mismatched type throws InvalidCastException.
            return data is IEnumerable<TDataType> ? Validate((IEnumerable<TDataType>)data) : Validate((TDataType)data);
        }

        /// <summary>
        /// Starts from a new ValidationResult and merges in each element's result in order. An
        /// empty sequence yields that new result, and a null sequence makes Aggregate throw
        /// ArgumentNullException.
        /// </summary>
        public ValidationResult Validate(in IEnumerable<TDataType> dataCollection)
            => dataCollection.Aggregate(new ValidationResult(), (result, item) => result.Merge(Validate(item)));
    }

    public abstract class DatasetEntityLineItemValidator<TDataType, TContext>
        : DatasetEntityValidator<ValueTuple<TDataType, TContext>>
    where TContext : IDatasetEntityLineItemContext
    {
        public ValidationResult Validate(in TDataType data, in TContext context) => Validate((data, context));
    }

    public interface IDatasetEntityLineItemContext
    {
        string ParentId { get; }
    }

    public class SimpleIdContext : IDatasetEntityLineItemContext
    {
        public SimpleIdContext(string parentId) => ParentId = parentId;
        public string ParentId { get; }
    }
}
