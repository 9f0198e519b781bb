/*
 * Translates between record contract types and the DataTypeInfo entries in Lookup, in both
 * directions, keyed by Type, by DataTypeInfo or by name. Three static dictionaries are built once
 * when the type is first used: a forward map, a reverse map, and a name-keyed map derived from the
 * reverse one. Each public method is a single TryGetValue that returns null on a miss. A null
 * argument makes Dictionary.TryGetValue throw ArgumentNullException rather than return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorvania.DataContracts.Datasets;

namespace Dorvania.DataContracts.DataTypes
{
    /// <summary>
    /// Keeps no instance state, so every instance gives the same answers from the shared static
    /// maps.
    /// </summary>
    public class DataTypeNameHelper : IDataTypeNameHelper
    {
        /// <summary>
        /// Maps a record type to its category. Entries here and in DataTypeForResources must be
        /// added in pairs. CompanyDataset maps to Lookup.Accounting.Company here, matching the
        /// reverse lookup.
        /// </summary>
        private static readonly Dictionary<Type, DataTypeInfo> ResourcesForDataType = new Dictionary<Type, DataTypeInfo>
        {
            {typeof(Account), Lookup.Accounting.Accounts},
            {typeof(Bill), Lookup.Accounting.Bills},
            {typeof(CreditNote), Lookup.Accounting.CreditNotes},
            {typeof(Customer), Lookup.Accounting.Customers},
            {typeof(Invoice), Lookup.Accounting.Invoices},
            {typeof(Payment), Lookup.Accounting.Payments},
            {typeof(Supplier), Lookup.Accounting.Suppliers},
            {typeof(BankStatementLine), Lookup.Accounting.BankStatement},
            {typeof(ProfitAndLossReport), Lookup.Accounting.ProfitAndLoss},
            {typeof(BalanceSheet), Lookup.Accounting.BalanceSheet},
            {typeof(JournalEntry), Lookup.Accounting.JournalEntries},
            {typeof(BillPayment), Lookup.Accounting.BillPayments},
            {typeof(TaxRate), Lookup.Accounting.TaxRates},
            {typeof(CompanyDataset), Lookup.Accounting.Company},
            {typeof(Item), Lookup.Accounting.Items},
            {typeof(BankAccount), Lookup.Accounting.BankAccounts},
            {typeof(BankTransaction), Lookup.Accounting.BankTransactions},
            {typeof(BillCreditNote), Lookup.Accounting.BillCreditNotes},
            {typeof(TrackingCategory), Lookup.Accounting.TrackingCategories},
            {typeof(CashFlowStatement), Lookup.Accounting.CashFlowStatement},
            {typeof(Project), Lookup.Accounting.Projects},
            {typeof(PurchaseOrder), Lookup.Accounting.PurchaseOrders},
            {typeof(AccountTransaction), Lookup.Accounting.AccountTransactions},
            {typeof(Transfer), Lookup.Accounting.Transfers},
            {typeof(DirectCost), Lookup.Accounting.DirectCosts},
            {typeof(DirectIncome), Lookup.Accounting.DirectIncomes},
            {typeof(Dorvania.DataContracts.Datasets.Commerce.Order), Lookup.Commerce.Orders},
            {typeof(Dorvania.DataContracts.Datasets.Commerce.Dispute), Lookup.Commerce.Disputes},
            {typeof(Dorvania.DataContracts.Datasets.Commerce.Product), Lookup.Commerce.Products},
            {typeof(Dorvania.DataContracts.Datasets.Commerce.Transaction), Lookup.Commerce.Transactions},
            {typeof(Dorvania.DataContracts.Datasets.Commerce.Customer), Lookup.Commerce.Customers},
            {typeof(Dorvania.DataContracts.Datasets.Commerce.Payment), Lookup.Commerce.Payments},
        };

        /// <summary>
        /// Reverse of ResourcesForDataType. The collection initialiser calls Add, which throws on a
        /// repeated key, and a throw here makes every later use of this class fail with
        /// TypeInitializationException. Keys are compared by Name and DataTypeId only.
        /// </summary>
        private static readonly Dictionary<DataTypeInfo, Type> DataTypeForResources = new Dictionary<DataTypeInfo, Type>
        {
            {Lookup.Accounting.Accounts, typeof(Account)},
            {Lookup.Accounting.Bills, typeof(Bill)},
            {Lookup.Accounting.CreditNotes, typeof(CreditNote)},
            {Lookup.Accounting.Customers, typeof(Customer)},
            {Lookup.Accounting.Invoices, typeof(Invoice)},
            {Lookup.Accounting.Payments, typeof(Payment)},
            {Lookup.Accounting.Suppliers, typeof(Supplier)},
            {Lookup.Accounting.BankStatement, typeof(BankStatementLine)},
            {Lookup.Accounting.ProfitAndLoss, typeof(ProfitAndLossReport)},
            {Lookup.Accounting.BalanceSheet, typeof(BalanceSheet)},
            {Lookup.Accounting.JournalEntries, typeof(JournalEntry)},
            {Lookup.Accounting.BillPayments, typeof(BillPayment)},
            {Lookup.Accounting.TaxRates, typeof(TaxRate)},
            {Lookup.Accounting.Company, typeof(CompanyDataset)},
            {Lookup.Accounting.Items, typeof(Item)},
            {Lookup.Accounting.BankAccounts, typeof(BankAccount)},
            {Lookup.Accounting.BankTransactions, typeof(BankTransaction)},
            {Lookup.Accounting.BillCreditNotes, typeof(BillCreditNote)},
            {Lookup.Accounting.TrackingCategories, typeof(TrackingCategory)},
            {Lookup.Accounting.CashFlowStatement, typeof(CashFlowStatement)},
            {Lookup.Accounting.Projects, typeof(Project)},
            {Lookup.Accounting.PurchaseOrders, typeof(PurchaseOrder)},
            {Lookup.Accounting.AccountTransactions, typeof(AccountTransaction)},
            {Lookup.Accounting.Transfers, typeof(Transfer)},
            {Lookup.Accounting.DirectCosts, typeof(DirectCost)},
            {Lookup.Accounting.DirectIncomes, typeof(DirectIncome)},
            {Lookup.Commerce.Orders, typeof(Dorvania.DataContracts.Datasets.Commerce.Order)},
            {Lookup.Commerce.Disputes, typeof(Dorvania.DataContracts.Datasets.Commerce.Dispute)},
            {Lookup.Commerce.Products, typeof(Dorvania.DataContracts.Datasets.Commerce.Product)},
            {Lookup.Commerce.Transactions, typeof(Dorvania.DataContracts.Datasets.Commerce.Transaction)},
            {Lookup.Commerce.Customers, typeof(Dorvania.DataContracts.Datasets.Commerce.Customer)},
            {Lookup.Commerce.Payments, typeof(Dorvania.DataContracts.Datasets.Commerce.Payment)},
        };

        /// <summary>
        /// Static initialisers run in textual order, so this field must stay below
        /// DataTypeForResources or it would read null. ToDictionary throws on duplicate names, and
        /// keys use the default case-sensitive comparer. For example, "commerce-orders" yields the
        /// Commerce Order type, while "Invoices" misses because the stored name is "invoices".
        /// </summary>
        private static readonly Dictionary<string, Type> DataTypeForResourcesAsNames = DataTypeForResources.ToDictionary(k => k.Key.Name, v => v.Value);

        /// <summary>
        /// Returns the shared static instance from Lookup, not a new object, so setting its
        /// properties changes what every caller and the reverse map see.
        /// </summary>
        public DataTypeInfo GetInfoForDataType(Type dataType)
        {
            // Matching is on the exact Type, so a subclass of a mapped record type is not found
            // and the method yields null.
            if (ResourcesForDataType.TryGetValue(dataType, out var value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Any instance with the same Name and DataTypeId matches, whatever its DatabaseIdentity.
        /// For example, a deserialised object with Name "bills" and the Bills GUID resolves to
        /// typeof(Bill).
        /// </summary>
        public Type GetDataTypeFromInfo(DataTypeInfo dataType)
        {
            if (DataTypeForResources.TryGetValue(dataType, out var value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Uses the same forward map as GetInfoForDataType but returns only the name, e.g.
        /// typeof(Invoice) gives "invoices".
        /// </summary>
        public string GetNameForDataType(Type dataType)
        {
            if (ResourcesForDataType.TryGetValue(dataType, out var value))
            {
                return value.Name;
            }

            return null;
        }

        /// <summary>
        /// Goes through the name-keyed copy of the reverse map, so only types present in
        /// DataTypeForResources can be found.
        /// </summary>
        public Type GetDataTypeFromName(string dataType)
        {
            if (DataTypeForResourcesAsNames.TryGetValue(dataType, out var value))
            {
                return value;
            }

            return null;
        }
    }
}
