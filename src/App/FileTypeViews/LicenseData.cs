/*
 * Holds one license record and converts it to and from a pipe-separated text line. The fields are,
 * in order, signature, product, expiry date, issue date, user name, customer name and status. A
 * record is built either from fields for a new request or from parsed text, and ToLicenseString
 * writes the fields in the same order the text constructor reads them.
 */
using System;
using System.Globalization;
using Resources;

namespace App.FileTypeViews
{
	internal class LicenseData
	{
		internal enum LicenseStatus
		{
			None = 0,
			Renewable = 1,
			Licensed = 2,
			Blocked = 3
		}

		private static char separatorChar;
		/// <summary>
		/// Written between fields; parsing splits on the bare pipe and trims each field.
		/// </summary>
		private static string separator;

		internal string Signature;
		internal string Product;
		internal DateTime ExpiryDate;
		internal DateTime IssueDate;
		internal string UserName;
		internal string CustomerName;
		/// <summary>
		/// IsPerpetual treats a date equal to this as never expiring, and the parser sets this same
		/// value for the no-expiry token.
		/// </summary>
		internal static readonly DateTime NeverExpires;
		internal const int RenewalPeriodDays = 60;
		internal LicenseStatus Status;

		static LicenseData()
		{
			separatorChar = '|';
			separator = StringTable.GetString575() + separatorChar.ToString() + StringTable.GetString575();
			NeverExpires = DateTime.MaxValue.Date;
		}

		internal LicenseData()
		{
		}

		internal LicenseData(string product, string userName, string customerName)
		{
			// Empty unless customerName parses as a Version, in which case it is the host
			// fingerprint.
			Signature = LicenseManager.GetVersionInfo(customerName, false);
			Product = product;
			ExpiryDate = DateTime.MinValue;
			IssueDate = DateTime.Now;
			UserName = userName;
			CustomerName = customerName;
			Status = LicenseStatus.None;
		}

		/// <summary>
		/// Fields missing from the end keep their defaults: null strings, DateTime.MinValue dates
		/// and status None. An unparsable date also becomes MinValue, so such a license reads as
		/// expired.
		/// </summary>
		internal LicenseData(string text)
		{
			string[] parts = text.Split(new char[] { '|' });
			int index = 0;

			if (parts.Length > index)
			{
				Signature = parts[index++].Trim();
			}

			if (parts.Length > index)
			{
				Product = parts[index++].Trim();
			}

			if (parts.Length > index)
			{
				string expiry = parts[index++].Trim();
				if (expiry == StringTable.GetString874())
				{
					ExpiryDate = DateTime.MaxValue.Date;
				}
				else
				{
					DateTime.TryParseExact(expiry, StringTable.GetString875(), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out ExpiryDate);
				}
			}

			if (parts.Length > index)
			{
				DateTime.TryParseExact(parts[index++].Trim(), StringTable.GetString876(), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out IssueDate);
			}

			if (parts.Length > index)
			{
				UserName = parts[index++].Trim();
			}

			if (parts.Length > index)
			{
				CustomerName = parts[index++].Trim();
			}

			if (parts.Length > index)
			{
				// Accepts a status name or its number; on failure Status stays None.
				Enum.TryParse<LicenseStatus>(parts[index++].Trim(), out Status);
			}
		}

		internal string ToLicenseString()
		{
			return Signature + separator + Product + separator + ExpiryDate.ToShortDateString() + separator + IssueDate.ToString() + separator + UserName + separator + CustomerName + separator + Status.ToString();
		}

		// The licensed product names the server's data, and so its admin pipe.
		internal string DataLocation { get { return Product; } }

		internal bool IsPerpetual { get { return ExpiryDate == NeverExpires; } }

		internal DateTime ExpiresLocal { get { return ExpiryDate.ToLocalTime(); } }

		internal DateTime IssuedLocal { get { return IssueDate.ToLocalTime(); } }
	}
}
