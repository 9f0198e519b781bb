/*
 * Defines the fixed catalogue of data types: 26 Accounting entries and 6 Commerce entries, each
 * with a name, a database identity and a GUID. The static readonly fields are the single instances
 * that DataTypeNameHelper uses as map keys and values. Lists and dictionaries are
 * expression-bodied properties, so every read builds a new collection; callers inside loops should
 * read once and keep the result. The combined maps at the end need names and GUIDs to be unique
 * across both groups, because ToDictionary throws ArgumentException on a duplicate key each time
 * one of them is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace Dorvania.DataContracts.DataTypes
{
    /// <summary>
    /// Groups entries by domain in nested classes, with top-level maps that span both groups.
    /// </summary>
    public static class Lookup
    {
        public static class Accounting
        {
            /// <summary>
            /// The first argument is the string that name lookups match case-sensitively; the GUID
            /// is the key in IdDictionary.
            /// </summary>
            public static readonly DataTypeInfo Accounts = new DataTypeInfo("chartOfAccounts", 5, Guid.Parse("4d3fed17-9628-42c9-85d0-34ec079890a6"));
            public static readonly DataTypeInfo Bills = new DataTypeInfo("bills", 4, Guid.Parse("03aa3498-932e-4397-af29-94c9ce062cff"));
            public static readonly DataTypeInfo BillPayments = new DataTypeInfo("billPayments", 3, Guid.Parse("86c389be-04b6-4d49-afe1-306cb6490f10"));
            public static readonly DataTypeInfo Company = new DataTypeInfo("company", 6, Guid.Parse("fe94dec0-43fd-47ef-91dd-eab87f6ee84a"));
            public static readonly DataTypeInfo CreditNotes = new DataTypeInfo("creditNotes", 7, Guid.Parse("15b1214c-ad52-4945-bcc1-211cf47b3d25"));
            public static readonly DataTypeInfo Customers = new DataTypeInfo("customers", 8, Guid.Parse("b33d392d-298c-4852-8108-811bc929e714"));
            public static readonly DataTypeInfo Invoices = new DataTypeInfo("invoices", 9, Guid.Parse("b78c3173-6fae-4ff1-8c26-429239bcadeb"));
            public static readonly DataTypeInfo JournalEntries = new DataTypeInfo("journalEntries", 10, Guid.Parse("6d68ddef-5733-4f00-a39f-b85d1ced8655"));
            public static readonly DataTypeInfo Payments = new DataTypeInfo("payments", 11, Guid.Parse("23695554-029a-4f78-be80-e1202cebb2ef"));
            public static readonly DataTypeInfo Suppliers = new DataTypeInfo("suppliers", 13, Guid.Parse("515e2a31-decd-4a89-8c31-0e477b9edd0f"));
            public static readonly DataTypeInfo BankStatement = new DataTypeInfo("bankStatements", 2, Guid.Parse("d0e0c095-2c9a-4b9d-a325-71294c80d1e2"));
            public static readonly DataTypeInfo BalanceSheet = new DataTypeInfo("balanceSheet", 1, Guid.Parse("60cd2b33-0581-4f29-9541-0e4ef6a27eb4"));
            public static readonly DataTypeInfo ProfitAndLoss = new DataTypeInfo("profitAndLoss", 12, Guid.Parse("78012a4c-da4a-4f6e-9b0e-8a1bf99f8784"));
            public static readonly DataTypeInfo TaxRates = new DataTypeInfo("taxRates", 14, Guid.Parse("8b32b64f-6af8-4a9e-ab94-d917ee9b3652"));
            public static readonly DataTypeInfo Items = new DataTypeInfo("items", 15, Guid.Parse("98003b11-e93f-4a72-9772-42f201a568cc"));
            public static readonly DataTypeInfo BankAccounts = new DataTypeInfo("bankAccounts", 16, Guid.Parse("cfde17cb-e79d-4e8e-bb58-dca325d07229"));
            public static readonly DataTypeInfo BankTransactions = new DataTypeInfo("bankTransactions", 17, Guid.Parse("982d802b-d87c-4502-82a7-77e00a6b34c6"));
            public static readonly DataTypeInfo BillCreditNotes = new DataTypeInfo("billCreditNotes", 18, Guid.Parse("549dafbb-877d-4cf1-b202-cf00d025097f"));
            public static readonly DataTypeInfo TrackingCategories = new DataTypeInfo("trackingCategories", 19, Guid.Parse("fe1d95fa-aa5e-4dd9-a464-6915fd85b70f"));
            public static readonly DataTypeInfo CashFlowStatement = new DataTypeInfo("cashFlowStatement", 20, Guid.Parse("e4d8d050-2fe3-4fd5-917a-b5ef28fcaf50"));
            public static readonly DataTypeInfo Projects = new DataTypeInfo("projects", 21, Guid.Parse("c95a18b6-9ec6-4312-af54-27578aaece9a"));
            public static readonly DataTypeInfo PurchaseOrders = new DataTypeInfo("purchaseOrders", 27, Guid.Parse("e3b0b9be-66c5-4545-b0f8-e0b5a3fad0b6"));
            public static readonly DataTypeInfo AccountTransactions = new DataTypeInfo("accountTransactions", 28, Guid.Parse("e54128f4-2e68-4876-b26d-e1593ed2e482"));
            public static readonly DataTypeInfo Transfers = new DataTypeInfo("transfers", 29, Guid.Parse("26693e01-e7a9-44d0-944f-d13432ceb8f8"));
            public static readonly DataTypeInfo DirectCosts = new DataTypeInfo("directCosts", 30, Guid.Parse("bd6de020-4caf-4834-8045-99c4ac808091"));
            public static readonly DataTypeInfo DirectIncomes = new DataTypeInfo("directIncomes", 31, Guid.Parse("6de1141f-2d26-456e-a151-3fa39f8e1bc0"));
            
            /// <summary>
            /// A new field shows up in NameDictionary and IdDictionary only if it is also added
            /// here, and it reaches DataTypeNameHelper only if both of that class's maps get an
            /// entry. Items are listed in the order written here, which is not declaration order;
            /// for example, BillPayments comes after ProfitAndLoss.
            /// </summary>
            public static IReadOnlyList<DataTypeInfo> ToList => new List<DataTypeInfo>
            {
                Accounts,
                Bills,
                Company,
                CreditNotes,
                Customers,
                Invoices,
                JournalEntries,
                Payments,
                Suppliers,
                BankStatement,
                BalanceSheet,
                ProfitAndLoss,
                BillPayments,
                TaxRates,
                Items,
                BankAccounts,
                BankTransactions,
                BillCreditNotes,
                TrackingCategories,
                CashFlowStatement,
                Projects,
                PurchaseOrders,
                AccountTransactions,
                Transfers,
                DirectCosts,
                DirectIncomes
            };

            /// <summary>
            /// Built fresh on each read; a repeated Name among the Accounting entries would throw
            /// ArgumentException here.
            /// </summary>
            public static IReadOnlyDictionary<string, DataTypeInfo> NameDictionary =>
                ToList.ToDictionary(k => k.Name, v => v);

            /// <summary>
            /// Keyed on DataTypeId, so the GUIDs must be unique within the group or every read
            /// throws.
            /// </summary>
            public static IReadOnlyDictionary<Guid, DataTypeInfo> IdDictionary =>
                ToList.ToDictionary(k => k.DataTypeId, v => v);
        }

        /// <summary>
        /// Names carry a "commerce-" prefix, so Customers and Payments here do not collide with
        /// Accounting's "customers" and "payments" in the combined NameDictionary.
        /// </summary>
        public static class Commerce
        {
            public static readonly DataTypeInfo Orders = new DataTypeInfo("commerce-orders", 22, Guid.Parse("6e57c403-248d-4851-96fb-d7c903cd8929"));
            public static readonly DataTypeInfo Products = new DataTypeInfo("commerce-products", 23, Guid.Parse("fb247940-3367-4e95-a689-069c10354a3d"));
            public static readonly DataTypeInfo Customers = new DataTypeInfo("commerce-customers", 24, Guid.Parse("f51d742e-6797-4ae0-8b3c-63cc6c9d1972"));
            public static readonly DataTypeInfo Disputes = new DataTypeInfo("commerce-disputes", 25, Guid.Parse("cf7f81a2-13a7-4f63-8862-604dd7bdfd2a"));
            public static readonly DataTypeInfo Transactions = new DataTypeInfo("commerce-transactions", 26, Guid.Parse("49f67a7d-d196-489d-a7dc-7f834d3f1a68"));
            public static readonly DataTypeInfo Payments = new DataTypeInfo("commerce-payments", 27, Guid.Parse("92c83841-a935-43af-a134-48bae6dbf72d"));
            
            /// <summary>
            /// Must list every Commerce field for the group and combined dictionaries to include
            /// it.
            /// </summary>
            public static IReadOnlyList<DataTypeInfo> ToList => new List<DataTypeInfo>
            {
                Orders,
                Products,
                Customers,
                Disputes,
                Transactions,
                Payments
            };

            /// <summary>
            /// Like Accounting.NameDictionary, this creates a new dictionary on every read.
            /// </summary>
            public static IReadOnlyDictionary<string, DataTypeInfo> NameDictionary =>
                ToList.ToDictionary(k => k.Name, v => v);

            /// <summary>
            /// Like Accounting.IdDictionary, this creates a new dictionary on every read.
            /// </summary>
            public static IReadOnlyDictionary<Guid, DataTypeInfo> IdDictionary =>
                ToList.ToDictionary(k => k.DataTypeId, v => v);
        }

        /// <summary>
        /// Concatenates Accounting then Commerce and builds one map, so "customers" gives
        /// Accounting.Customers and "commerce-customers" gives Commerce.Customers; a name shared by
        /// both groups would make every read throw.
        /// </summary>
        public static IReadOnlyDictionary<string, DataTypeInfo> NameDictionary =>
            Accounting.ToList.Concat(Commerce.ToList).ToDictionary(k => k.Name, v => v);
        
        /// <summary>
        /// The GUID-keyed counterpart of the combined NameDictionary, rebuilt from both ToList
        /// properties on each access.
        /// </summary>
        public static IReadOnlyDictionary<Guid, DataTypeInfo> IdDictionary =>
            Accounting.ToList.Concat(Commerce.ToList).ToDictionary(k => k.DataTypeId, v => v);
    }
}
