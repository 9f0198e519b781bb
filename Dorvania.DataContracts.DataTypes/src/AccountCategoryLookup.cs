/*
 * Defines a fixed catalogue of account categories, each identified by a Type, SubType and
 * DetailType string triple and carrying two display names and a guidance text for people choosing
 * a category. Every static property builds and returns a new AccountCategory each time it is read.
 * Nothing is cached, no field is shared and no call order is needed. AllValidCategories reads all
 * 68 properties in declaration order into a fresh array: 3 Income, 19 Expense, 23 Asset, 18
 * Liability and 5 Equity. The triples are unique across the 68 entries, while DetailType alone
 * repeats (for example "All", "Other", "AccountsReceivable"), so a lookup has to compare all three
 * strings.
 */
using System.Linq;
namespace Dorvania.DataContracts.DataTypes
{
    /// <summary>
    /// The class has no fields and nothing discovers its properties at run time, so a new category
    /// needs two edits: a property here and an entry in the AllValidCategories array. If the array
    /// entry is left out, the category can still be read by name but is absent from the full list.
    /// </summary>
    public static class AccountCategoryLookup
    {
        #region Lookups

        # region Income Categories
        /// <summary>
        /// Income entries use DetailType "All" because no income SubType is split further, so the
        /// three income entries differ only in SubType, display names and text. Example: a product
        /// sale and a rental fee both belong here, because the guidance groups them as primary
        /// business income.
        /// </summary>
        public static AccountCategory IncomeRevenueAll
        {
            get
            {
                // Each read runs this initializer again and yields a separate object, so a caller
                // that changes a property on the result affects only its own copy. Categories are
                // better compared through their three key strings than by object identity.
                return new AccountCategory()
                {
                    Type = "Income",
                    SubType = "Revenue",
                    DetailType = "All",
                    SubTypeDisplayName = "All revenues",
                    DetailTypeDisplayName = "All",
                    DetailTypeDescription = "Use 'All revenues' for income from primary business operations. This can include all kinds including sales of product, services and rental fees."
                };
            }
        }
        /// <summary>
        /// This entry is the catch-all for income from normal operations that is neither revenue
        /// nor non-operating. Only SubType "OtherOperating" separates it from IncomeRevenueAll.
        /// </summary>
        public static AccountCategory IncomeOtherOperatingAll
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Income",
                    SubType = "OtherOperating",
                    DetailType = "All",
                    SubTypeDisplayName = "Other operating income",
                    DetailTypeDisplayName = "All",
                    DetailTypeDescription = "Use 'Other operating income' for income from normal business operations that doesn't fall into the other income categories."
                };
            }
        }
        /// <summary>
        /// SubType "NonOperating" is also used under Type "Expense" by two entries, so filtering on
        /// SubType without Type mixes income with expenses. The SubTypeDisplayName is written out
        /// per entry and is not derived from the SubType string.
        /// </summary>
        public static AccountCategory IncomeNonOperatingAll
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Income",
                    SubType = "NonOperating",
                    DetailType = "All",
                    SubTypeDisplayName = "Other non operating income",
                    DetailTypeDisplayName = "All",
                    DetailTypeDescription = "Use 'Other non-operating income' for income not from normal business operations."
                };
            }
        }
        # endregion
        # region Expense Categories

        # region CostOfSales
        /// <summary>
        /// This entry shares DetailType "DistributionCosts" with ExpenseOperatingDistributionCosts
        /// and differs from it by SubType. Example: shipping an order to a customer belongs here as
        /// a cost of the sale, while warehouse storage falls to the operating twin, whose text
        /// points back to this one.
        /// </summary>
        public static AccountCategory ExpenseCostOfSalesDistributionCosts
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "CostOfSales",
                    DetailType = "DistributionCosts",
                    SubTypeDisplayName = "Cost of sales",
                    DetailTypeDisplayName = "Distribution costs",
                    DetailTypeDescription = "Use 'Distribution costs' for the cost of shipping goods to customers."
                };
            }
        }

        /// <summary>
        /// Covers labour that produces the product or service sold. Wages for general staff and for
        /// directors go to the Operating SubType entries ExpenseOperatingStaffEmploymentCosts and
        /// ExpenseOperatingDirectorsEmploymentCosts.
        /// </summary>
        public static AccountCategory ExpenseCostOfSalesLabour
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "CostOfSales",
                    DetailType = "Labour",
                    SubTypeDisplayName = "Cost of sales",
                    DetailTypeDisplayName = "Labour",
                    DetailTypeDescription = "Use 'Labour' to track the cost of paying employees or contractors to produce products or services."
                };
            }
        }

        /// <summary>
        /// DetailType "Other" appears in seven entries across Expense, Asset and Liability. Each
        /// one is the catch-all of its own SubType, so this one takes direct costs of sales that
        /// fit none of the other three CostOfSales entries.
        /// </summary>
        public static AccountCategory ExpenseCostOfSalesOther
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "CostOfSales",
                    DetailType = "Other",
                    SubTypeDisplayName = "Cost of sales",
                    DetailTypeDisplayName = "Other cost of sales",
                    DetailTypeDescription = "Use 'Other cost of sales' for all other costs involved directly attributable to the product or service you sell. "
                };
            }
        }

        /// <summary>
        /// Records the cost of stock bought for resale or consumed in production. Stock still on
        /// hand belongs instead to the three AssetCurrentInventory entries, which hold unsold or
        /// unused goods.
        /// </summary>
        public static AccountCategory ExpenseCostOfSalesStocksInventories
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "CostOfSales",
                    DetailType = "StocksInventories",
                    SubTypeDisplayName = "Cost of sales",
                    DetailTypeDisplayName = "Stocks and inventories",
                    DetailTypeDescription = "Use 'Stocks and inventories' for the cost of merchandise purchased for resale or for the cost of raw materials and parts used or consumed when producing a product or providing a service."
                };
            }
        }
        # endregion
        # region Operating

        /// <summary>
        /// This entry matches ExpenseNonOperatingAmortisationDepreciation in DetailType,
        /// DetailTypeDisplayName and guidance text, and differs only in SubType and
        /// SubTypeDisplayName. A list that shows only the detail name therefore shows two identical
        /// "Amortisation and depreciation" rows.
        /// </summary>
        public static AccountCategory ExpenseOperatingAmortisationDepreciation
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "AmortisationDepreciation",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Amortisation and depreciation",
                    DetailTypeDescription = "Use 'Amortisation and depreciation' for accounts which represent the total loss in the value of a fixed or intangible asset over its useful lifetime."
                };
            }
        }
        /// <summary>
        /// This entry is declared inside the Operating region and listed among the operating
        /// entries in AllValidCategories, but its SubType is "NonOperating". Code must filter by
        /// SubType, because neither region nor position reflects it. Its running total on the
        /// balance sheet is AssetNonCurrentAccumulatedAmoritisationDepreciation, which reuses the
        /// same guidance text.
        /// </summary>
        public static AccountCategory ExpenseNonOperatingAmortisationDepreciation
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "NonOperating",
                    DetailType = "AmortisationDepreciation",
                    SubTypeDisplayName = "Non-operating expenses",
                    DetailTypeDisplayName = "Amortisation and depreciation",
                    DetailTypeDescription = "Use 'Amortisation and depreciation' for accounts which represent the total loss in the value of a fixed or intangible asset over its useful lifetime."
                };
            }
        }

        /// <summary>
        /// Debts already written off are expensed here. Amounts still owed but expected to be
        /// uncollectable sit under Asset/Current as AssetCurrentAllowanceForBadDebts.
        /// </summary>
        public static AccountCategory ExpenseOperatingBadDebts
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "BadDebts",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Bad debts",
                    DetailTypeDescription = "Use 'Bad debts' for debts you have written off."
                };
            }
        }

        /// <summary>
        /// Covers fees charged by financial institutions, while interest on borrowing has its own
        /// entry. Example: a month with a 10 account fee and 25 of overdraft interest puts 10 here
        /// and 25 under ExpenseOperatingInterest.
        /// </summary>
        public static AccountCategory ExpenseOperatingBankFees
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "BankFees",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Bank fees",
                    DetailTypeDescription = "Use 'Bank fees' for fees paid to financial institutions such as account fees. "
                };
            }
        }

        /// <summary>
        /// Director pay is kept apart from other staff pay, which goes to
        /// ExpenseOperatingStaffEmploymentCosts. The guidance text of EquityDrawingsAll sends
        /// payroll-type payments to directors to this entry by its display name, so renaming
        /// DetailTypeDisplayName here leaves that text pointing at an old name.
        /// </summary>
        public static AccountCategory ExpenseOperatingDirectorsEmploymentCosts
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "DirectorsEmploymentCosts",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Directors employment related costs",
                    DetailTypeDescription = "Use 'Directors employment related costs' for wages / salaries, bonuses and any other financial benefits afforded to directors / officers of the business."
                };
            }
        }

        /// <summary>
        /// This entry is the broad operating twin of ExpenseCostOfSalesDistributionCosts and covers
        /// storage, vehicles and shipping in general. Its description is two literals joined with
        /// +, and the second literal sends directly attributable costs to the Cost of sales entry.
        /// </summary>
        public static AccountCategory ExpenseOperatingDistributionCosts
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "DistributionCosts",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Distribution costs",
                    DetailTypeDescription = "Use 'Distribution costs' for the cost of storage and transporting of goods. This can include vehicle, shipping and warehouse costs." +
                    "Use the same category under Cost of sales for costs directly attributable to the sale of goods / services."
                };
            }
        }

        /// <summary>
        /// Professional fees and intercompany expenses share this DetailType. Balances owed to or
        /// by group entities are not expenses and go to the DueToRelatedParties and
        /// DueFromRelatedParties entries under Liability and Asset.
        /// </summary>
        public static AccountCategory ExpenseOperatingGeneralServices
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "GeneralServices",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "General services expenses",
                    DetailTypeDescription = "Use 'General services expenses' for costs such as accounting, audit, legal and other professional costs." +
                    "Any intercompany expenses can also be resognised under this category."
                };
            }
        }

        /// <summary>
        /// Interest cost sits under the Operating SubType, not under NonOperating. The unpaid
        /// principal and interest of a facility are liability balances under
        /// LiabilityCurrentLoansPayable or LiabilityNonCurrentLoansPayable.
        /// </summary>
        public static AccountCategory ExpenseOperatingInterest
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "Interest",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Interest",
                    DetailTypeDescription = "Use 'Interest' for interest paid on any financing facilities such as term loans, overdrafts or lines of credit."
                };
            }
        }

        /// <summary>
        /// Client entertainment belongs here. Entertainment for employees is listed in the text of
        /// ExpenseOperatingStaffEmploymentCosts, so a staff party and a client dinner land in
        /// different entries.
        /// </summary>
        public static AccountCategory ExpenseOperatingMarketingClientRelatedCosts
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "MarketingClientRelatedCosts",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Marketing and client related costs",
                    DetailTypeDescription = "Use 'Marketing and client related costs' for money spent on advertising / promotions, costs of entertaining clients or any other entertainment costs."
                };
            }
        }

        /// <summary>
        /// This is the general running-cost bucket for insurance, computing, subscriptions and
        /// similar costs. Utilities and repairs tied to land, buildings, vehicles or equipment go
        /// to ExpenseOperatingPlantPropertyEquipmentCosts instead.
        /// </summary>
        public static AccountCategory ExpenseOperatingOperationalAdminCosts
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "OperationalAdminCosts",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Operational and administrative costs",
                    DetailTypeDescription = "Use 'Operational and administrative costs' for general costs of running the business such as insurance, computing, subscriptions, printing / postage, security, health and safety etc."
                };
            }
        }

        /// <summary>
        /// Records running costs of land, buildings, vehicles and equipment such as repairs and
        /// maintenance. The assets themselves are AssetNonCurrentPropertyPlantEquipment, and their
        /// loss in value goes to the AmortisationDepreciation entries.
        /// </summary>
        public static AccountCategory ExpenseOperatingPlantPropertyEquipmentCosts
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "PlantPropertyEquipmentCosts",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Plant, property and equipment related costs",
                    DetailTypeDescription = "Use 'Property, plant and equipment related costs' for any costs related to land, properties, vehicles and equipment including the cost of  eases, repairs, maintenance or utilities."
                };
            }
        }

        /// <summary>
        /// The description is two literals joined with + and includes employment taxes and
        /// pensions. The guidance texts of ExpenseOperatingTaxes and both TaxesPayableDeferred
        /// entries route employment taxes to this entry or to the StaffEmploymentPayable
        /// liabilities. Staff pay that is owed but unpaid sits in
        /// LiabilityCurrentStaffEmploymentPayable or LiabilityNonCurrentStaffEmploymentPayable.
        /// </summary>
        public static AccountCategory ExpenseOperatingStaffEmploymentCosts
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "StaffEmploymentCosts",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Staff and employment related costs",
                    DetailTypeDescription = "Use 'Staff and employment related costs' for non - director / officer costs related to wages / salaries and bonuses." +
                    "This category should also include employment taxes, pensions, redundancies, training, entertainment, travel recruitment costs and any other employee related costs."
                };
            }
        }

        /// <summary>
        /// Business taxes other than employment taxes are expensed here, and the text sends
        /// employment taxes to the staff costs entry. Taxes owed but not yet paid are balances
        /// under the TaxesPayableDeferred liability entries.
        /// </summary>
        public static AccountCategory ExpenseOperatingTaxes
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "Taxes",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Taxes",
                    DetailTypeDescription = "Use 'Taxes' for all business related taxes. Taxes related to employment should be categorised under 'Staff costs and employment related costs'."
                };
            }
        }

        /// <summary>
        /// This is the catch-all of the 13 Operating entries. Its DetailTypeDisplayName is the same
        /// as the SubTypeDisplayName, "Other operating expenses", which all 13 Operating entries
        /// share, so a "subtype / detail" label repeats the same words.
        /// </summary>
        public static AccountCategory ExpenseOperatingOther
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "Operating",
                    DetailType = "Other",
                    SubTypeDisplayName = "Other operating expenses",
                    DetailTypeDisplayName = "Other operating expenses",
                    DetailTypeDescription = "Use 'Other operating expenses' for all other expenses which do not fit into one of the operating expense categories."
                };
            }
        }
        # endregion

        # endregion
        # region Asset Categories

        # region Current

        /// <summary>
        /// The 12-month rule splits receivables between this entry and
        /// AssetNonCurrentAccountsReceivable. Example: an invoice due in 30 days belongs here and
        /// an instalment due in 18 months goes to the non-current twin. Money owed for something
        /// other than trade goes to AssetCurrentOther, whose display name the text quotes.
        /// </summary>
        public static AccountCategory AssetCurrentAccountsReceivable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "AccountsReceivable",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Accounts receivable",
                    DetailTypeDescription = "Use 'Accounts receivable' or trade debtors for money that is outstanding from your customers that you expect to receive within 12 months." +
                     "If the monies owed are not in relation to trade, assign to 'Other current assets'"
                };
            }
        }

        /// <summary>
        /// This Expense entry is declared among the current assets and sits at index 22 of
        /// AllValidCategories, between AssetCurrentAccountsReceivable and
        /// AssetCurrentAccruedIncome. Grouping categories by array position or by region would
        /// misfile it, so group by Type. Its text lists losses on disposals as examples of
        /// non-operating costs.
        /// </summary>
        public static AccountCategory ExpenseNonOperatingOther
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Expense",
                    SubType = "NonOperating",
                    DetailType = "Other",
                    SubTypeDisplayName = "Non-operating expenses",
                    DetailTypeDisplayName = "Other non-operating expenses",
                    DetailTypeDescription = "Use 'Other non-operating expenses' for costs not associated with the regular running of the business." +
                    "Examples include losses on disposals of property, plant and equipment, losses on hyperinflation"
                };
            }
        }

        /// <summary>
        /// Holds revenue earned but not yet invoiced. It mirrors LiabilityCurrentDeferredIncome,
        /// which holds money received but not yet earned. Example: work finished before period end
        /// and invoiced after it is accrued income at period end.
        /// </summary>
        public static AccountCategory AssetCurrentAccruedIncome
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "AccruedIncome",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Accrued income",
                    DetailTypeDescription = "Use 'Accrued income' for revenue that has been earned but not yet invoiced to customers. This should only inlcude income you expect to recieve within 12 months."
                };
            }
        }

        /// <summary>
        /// This entry has Type "Asset" and SubType "Current", so it is listed with the other
        /// current assets even though it holds amounts not expected to be collected. The
        /// written-off counterpart is ExpenseOperatingBadDebts.
        /// </summary>
        public static AccountCategory AssetCurrentAllowanceForBadDebts
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "AllowanceForBadDebts",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Allowance for bad debts",
                    DetailTypeDescription = "Use 'Allowance for bad debts' for money that is owed to you but you expect you will not be able to collect."
                };
            }
        }

        /// <summary>
        /// The guidance keeps overdrawn bank accounts here, so an account at -200 stays in this
        /// asset entry and does not move to a liability such as LiabilityCurrentLoansPayable.
        /// </summary>
        public static AccountCategory AssetCurrentCash
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "Cash",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Cash",
                    DetailTypeDescription = "Use 'Cash' for cash in the bank or held on premise. This should include overdrawn accounts."
                };
            }
        }

        /// <summary>
        /// Covers holdings that turn into cash quickly, such as marketable securities. Investments
        /// that take longer but still convert within 12 months go to AssetCurrentInvestments.
        /// </summary>
        public static AccountCategory AssetCurrentCashEquivalents
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "CashEquivalents",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Cash equivalents",
                    DetailTypeDescription = "Use 'Cash equivalents' for assets which can be converted to cash quickly including marketable securities."
                };
            }
        }

        /// <summary>
        /// This is the asset side of group balances: money owed to this business.
        /// LiabilityCurrentDueToRelatedParties is the mirror for money owed by it, and the 12-month
        /// rule splits it from AssetNonCurrentDueFromRelatedParties.
        /// </summary>
        public static AccountCategory AssetCurrentDueFromRelatedParties
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "DueFromRelatedParties",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Due from related parties",
                    DetailTypeDescription = "Use 'Due from related parties' for money owed to you by entities under the same business group, by joint ventures or internal stakeholders, due within 12 months."
                };
            }
        }

        /// <summary>
        /// The three inventory entries follow stock through production. Example: a component in
        /// stock is raw materials, a partly assembled unit is work in process, and a completed unit
        /// not yet sold is finished goods. Merchandise bought complete also starts here.
        /// </summary>
        public static AccountCategory AssetCurrentInventoryFinishedGoods
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "InventoryFinishedGoods",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Inventory (finished goods)",
                    DetailTypeDescription = "Use 'Inventory (finished goods)' for goods which have been completed by the manufacturing process or merchandise purchased in a complete for but not yet sold to customers."
                };
            }
        }

        /// <summary>
        /// Holds components not yet used in production. Once used they move to work in process or
        /// finished goods, and consumption is costed through ExpenseCostOfSalesStocksInventories.
        /// </summary>
        public static AccountCategory AssetCurrentInventoryRawMaterials
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "InventoryRawMaterials",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Inventory (raw materials)",
                    DetailTypeDescription = "Use 'Inventory (raw materials)' for all component parts currently in stock that have not yet been used in work-in-process or finished goods production."
                };
            }
        }

        /// <summary>
        /// Holds partly completed items that are not in resaleable condition. Completion moves them
        /// to AssetCurrentInventoryFinishedGoods.
        /// </summary>
        public static AccountCategory AssetCurrentInventoryWorkInProcess
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "InventoryWorkInProcess",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Inventory (work in process)",
                    DetailTypeDescription = "Use 'Inventory (work in process)' for materials currently on hand that have been partially completed/altered through the production process and are not in resaleable condition."
                };
            }
        }

        /// <summary>
        /// The split with AssetNonCurrentInvestments is conversion time. Example: a holding that
        /// can be turned into cash in 6 months belongs here and one taking 2 years goes to the
        /// non-current twin.
        /// </summary>
        public static AccountCategory AssetCurrentInvestments
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "Investments",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Investments",
                    DetailTypeDescription = "Use 'Investments' for those which can be converted to cash within 12 months."
                };
            }
        }
        /// <summary>
        /// Holds loans and notes owed by other parties within 12 months. Trade debts from customers
        /// go to AccountsReceivable and amounts owed by group entities go to DueFromRelatedParties.
        /// </summary>
        public static AccountCategory AssetCurrentLoansReceivable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "LoansReceivable",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Loans receivable",
                    DetailTypeDescription = "Use 'Loans receivable' or notes receivable for money owed to you by other parties that you expect to collect within 12 months."
                };
            }
        }

        /// <summary>
        /// Only the current SubType has a Prepayments entry. Something paid for and due in over 12
        /// months has to be placed through the non-current texts, whose catch-all is
        /// AssetNonCurrentOther.
        /// </summary>
        public static AccountCategory AssetCurrentPrepayments
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "Prepayments",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Prepayments",
                    DetailTypeDescription = "Use 'Prepayments' for goods or services you have already paid for and you are due to receive within 12 months."
                };
            }
        }

        /// <summary>
        /// Holds cash set aside for a specific purpose, kept apart from AssetCurrentCash so that
        /// unavailable money is not counted as free cash. There is no non-current twin.
        /// </summary>
        public static AccountCategory AssetCurrentRestrictedCash
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "RestrictedCash",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Restricted cash",
                    DetailTypeDescription = "Use 'Restricted cash' for money that is held for a specific purpose and thus not available to the company for immediate or general business use."
                };
            }
        }

        /// <summary>
        /// This is the catch-all of the 14 current asset entries and the target that the
        /// AssetCurrentAccountsReceivable text names for non-trade amounts owed.
        /// </summary>
        public static AccountCategory AssetCurrentOther
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "Current",
                    DetailType = "Other",
                    SubTypeDisplayName = "Current assets",
                    DetailTypeDisplayName = "Other current assets",
                    DetailTypeDescription = "Use 'Other current assets' for all other assets you are due to receive within 12 months."
                };
            }
        }

        # endregion

        # region Non-current

        /// <summary>
        /// The description is three literals joined with + and adds invoices, credit notes and
        /// customer prepayments or overpayments to the non-current receivables. Non-trade amounts
        /// are sent to AssetNonCurrentOther by its display name.
        /// </summary>
        public static AccountCategory AssetNonCurrentAccountsReceivable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "NonCurrent",
                    DetailType = "AccountsReceivable",
                    SubTypeDisplayName = "Non-current assets",
                    DetailTypeDisplayName = "Accounts receivable",
                    DetailTypeDescription = "Use 'Accounts receivable' or trade debtors for money that is outstanding from your customers that you expect to receive in over 12 months." +
                    "This can include invoices, credit notes and prepayments or overpayments from customers." +
                     "If the monies owed are not in relation to trade, assign to 'Other non-current assets'"
                };
            }
        }

        /// <summary>
        /// This is the over-12-months twin of AssetCurrentAccruedIncome, with the same DetailType
        /// and display names but SubType "NonCurrent".
        /// </summary>
        public static AccountCategory AssetNonCurrentAccruedIncome
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "NonCurrent",
                    DetailType = "AccruedIncome",
                    SubTypeDisplayName = "Non-current assets",
                    DetailTypeDisplayName = "Accrued income",
                    DetailTypeDescription = "Use 'Accrued income' for revenue that has been earned but not yet invoiced to customers. This should only inlcude income you expect to recieve in over 12 months."
                };
            }
        }

        /// <summary>
        /// The DetailType string is spelled exactly like the property name, so any code matching on
        /// it must use that same spelling. It reuses the guidance text of the two
        /// AmortisationDepreciation expense entries and holds the running total rather than one
        /// period's charge.
        /// </summary>
        public static AccountCategory AssetNonCurrentAccumulatedAmoritisationDepreciation
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "NonCurrent",
                    DetailType = "AccumulatedAmoritisationDepreciation",
                    SubTypeDisplayName = "Non-current assets",
                    DetailTypeDisplayName = "Accumulated amortisation and depreciation",
                    DetailTypeDescription = "Use 'Accumulated amortisation and depreciation' for accounts which represent the total loss in the value of a fixed or intangible asset over its useful lifetime."
                };
            }
        }

        /// <summary>
        /// This is the over-12-months twin of AssetCurrentDueFromRelatedParties, and
        /// LiabilityNonCurrentDueToRelatedParties is its mirror.
        /// </summary>
        public static AccountCategory AssetNonCurrentDueFromRelatedParties
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "NonCurrent",
                    DetailType = "DueFromRelatedParties",
                    SubTypeDisplayName = "Non-current assets",
                    DetailTypeDisplayName = "Due from related parties",
                    DetailTypeDescription = "Use 'Due from related parties' for money owed to you by entities under the same business group, by joint ventures or internal stakeholders, due in over 12 months."
                };
            }
        }

        /// <summary>
        /// Holds non-physical assets such as patents, whose loss in value goes to
        /// AssetNonCurrentAccumulatedAmoritisationDepreciation.
        /// </summary>
        public static AccountCategory AssetNonCurrentIntangibles
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "NonCurrent",
                    DetailType = "Intangibles",
                    SubTypeDisplayName = "Non-current assets",
                    DetailTypeDisplayName = "Intangibles",
                    DetailTypeDescription = "Use 'Intangibles' for non - physical assets, such as patents and copyrights."
                };
            }
        }

        /// <summary>
        /// This is the twin of AssetCurrentInvestments for holdings that take over 12 months to
        /// convert to cash.
        /// </summary>
        public static AccountCategory AssetNonCurrentInvestments
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "NonCurrent",
                    DetailType = "Investments",
                    SubTypeDisplayName = "Non-current assets",
                    DetailTypeDisplayName = "Investments",
                    DetailTypeDescription = "Use 'Investments' for those which can be converted to cash in over 12 months."
                };
            }
        }
        /// <summary>
        /// This is the twin of AssetCurrentLoansReceivable for amounts collected in over 12 months.
        /// </summary>
        public static AccountCategory AssetNonCurrentLoansReceivable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "NonCurrent",
                    DetailType = "LoansReceivable",
                    SubTypeDisplayName = "Non-current assets",
                    DetailTypeDisplayName = "Loans receivable",
                    DetailTypeDescription = "Use 'Loans receivable' or notes receivable for money owed to you by other parties that you expect to collect in over 12 months."
                };
            }
        }

        /// <summary>
        /// Holds fixed assets such as land, buildings and machinery. Their running costs go to
        /// ExpenseOperatingPlantPropertyEquipmentCosts and their depreciation goes to the
        /// AmortisationDepreciation entries.
        /// </summary>
        public static AccountCategory AssetNonCurrentPropertyPlantEquipment
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "NonCurrent",
                    DetailType = "PropertyPlantEquipment",
                    SubTypeDisplayName = "Non-current assets",
                    DetailTypeDisplayName = "Property plant and equipment",
                    DetailTypeDescription = "Use 'Property, plant and equipment' for fixed assets including land, buildings, furniture, machinery, equipment and buildings."
                };
            }
        }

        /// <summary>
        /// This is the catch-all of the 9 non-current asset entries and the target that the
        /// AssetNonCurrentAccountsReceivable text names.
        /// </summary>
        public static AccountCategory AssetNonCurrentOther
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Asset",
                    SubType = "NonCurrent",
                    DetailType = "Other",
                    SubTypeDisplayName = "Non-current assets",
                    DetailTypeDisplayName = "Other non-current assets",
                    DetailTypeDescription = "Use 'Other non-current assets' for all other assets you are due to receive in over 12 months."
                };
            }
        }
        #endregion
        # endregion
        # region Liability Categories

        # region Current

        /// <summary>
        /// The 12-month rule splits supplier balances between this entry and
        /// LiabilityNonCurrentAccountsPayable. Non-trade amounts owed go to LiabilityCurrentOther,
        /// named in the text.
        /// </summary>
        public static AccountCategory LiabilityCurrentAccountsPayable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "Current",
                    DetailType = "AccountsPayable",
                    SubTypeDisplayName = "Current liabilities",
                    DetailTypeDisplayName = "Accounts payable",
                    DetailTypeDescription = "Use 'Accounts payable' or trade creditors for money that is outstanding from your suppliers that you expect to receive within 12 months." +
                    "If the monies owed are not in relation to trade, assign to 'Other current liabilities'"
                };
            }
        }

        /// <summary>
        /// Holds amounts owed to suppliers that have not been invoiced yet, and mirrors
        /// AssetCurrentAccruedIncome. Example: services used before period end and billed after it
        /// are accrued here at period end.
        /// </summary>
        public static AccountCategory LiabilityCurrentAccruedExpenses
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "Current",
                    DetailType = "AccruedExpenses",
                    SubTypeDisplayName = "Current liabilities",
                    DetailTypeDisplayName = "Accrued expenses",
                    DetailTypeDescription = "Use 'Accrued expenses' for money that you owe to suppliers but have not been invoiced for. This should include expenses which are due within 12 months."
                };
            }
        }

        /// <summary>
        /// Credit card balances have only this current entry, and there is no non-current twin.
        /// </summary>
        public static AccountCategory LiabilityCurrentCreditCards
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "Current",
                    DetailType = "CreditCards",
                    SubTypeDisplayName = "Current liabilities",
                    DetailTypeDisplayName = "Credit cards",
                    DetailTypeDescription = "Use 'Credit cards' for money due on your business credit cards."
                };
            }
        }

        /// <summary>
        /// The 12-month rule can split one receipt across both DeferredIncome entries. Example:
        /// 2,400 received up front for a 24-month service puts 1,200 here for the next 12 months
        /// and 1,200 in LiabilityNonCurrentDeferredIncome.
        /// </summary>
        public static AccountCategory LiabilityCurrentDeferredIncome
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "Current",
                    DetailType = "DeferredIncome",
                    SubTypeDisplayName = "Current liabilities",
                    DetailTypeDisplayName = "Deferred income",
                    DetailTypeDescription = "Use 'Deferred income' for revenue that has been received but not yet earned. This should include revenue you expect to earn within 12 months."
                };
            }
        }

        /// <summary>
        /// Holds dividends declared but not paid. Dividends actually disbursed to shareholders go
        /// to the Equity entry EquityDividendsAll. There is no non-current twin.
        /// </summary>
        public static AccountCategory LiabilityCurrentDividendsPayable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "Current",
                    DetailType = "DividendsPayable",
                    SubTypeDisplayName = "Current liabilities",
                    DetailTypeDisplayName = "Dividends payable",
                    DetailTypeDescription = "Use 'Dividends payable' for money declared to be paid to shareholders but not yet paid."
                };
            }
        }

        /// <summary>
        /// This is the liability side of group balances and mirrors
        /// AssetCurrentDueFromRelatedParties, split from LiabilityNonCurrentDueToRelatedParties by
        /// the 12-month rule.
        /// </summary>
        public static AccountCategory LiabilityCurrentDueToRelatedParties
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "Current",
                    DetailType = "DueToRelatedParties",
                    SubTypeDisplayName = "Current liabilities",
                    DetailTypeDisplayName = "Due to related parties",
                    DetailTypeDescription = "Use 'Due to related parties' for money you owe to entities under the same business group, to joint ventures or internal stakeholders, due within 12 months."
                };
            }
        }

        /// <summary>
        /// The text counts both principal and interest owed. Example: a loan repaid at 1,000 a
        /// month for 36 more months puts 12,000 here and 24,000 in LiabilityNonCurrentLoansPayable.
        /// The interest cost itself goes to ExpenseOperatingInterest.
        /// </summary>
        public static AccountCategory LiabilityCurrentLoansPayable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "Current",
                    DetailType = "LoansPayable",
                    SubTypeDisplayName = "Current liabilities",
                    DetailTypeDisplayName = "Loans payable",
                    DetailTypeDescription = "Use 'Loans payable' or notes payable for money you owe to financial institutions that are due to be paid within 12 months. This should include both the principal and interest owed."
                };
            }
        }

        /// <summary>
        /// Holds staff pay, benefits and employment taxes owed within 12 months. The
        /// TaxesPayableDeferred text sends employment taxes here by this entry's display name.
        /// </summary>
        public static AccountCategory LiabilityCurrentStaffEmploymentPayable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "Current",
                    DetailType = "StaffEmploymentPayable",
                    SubTypeDisplayName = "Current liabilities",
                    DetailTypeDisplayName = "Staff and employment related payables",
                    DetailTypeDescription = "Use 'Staff and employment related payables' for money owed eiter to staff for wages, bonuses, benefits or employment related taxes, within 12 months."
                };
            }
        }

        /// <summary>
        /// The description is two literals, and the second begins with a space so the joined
        /// sentence reads on. Employment taxes are excluded and routed to
        /// LiabilityCurrentStaffEmploymentPayable.
        /// </summary>
        public static AccountCategory LiabilityCurrentTaxesPayableDeferred
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "Current",
                    DetailType = "TaxesPayableDeferred",
                    SubTypeDisplayName = "Current liabilities",
                    DetailTypeDisplayName = "Taxes payable and deferred taxes",
                    DetailTypeDescription = "Use 'Taxes payable and deferred taxes' for all business related taxes not yet paid, due within 12 months. Taxes related to employment should" +
                    " be categorised under 'Staff and employment related payables'."
                };
            }
        }

        /// <summary>
        /// This is the catch-all of the 10 current liability entries and the target that the
        /// LiabilityCurrentAccountsPayable text names.
        /// </summary>
        public static AccountCategory LiabilityCurrentOther
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "Current",
                    DetailType = "Other",
                    SubTypeDisplayName = "Current liabilities",
                    DetailTypeDisplayName = "Other current liabilities",
                    DetailTypeDescription = "Use 'Other current liabilities' for all other liabilities that are due within 12 months."
                };
            }
        }
        #endregion

        # region Non-current

        /// <summary>
        /// This is the twin of LiabilityCurrentAccountsPayable for balances due in over 12 months.
        /// Non-trade amounts go to LiabilityNonCurrentOther.
        /// </summary>
        public static AccountCategory LiabilityNonCurrentAccountsPayable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "NonCurrent",
                    DetailType = "AccountsPayable",
                    SubTypeDisplayName = "Non-current liabilities",
                    DetailTypeDisplayName = "Accounts payable",
                    DetailTypeDescription = "Use 'Accounts payable' or trade creditors for money that is outstanding from your suppliers that you expect to receive in over 12 months." +
                    "If the monies owed are not in relation to trade, assign to 'Other non-current liabilities'"
                };
            }
        }

        /// <summary>
        /// This is the over-12-months twin of LiabilityCurrentAccruedExpenses, with its description
        /// split across two literals joined with +.
        /// </summary>
        public static AccountCategory LiabilityNonCurrentAccruedExpenses
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "NonCurrent",
                    DetailType = "AccruedExpenses",
                    SubTypeDisplayName = "Non-current liabilities",
                    DetailTypeDisplayName = "Accrued expenses",
                    DetailTypeDescription = "Use 'Accrued expenses' for money that you owe to suppliers but have not been invoiced for." +
                    "This should include expenses which are due in over 12 months."
                };
            }
        }

        /// <summary>
        /// Receives the part of an up-front receipt earned after the next 12 months, as in the
        /// 2,400 example at LiabilityCurrentDeferredIncome.
        /// </summary>
        public static AccountCategory LiabilityNonCurrentDeferredIncome
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "NonCurrent",
                    DetailType = "DeferredIncome",
                    SubTypeDisplayName = "Non-current liabilities",
                    DetailTypeDisplayName = "Deferred Income",
                    DetailTypeDescription = "Use 'Deferred income' for revenue that has been received but not yet earned. This should include revenue you expect to earn in over 12 months."
                };
            }
        }

        /// <summary>
        /// This is the over-12-months twin of LiabilityCurrentDueToRelatedParties and mirrors
        /// AssetNonCurrentDueFromRelatedParties.
        /// </summary>
        public static AccountCategory LiabilityNonCurrentDueToRelatedParties
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "NonCurrent",
                    DetailType = "DueToRelatedParties",
                    SubTypeDisplayName = "Non-current liabilities",
                    DetailTypeDisplayName = "Due to related parties",
                    DetailTypeDescription = "Use 'Due to related parties' for money you owe to entities under the same business group, to joint ventures or internal stakeholders, due in over 12 months."
                };
            }
        }

        /// <summary>
        /// Receives the repayments due after the next 12 months, 24,000 in the
        /// LiabilityCurrentLoansPayable example.
        /// </summary>
        public static AccountCategory LiabilityNonCurrentLoansPayable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "NonCurrent",
                    DetailType = "LoansPayable",
                    SubTypeDisplayName = "Non-current liabilities",
                    DetailTypeDisplayName = "Loans payable",
                    DetailTypeDescription = "Use 'Loans payable' or notes payable for money you owe to financial institutions that are due to be paid in over 12 months. This should include both the principal and interest owed."
                };
            }
        }

        /// <summary>
        /// This is the over-12-months twin of LiabilityCurrentStaffEmploymentPayable.
        /// </summary>
        public static AccountCategory LiabilityNonCurrentStaffEmploymentPayable
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "NonCurrent",
                    DetailType = "StaffEmploymentPayable",
                    SubTypeDisplayName = "Non-current liabilities",
                    DetailTypeDisplayName = "Staff and employment related payables",
                    DetailTypeDescription = "Use 'Staff and employment related payables' for money owed eiter to staff for wages, bonuses, benefits or employment related taxes, in over 12 months."
                };
            }
        }

        /// <summary>
        /// This is the over-12-months twin of LiabilityCurrentTaxesPayableDeferred. Its text routes
        /// employment taxes to LiabilityNonCurrentStaffEmploymentPayable.
        /// </summary>
        public static AccountCategory LiabilityNonCurrentTaxesPayableDeferred
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "NonCurrent",
                    DetailType = "TaxesPayableDeferred",
                    SubTypeDisplayName = "Non-current liabilities",
                    DetailTypeDisplayName = "Taxes payable including deferred taxes",
                    DetailTypeDescription = "Use 'Taxes payable and deferred taxes' for all business related taxes not yet paid, due in over 12 months." +
                        "Taxes related to employment should be categorised under 'Staff costs and employment related payables'."
                };
            }
        }

        /// <summary>
        /// This is the catch-all of the 8 non-current liability entries and the target that the
        /// LiabilityNonCurrentAccountsPayable text names.
        /// </summary>
        public static AccountCategory LiabilityNonCurrentOther
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Liability",
                    SubType = "NonCurrent",
                    DetailType = "Other",
                    SubTypeDisplayName = "Non-current liabilities",
                    DetailTypeDisplayName = "Other non-current liabilities",
                    DetailTypeDescription = "Use 'Other non-current liabilities' for all other liabilities that are due in over 12 months."
                };
            }
        }

        # endregion
        # endregion
        # region Equity Categories

        /// <summary>
        /// Each of the 5 Equity SubTypes has one entry with DetailType "All". This one records
        /// dividends paid out, while dividends declared but unpaid sit in
        /// LiabilityCurrentDividendsPayable.
        /// </summary>
        public static AccountCategory EquityDividendsAll
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Equity",
                    SubType = "Dividends",
                    DetailType = "All",
                    SubTypeDisplayName = "Dividends",
                    DetailTypeDisplayName = "All",
                    DetailTypeDescription = "Use 'Dividends' for money disbursed to shareholders."
                };
            }
        }

        /// <summary>
        /// The text sends payroll-type payments to directors to
        /// ExpenseOperatingDirectorsEmploymentCosts. Other money taken out by directors is recorded
        /// here.
        /// </summary>
        public static AccountCategory EquityDrawingsAll
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Equity",
                    SubType = "Drawings",
                    DetailType = "All",
                    SubTypeDisplayName = "Drawings",
                    DetailTypeDisplayName = "All",
                    DetailTypeDescription = "Use 'Drawings' for money withdrawn by / paid to directors / officers." +
                    "For payroll type payments to directors, use 'Directors employment related costs' expense account."
                };
            }
        }

        /// <summary>
        /// The SubType "Retained earnings" contains a space and equals its display name, unlike the
        /// single-word SubTypes elsewhere, so lookups must use this exact string. Treasury or own
        /// shares are placed here, as EquityShareCapitalAll's text also says.
        /// </summary>
        public static AccountCategory EquityRetainedEarningsAll
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Equity",
                    SubType = "Retained earnings",
                    DetailType = "All",
                    SubTypeDisplayName = "Retained earnings",
                    DetailTypeDisplayName = "All",
                    DetailTypeDescription = "Use 'Retained earnings' for net income left over for the business after it has paid out dividends to its shareholders." +
                    " This should include any 'own shares' or treasury shares."
                };
            }
        }

        /// <summary>
        /// The SubType "Share capital" also contains a space. Shares bought back are sent by the
        /// text to EquityRetainedEarningsAll, so only shares still issued remain here.
        /// </summary>
        public static AccountCategory EquityShareCapitalAll
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Equity",
                    SubType = "Share capital",
                    DetailType = "All",
                    SubTypeDisplayName = "Share capital",
                    DetailTypeDisplayName = "All",
                    DetailTypeDescription = "Use 'Share capital' for all shares that have been issued to shareholders. This should include common and preferred shares. Treasury" +
                    " shares or share bought back should be categorised as 'Retained earnings'."
                };
            }
        }

        /// <summary>
        /// This is the Equity catch-all. SubType "Other" occurs only here, while DetailType "Other"
        /// belongs to the seven non-equity catch-alls.
        /// </summary>
        public static AccountCategory EquityOtherAll
        {
            get
            {
                return new AccountCategory()
                {
                    Type = "Equity",
                    SubType = "Other",
                    DetailType = "All",
                    SubTypeDisplayName = "Other equity",
                    DetailTypeDisplayName = "All",
                    DetailTypeDescription = "Use 'Other equity' for all other forms of equity."
                };
            }
        }

        #endregion
        /// <summary>
        /// Each call reads all 68 properties, so it builds 68 new AccountCategory objects and a new
        /// array every time. A caller that searches repeatedly should keep one result instead of
        /// calling this inside a loop. Because the Type, SubType and DetailType triples are unique,
        /// filtering this array on all three yields at most one entry.
        /// </summary>
        public static AccountCategory[] AllValidCategories
        {
            get
            {
                // Entries follow declaration order, not a strict grouping by Type: index 8 holds
                // ExpenseNonOperatingAmortisationDepreciation among the operating expenses, and
                // index 22 holds ExpenseNonOperatingOther between two current assets. Index 67 is
                // EquityOtherAll, so new entries placed elsewhere shift the positions of those
                // after them.
                return new[] { IncomeRevenueAll, IncomeOtherOperatingAll, IncomeNonOperatingAll,
                ExpenseCostOfSalesDistributionCosts, ExpenseCostOfSalesLabour, ExpenseCostOfSalesOther, ExpenseCostOfSalesStocksInventories,
                ExpenseOperatingAmortisationDepreciation, ExpenseNonOperatingAmortisationDepreciation, ExpenseOperatingBadDebts,
                ExpenseOperatingBankFees, ExpenseOperatingDirectorsEmploymentCosts, ExpenseOperatingDistributionCosts, ExpenseOperatingGeneralServices,
                ExpenseOperatingInterest, ExpenseOperatingMarketingClientRelatedCosts, ExpenseOperatingOperationalAdminCosts, ExpenseOperatingPlantPropertyEquipmentCosts,
                ExpenseOperatingStaffEmploymentCosts, ExpenseOperatingTaxes, ExpenseOperatingOther,
                AssetCurrentAccountsReceivable, ExpenseNonOperatingOther, AssetCurrentAccruedIncome, AssetCurrentAllowanceForBadDebts, AssetCurrentCash, AssetCurrentCashEquivalents,
                AssetCurrentDueFromRelatedParties, AssetCurrentInventoryFinishedGoods, AssetCurrentInventoryRawMaterials, AssetCurrentInventoryWorkInProcess, AssetCurrentInvestments,
                AssetCurrentLoansReceivable, AssetCurrentPrepayments, AssetCurrentRestrictedCash, AssetCurrentOther,
                AssetNonCurrentAccountsReceivable, AssetNonCurrentAccruedIncome, AssetNonCurrentAccumulatedAmoritisationDepreciation, AssetNonCurrentDueFromRelatedParties,
                AssetNonCurrentIntangibles, AssetNonCurrentInvestments,  AssetNonCurrentLoansReceivable, AssetNonCurrentPropertyPlantEquipment, AssetNonCurrentOther,
                LiabilityCurrentAccountsPayable, LiabilityCurrentAccruedExpenses, LiabilityCurrentCreditCards, LiabilityCurrentDeferredIncome, LiabilityCurrentDividendsPayable,
                LiabilityCurrentDueToRelatedParties, LiabilityCurrentLoansPayable, LiabilityCurrentStaffEmploymentPayable, LiabilityCurrentTaxesPayableDeferred, LiabilityCurrentOther,
                LiabilityNonCurrentAccountsPayable, LiabilityNonCurrentAccruedExpenses, LiabilityNonCurrentDeferredIncome, LiabilityNonCurrentDueToRelatedParties,
                LiabilityNonCurrentLoansPayable, LiabilityNonCurrentStaffEmploymentPayable, LiabilityNonCurrentTaxesPayableDeferred, LiabilityNonCurrentOther,
                EquityDividendsAll, EquityDrawingsAll, EquityRetainedEarningsAll, EquityShareCapitalAll, EquityOtherAll
                };
            }
        }
    }
    #endregion
}
