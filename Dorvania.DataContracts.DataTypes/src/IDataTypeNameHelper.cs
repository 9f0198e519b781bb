/*
 * Declares conversions between record types and their names or DataTypeInfo entries;
 * DataTypeNameHelper implements each one with a dictionary lookup that returns null on a miss.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Dorvania.DataContracts.DataTypes
{
    public interface IDataTypeNameHelper
    {
        string GetNameForDataType(Type dataType);
        Type GetDataTypeFromName(string dataType);
        DataTypeInfo GetInfoForDataType(Type dataType);
        Type GetDataTypeFromInfo(DataTypeInfo dataType);
    }
}
