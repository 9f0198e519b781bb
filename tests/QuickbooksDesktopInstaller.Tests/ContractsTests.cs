/*
 * Tests the data contracts library: validation results and validators, the push option builder and
 * push operations, the data type lookups, the sparse-delete check on entities, and event
 * descriptions. Each test builds values directly or through reflection and asserts on exact
 * strings, names and counts, so these expectations fix message formats and validator names.
 * Several tests find the types or fields to check by reflection, so a newly added event type,
 * lookup field or account category is checked automatically and must meet the same expectations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Dorvania.DataContracts.Datasets;
using Dorvania.DataContracts.DataTypes;
using Dorvania.DataContracts.Events.Client;
using Dorvania.DataContracts.Events.Commerce;
using Dorvania.DataContracts.Push;
using Dorvania.DataContracts.Validation;
using Dorvania.DataContracts.Validation.DataSets;
using Dorvania.Infrastructure.DataAccess.ServiceBus;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;
using CommercePayment = Dorvania.DataContracts.Datasets.Commerce.Payment;
using CommercePaymentRef = Dorvania.DataContracts.Datasets.Commerce.PaymentRef;

namespace QuickbooksDesktopInstaller.Tests
{
    public class ContractsValidationTests
    {
        /// <summary>
        /// Adds one warning per bill whose Currency is null, keyed by the bill's Id. The tests
        /// expect results typed with this validator to report the validator name "BillCurrency".
        /// </summary>
        private sealed class BillCurrencyValidator : DatasetEntityValidator<Bill>
        {
            public override ValidationResult Validate(in Bill data)
                => new ValidationResult<BillCurrencyValidator>().AddWarningIf(data.Currency == null, data.Id, "Bill has no currency");
        }

        /// <summary>
        /// Logs to NullLogger, so nothing is written. IsEmpty counts bills, and CheckData runs the
        /// currency check and the duplicate check over the bill list in a single merge, the same
        /// call that the test at 791 makes directly.
        /// </summary>
        private sealed class BillsValidator : DatasetValidator<BillsDataset>
        {
            public BillsValidator() : base(NullLogger.Instance) { }
            public override bool IsEmpty(in BillsDataset data) => data.Bills.Count == 0;
            protected override ValidationResult CheckData(in BillsDataset data)
                => Validation.Merge((object)data.Bills, new BillCurrencyValidator(), DatasetEntityCollectionDuplicateValidator.Instance);
        }

        [Fact]
        public void ResultMergesAndTurnsErrorsIntoWarnings()
        {
            // The argument is formatted into the message: "Total {0} is negative" with -1 gives
            // "Total -1 is negative". No item id is given, so ItemId is expected to be null.
            var first = new ValidationResult<BillCurrencyValidator>().AddError("Total {0} is negative", -1);
            // The merge holds one error and one warning, while first still has no warnings
            // afterwards, so Merge leaves its receiver unchanged.
            var merged = first.Merge(new ValidationResult().AddWarning(new ValidationItem("b1", "late", "Due")));

            var error = merged.Errors.Single();
            Assert.Equal(("Total -1 is negative", "BillCurrency", null), (error.Message, error.ValidatorName, error.ItemId));
            Assert.True(merged.HasWarnings);
            Assert.False(first.HasWarnings);
            // The one error and one warning become zero errors and two warnings, and
            // WarningsAsErrors turns them back into two errors and zero warnings.
            var demoted = merged.ErrorsAsWarnings();
            Assert.Equal((false, 2), (demoted.HasErrors, demoted.Warnings.Count));
            Assert.Equal((2, 0), (demoted.WarningsAsErrors().Errors.Count, demoted.WarningsAsErrors().Warnings.Count));
            // The shared Empty result refuses additions, so code must not add errors to it.
            Assert.Throws<NotSupportedException>(() => ValidationResult.Empty.AddError(error));
        }

        [Fact]
        public void FieldErrorsNameTypeFieldAndReason()
        {
            // When no reason is given, " is invalid" is appended. Nested fields are joined with a
            // dot, and collection items are written as "LineItems[2].Quantity". In this untyped
            // result the validator name is the entity name "Bill".
            var plain = new ValidationResult()
                .AddFieldError<Bill>("Total")
                .AddFieldErrorForNestedField<Bill>("SupplierRef", "Id", "is missing")
                .AddFieldWarningForCollectionItem<Bill>("LineItems", 2, "Quantity");
            // An empty reason adds nothing after the field, so the message is "Failed to push to
            // Bill as Total" and " is invalid" is not appended. The validator name comes from the
            // type argument: "BillCurrency".
            var typed = new ValidationResult<BillCurrencyValidator>()
                .AddFieldError<Bill, BillCurrencyValidator>("Total", "")
                .AddFieldWarningForNestedField<Bill, BillCurrencyValidator>("SupplierRef", "Id");

            Assert.Equal(new[] { "Failed to push to Bill as Total is invalid", "Failed to push to Bill as SupplierRef.Id is missing" },
                plain.Errors.Select(e => e.Message));
            var warning = plain.Warnings.Single();
            Assert.Equal(("LineItems[2].Quantity", "Failed to push to Bill as LineItems[2].Quantity is invalid", "Bill"),
                (warning.ItemId, warning.Message, warning.ValidatorName));
            var typedError = typed.Errors.Single();
            Assert.Equal(("Total", "Failed to push to Bill as Total", "BillCurrency"), (typedError.ItemId, typedError.Message, typedError.ValidatorName));
            Assert.Equal(("SupplierRef.Id", "Failed to push to Bill as SupplierRef.Id is invalid"), (typed.Warnings.Single().ItemId, typed.Warnings.Single().Message));
        }

        [Fact]
        public void EntityAndDuplicateValidatorsRunOverEachBill()
        {
            // Only B has a currency, so the three bills with Id "A" give three currency warnings.
            // "A" appears three times but is expected to give a single duplicate error.
            var bills = new List<Bill> { new Bill { Id = "A" }, new Bill { Id = "B", Currency = "GBP" }, new Bill { Id = "A" }, new Bill { Id = "A" } };

            var result = Validation.Merge((object)bills, new BillCurrencyValidator(), DatasetEntityCollectionDuplicateValidator.Instance);

            Assert.Equal(new[] { "A", "A", "A" }, result.Warnings.Select(w => w.ItemId));
            var duplicate = result.Errors.Single();
            Assert.Equal(("A", "Duplicate found.", "Duplicate"), (duplicate.ItemId, duplicate.Message, duplicate.ValidatorName));
            // The object overload casts its input to Bill, so input of any other type throws
            // instead of being skipped.
            Assert.Throws<InvalidCastException>(() => new BillCurrencyValidator().Validate((object)"not a bill"));
        }

        [Fact]
        public void DatasetValidatorLoadsCamelCaseJsonWithEnumNames()
        {
            var validator = new BillsValidator();
            // The keys are camelCase and the status is given as the enum name "Void". Both bills
            // have Id "A" and the second has a null currency, which gives one duplicate error and
            // one currency warning, both for "A".
            var json = "{\"bills\":[{\"id\":\"A\",\"status\":\"Void\",\"currency\":\"GBP\"},{\"id\":\"A\",\"currency\":null}]}";
            var stream = new MemoryStream(Encoding.UTF8.GetBytes(json));

            var data = validator.LoadData(stream).GetAwaiter().GetResult();

            var bills = ((BillsDataset)data).Bills;
            Assert.Equal((BillStatus.Void, "GBP"), (bills[0].Status, bills[0].Currency));
            Assert.False(validator.IsEmpty(data));
            var result = validator.Validate(data);
            Assert.Equal(("A", "A"), (result.Errors.Single().ItemId, result.Warnings.Single().ItemId));
            // LoadData disposes the stream it is given, so a caller cannot read it again.
            Assert.False(stream.CanRead);
            // A null dataset gives no errors.
            Assert.False(validator.Validate((BillsDataset)null).HasErrors);
        }
    }

    public class ContractsPushTests
    {
        [Fact]
        public void OptionTreeIsBuiltFromDatasetAttributes()
        {
            // Display names and descriptions come from the CreditNote contract rather than from
            // this call. EnumProperty.All lists all five statuses, IsNotRequired clears Required,
            // and each message carries its field name. On the nested LineItems array the warning's
            // field name is the dotted path "LineItems.Description".
            var option = new PushOptionsHelper().JsonData<CreditNote>()
                .AddProperty("Status", b => b, EnumProperty.All)
                .AddProperty("CreditNoteNumber", b => b.IsNotRequired().Information("At most 20 characters"))
                .AddProperty("LineItems", b => b.AddProperty("Description", d => d.Warning("Trimmed")))
                .Build();

            Assert.Equal(("Accounts Receivable Credit Note", OptionType.Object, true), (option.DisplayName, option.Type, option.Required));
            Assert.StartsWith("A credit note can be thought of", option.Description);
            var status = option.Properties["Status"];
            Assert.Equal(("Credit Note Status", "The current state of a credit note", OptionType.String), (status.DisplayName, status.Description, status.Type));
            Assert.Equal(new[] { "Draft", "Submitted", "Paid", "Void", "PartiallyPaid" }, status.Options.Select(o => o.Value));
            Assert.Equal("Credit Note has been voided", status.Options[3].DisplayName);
            var number = option.Properties["CreditNoteNumber"];
            Assert.False(number.Required);
            Assert.Equal(("CreditNoteNumber", "At most 20 characters"), (number.Validation.Information.Single().Field, number.Validation.Information.Single().Details));
            var lines = option.Properties["LineItems"];
            Assert.Equal(("Line item", OptionType.Array), (lines.DisplayName, lines.Type));
            var description = lines.Properties["Description"];
            Assert.Equal(("Description", "Friendly name of the goods or services credited"), (description.DisplayName, description.Description));
            Assert.Equal("LineItems.Description", description.Validation.Warnings.Single().Field);
        }

        [Fact]
        public void EnumChoicesAreFilteredAndChecked()
        {
            var root = new PushOptionsHelper().JsonData<CreditNote>();

            // The choices are passed as Void, Draft but come out as Draft, Void, so the output
            // order does not follow the argument order.
            var status = root.AddProperty("Status", b => b, CreditNoteStatus.Void, CreditNoteStatus.Draft).Build().Properties["Status"];

            Assert.Equal(new[] { "Draft", "Void" }, status.Options.Select(o => o.Value));
            // An enum of another type, EnumProperty.All on a non-enum field and an unknown
            // property name each throw ArgumentException.
            Assert.Throws<ArgumentException>(() => root.AddProperty("Status", b => b, BillStatus.Void));
            Assert.Throws<ArgumentException>(() => root.AddProperty("CreditNoteNumber", b => b, EnumProperty.All));
            Assert.Throws<ArgumentException>(() => root.AddProperty("NoSuchField", b => b));
        }

        [Fact]
        public void QueueItemCarriesTypeNameAndMode()
        {
            // ContentType is the lookup's name, "bills", for Lookup.Accounting.Bills.
            var item = PushQueueItem.Build(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(),
                PushOperationMode.ReplaceExisting, Lookup.Accounting.Bills, new { Name = "n" }, DateTime.UtcNow, null);

            Assert.Equal(("bills", PushOperationMode.ReplaceExisting), (item.ContentType, item.Mode));
        }

        /// <summary>
        /// A StatusCode of 0 means it was not set by hand, so the code follows the status: Pending
        /// 202, Success 200, Failed 500, TimedOut 504, Unknown 0. A non-zero value set by hand,
        /// such as 207, takes the place of the status code.
        /// </summary>
        [Theory]
        [InlineData(PushStatus.Pending, 0, 202)]
        [InlineData(PushStatus.Success, 0, 200)]
        [InlineData(PushStatus.Failed, 0, 500)]
        [InlineData(PushStatus.TimedOut, 0, 504)]
        [InlineData(PushStatus.Unknown, 0, 0)]
        [InlineData(PushStatus.Success, 207, 207)]
        public void StatusCodeFollowsStatusUnlessOverridden(PushStatus status, int manual, int expected)
        {
            var operation = new PushOperation<string>("data") { Status = status, StatusCode = manual };

            Assert.Equal(expected, operation.StatusCode);
        }

        [Theory]
        [InlineData(PushOperationMode.LineByLine, true)]
        [InlineData(PushOperationMode.Batch, true)]
        [InlineData(PushOperationMode.Unknown, false)]
        public void OnlyLineModesAreValid(PushOperationMode mode, bool valid)
        {
            // LineByLine and Batch are valid and Unknown is not.
            Assert.Equal(valid, mode.IsValid());
        }
    }

    public class ContractsDataTypeTests
    {
        [Fact]
        public void EveryCategoryMapsToATypeAndBack()
        {
            // The ToList lists must hold exactly the static fields declared on Lookup.Accounting
            // and Lookup.Commerce. The name and id dictionaries must have one entry per info, and
            // each info must map to a type and back.
            var helper = new DataTypeNameHelper();
            var all = Lookup.Accounting.ToList.Concat(Lookup.Commerce.ToList).ToList();
            var declared = new[] { typeof(Lookup.Accounting), typeof(Lookup.Commerce) }.SelectMany(t => t.GetFields()).Select(f => (DataTypeInfo)f.GetValue(null));

            Assert.Equal(declared.OrderBy(i => i.Name), all.OrderBy(i => i.Name));
            Assert.Equal(all.Count, Lookup.NameDictionary.Count);
            Assert.Equal(all.Count, Lookup.IdDictionary.Count);
            foreach (var info in all)
            {
                var type = helper.GetDataTypeFromInfo(info);
                Assert.NotNull(type);
                Assert.Equal(type, helper.GetDataTypeFromName(info.Name));
                Assert.Equal(info, helper.GetInfoForDataType(type));
            }
            Assert.Equal(typeof(CompanyDataset), helper.GetDataTypeFromName("company"));
            // The name lookup is exact: "company" resolves, but "Bills" gives null, while the
            // registered name is "bills", as at 864.
            Assert.Null(helper.GetDataTypeFromName("Bills"));
            // A type with no lookup entry gives null.
            Assert.Null(helper.GetInfoForDataType(typeof(string)));
        }

        [Fact]
        public void AccountCategoriesAreAllListedOnce()
        {
            // Adding an AccountCategory property means adding it to AllValidCategories and raising
            // the expected count of 68. The Type, SubType and DetailType triples must stay
            // distinct.
            var listed = AccountCategoryLookup.AllValidCategories.Select(c => (c.Type, c.SubType, c.DetailType)).ToList();
            var declared = typeof(AccountCategoryLookup).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(Dorvania.DataContracts.DataTypes.AccountCategory))
                .Select(p => (Dorvania.DataContracts.DataTypes.AccountCategory)p.GetValue(null))
                .Select(c => (c.Type, c.SubType, c.DetailType));

            Assert.Equal(68, listed.Count);
            Assert.Equal(listed.Count, listed.Distinct().Count());
            Assert.Equal(listed.OrderBy(c => c.ToString()), declared.OrderBy(c => c.ToString()));
        }
    }

    public class ContractsEntityTests
    {
        /// <summary>
        /// Each row gives the entity type, the status to set (null leaves it unset), and a property
        /// that, once set, stops the entity from counting as sparse deleted.
        /// </summary>
        [Theory]
        [InlineData(typeof(Account), "Archived", "Currency")]
        [InlineData(typeof(AccountTransaction), null, "Note")]
        [InlineData(typeof(BankAccount), null, "AccountName")]
        [InlineData(typeof(BankAccount), null, "Institution")]
        [InlineData(typeof(Bill), "Void", "Reference")]
        [InlineData(typeof(BillCreditNote), "Void", "Currency")]
        [InlineData(typeof(BillPayment), null, "Note")]
        [InlineData(typeof(CreditNote), "Void", "CreditNoteNumber")]
        [InlineData(typeof(Customer), "Archived", "CustomerName")]
        [InlineData(typeof(DirectCost), null, "Reference")]
        [InlineData(typeof(Item), "Archived", "Name")]
        [InlineData(typeof(Invoice), "Void", "Currency")]
        [InlineData(typeof(Payment), null, "Note")]
        [InlineData(typeof(Project), "Archived", "ProjectName")]
        [InlineData(typeof(PurchaseOrder), "Void", "ModifiedDate")]
        [InlineData(typeof(Supplier), "Archived", "SupplierName")]
        [InlineData(typeof(TaxRate), null, "Name")]
        [InlineData(typeof(TrackingCategory), "Archived", "Name")]
        [InlineData(typeof(Transfer), null, "Description")]
        public void StubWithOnlyIdIsSparseDeleted(Type type, string status, string spoiler)
        {
            // Activator needs a public parameterless constructor on every listed type.
            var entity = (Dorvania.DataContracts.Datasets.DataInterfaces.IDatasetCanBeSparseDeleted)Activator.CreateInstance(type);
            Set(entity, "Id", "x1");
            // The status property is the first enum property whose name ends in "Status". It is
            // only used when the row gives a status.
            var statusProperty = type.GetProperties().FirstOrDefault(p => p.PropertyType.IsEnum && p.Name.EndsWith("Status"));
            if (status != null) statusProperty.SetValue(entity, Enum.Parse(statusProperty.PropertyType, status));
            // On DirectTransaction types, LineItems and PaymentAllocations are set to null before
            // the first check. Nulling Addresses and Contacts must then keep the entity sparse
            // deleted.
            foreach (var list in new[] { "LineItems", "PaymentAllocations" }.Where(_ => entity is DirectTransaction)) Set(entity, list, null);

            Assert.True(entity.IsSparseDeleted());
            foreach (var list in new[] { "Addresses", "Contacts" }.Where(name => type.GetProperty(name) != null)) Set(entity, list, null);
            Assert.True(entity.IsSparseDeleted());
            var property = type.GetProperty(spoiler);
            // Spoiler properties get "set" if they are strings and the current time otherwise, so
            // every listed spoiler must accept a string or a DateTime.
            property.SetValue(entity, property.PropertyType == typeof(string) ? (object)"set" : DateTime.UtcNow);
            Assert.False(entity.IsSparseDeleted());
        }

        private static void Set(object target, string name, object value) => target.GetType().GetProperty(name).SetValue(target, value);

        [Fact]
        public void PaymentAndReferenceConvertEachWay()
        {
            var payment = new CommercePayment { Id = "p1", Amount = 5m, Currency = "GBP", CreatedDate = new DateTime(2024, 1, 2), ModifiedDate = DateTime.UtcNow };

            // Id, Amount, Currency and CreatedDate carry over. DueDate and ModifiedDate come out
            // null, even though ModifiedDate was set on the payment.
            var reference = payment.ToPaymentRef();

            Assert.Equal(("p1", 5m, "GBP", null, null), (reference.Id, reference.Amount, reference.Currency, reference.DueDate, reference.ModifiedDate));
            Assert.Equal(new DateTime(2024, 1, 2), reference.CreatedDate);
            // A reference with only an Id gives a zero Amount and default dates.
            var back = new CommercePaymentRef { Id = "p2" }.ToPayment();
            Assert.Equal(("p2", 0m, default(DateTime), default(DateTime)), (back.Id, back.Amount, back.DueDate, back.CreatedDate));
        }

        [Fact]
        public void ReportLinePrintsItsParts()
        {
            // The format is id, name and amount joined by " - ". With no id the text starts with "
            // - ".
            Assert.Equal("A1 - Sales - 12", new ReportLine("Sales", 12m, "A1").ToString());
            Assert.Equal(" - Costs - 3", new ReportLine("Costs", 3m).ToString());
        }
    }

    public class ContractsEventTests
    {
        [Fact]
        public void EveryEventSendsItsTextAndRoutingId()
        {
            // Every concrete Event type in the contracts assembly is checked, and more than 90 are
            // expected.
            var types = typeof(ClientEvent).Assembly.GetTypes().Where(t => typeof(Event).IsAssignableFrom(t) && !t.IsAbstract).ToList();

            Assert.True(types.Count > 90);
            foreach (var type in types)
            {
                var ctor = type.GetConstructors().First();
                // The first constructor is called with "x" for every parameter, so an event whose
                // first constructor takes a parameter that cannot hold a string makes this test
                // fail.
                var e = (Event)ctor.Invoke(ctor.GetParameters().Select(_ => (object)"x").ToArray());
                e.RoutingId = "r1";
                var seeded = new Dictionary<string, object>();

                // The returned collection must have exactly two entries, one being the
                // description, which equals ToString(). The routing id is written into the seed
                // dictionary.
                var properties = e.AddEventPropertiesTo(new EventPropertiesCollectionSeed(seeded));

                Assert.Equal(2, properties.Count);
                Assert.True(properties.TryGetValue(Event.DescriptionPropertyKey, out var description));
                Assert.Equal(e.ToString(), description);
                Assert.Equal("r1", seeded[Event.RoutingIdPropertyKey]);
            }
        }

        [Fact]
        public void DescriptionsNameTheEventAndItsIds()
        {
            var id = Guid.NewGuid();
            var created = new DateTime(2024, 5, 6, 7, 8, 9);

            var deleted = new ClientDeletedEvent { ClientId = id, CreatedOnUtc = created };
            var failed = new CommerceSyncPushErrorEvent { CommerceSyncId = id, CompanyId = id };

            // The descriptions embed the ids and the creation time as formatted by string
            // interpolation, so the expected text depends on the current culture's date format.
            Assert.Equal($"ClientDeletedEvent - created:{created} - client:{id} - delete confirmed for client:{id}", deleted.ToString());
            Assert.Equal($"Commerce sync {id} for company {id} failed while pushing", failed.ToString());
        }
    }
}
