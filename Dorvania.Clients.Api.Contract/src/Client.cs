/*
 * Holds a client's record, including its accounting platforms, an optional expiry, a company limit
 * and an hourly sync permission, with separate flags for a requested delete and a completed
 * delete.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.Clients.Api.Contract
{
	public class Client
	{
		public Guid Id { get; set; }

		public string Name { get; set; }

		public string LogoUrl { get; set; }

		public string RedirectUrl { get; set; }

		public bool ConfirmCompanyName { get; set; }

		public object Customers { get; set; }

		public List<AccountingPlatform> AccountingPlatforms { get; set; }

        public string IconUrl { get; set; }
		
		/// <summary>
		/// These three are nullable, so null stays distinct from any real value.
		/// </summary>
		public DateTime? Expiry { get; set; }
		
		public int? CompanyLimit { get; set; }
		
		public bool? HourlySyncAllowed { get; set; }

		public bool DeleteRequested { get; set; }

		public bool Deleted { get; set; }
		
	}
}
