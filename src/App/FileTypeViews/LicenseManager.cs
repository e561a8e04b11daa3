/*
 * Reads, checks, renews and reports the application's license. A license file named from
 * ProductName is decrypted with a symmetric key and split into a 128-byte RSA signature and a
 * payload. The signature is checked against the SHA-1 hash of that payload with the public key in
 * LicenseRsa, and the payload text is parsed into LicenseData. SetProductName and one of the key
 * import methods must run first, since the file name and the product check use ProductName and
 * verification needs a key in LicenseRsa. ValidateLicense reports failures through the
 * LicenseError event before throwing, while EnforceLicense ends the process instead.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Diagnostics;
using Resources;

namespace App.FileTypeViews
{
	internal static class LicenseManager
	{
		internal class LicenseErrorEventArgs : EventArgs
		{
			private string message;
			internal LicenseErrorEventArgs(string message)
			{
				this.message = message;
			}

			internal string Message { get { return message; } set { message = value; } }
		}

		private const int SignatureLength = 128;
		private static readonly string Key1Part1 = StringTable.GetString892();
		private static readonly string Key1Part2 = StringTable.GetString893();
		private static readonly string Key1Part3 = StringTable.GetString894();
		private static readonly string Key1Part4 = StringTable.GetString895();
		private static readonly string Key1Part5 = StringTable.GetString896();
		private static readonly string Key1Part6 = StringTable.GetString897();
		private static readonly string Key1Part7 = StringTable.GetString898();
		private static readonly string Key1Part8 = StringTable.GetString899();
		private static readonly string Key1Part9 = StringTable.GetString900();
		private static readonly string Key1Part10 = StringTable.GetString901();
		/// <summary>
		/// The four key texts take parts from the same string table entries and differ only in
		/// parts five to seven. Each is joined in the same fixed, non-sequential order, so
		/// reordering these operands changes the key.
		/// </summary>
		private static readonly string FirstKeyXml = Key1Part1 + Key1Part3 + Key1Part6 + Key1Part5 + Key1Part7 + Key1Part8 + Key1Part9 + Key1Part2 + Key1Part10 + Key1Part4;
		private static readonly string Key2Part1 = StringTable.GetString892();
		private static readonly string Key2Part2 = StringTable.GetString893();
		private static readonly string Key2Part3 = StringTable.GetString894();
		private static readonly string Key2Part4 = StringTable.GetString895();
		private static readonly string Key2Part5 = StringTable.GetString902();
		private static readonly string Key2Part6 = StringTable.GetString903();
		private static readonly string Key2Part7 = StringTable.GetString904();
		private static readonly string Key2Part8 = StringTable.GetString899();
		private static readonly string Key2Part9 = StringTable.GetString900();
		private static readonly string Key2Part10 = StringTable.GetString901();
		private static readonly string SecondKeyXml = Key2Part1 + Key2Part3 + Key2Part6 + Key2Part5 + Key2Part7 + Key2Part8 + Key2Part9 + Key2Part2 + Key2Part10 + Key2Part4;
		private static readonly string Key3Part1 = StringTable.GetString892();
		private static readonly string Key3Part2 = StringTable.GetString893();
		private static readonly string Key3Part3 = StringTable.GetString894();
		private static readonly string Key3Part4 = StringTable.GetString895();
		private static readonly string Key3Part5 = StringTable.GetString905();
		private static readonly string Key3Part6 = StringTable.GetString906();
		private static readonly string Key3Part7 = StringTable.GetString907();
		private static readonly string Key3Part8 = StringTable.GetString899();
		private static readonly string Key3Part9 = StringTable.GetString900();
		private static readonly string Key3Part10 = StringTable.GetString901();
		private static readonly string ThirdKeyXml = Key3Part1 + Key3Part3 + Key3Part6 + Key3Part5 + Key3Part7 + Key3Part8 + Key3Part9 + Key3Part2 + Key3Part10 + Key3Part4;
		private static readonly string Key4Part1 = StringTable.GetString892();
		private static readonly string Key4Part2 = StringTable.GetString893();
		private static readonly string Key4Part3 = StringTable.GetString894();
		private static readonly string Key4Part4 = StringTable.GetString895();
		private static readonly string Key4Part5 = StringTable.GetString908();
		private static readonly string Key4Part6 = StringTable.GetString909();
		private static readonly string Key4Part7 = StringTable.GetString910();
		private static readonly string Key4Part8 = StringTable.GetString899();
		private static readonly string Key4Part9 = StringTable.GetString900();
		private static readonly string Key4Part10 = StringTable.GetString901();
		private static readonly string FourthKeyXml = Key4Part1 + Key4Part3 + Key4Part6 + Key4Part5 + Key4Part7 + Key4Part8 + Key4Part9 + Key4Part2 + Key4Part10 + Key4Part4;
		private static readonly string EncryptionKeyPart1 = StringTable.GetString911();
		private static readonly string EncryptionKeyPart2 = StringTable.GetString912();
		private static readonly string EncryptionKeyPart3 = StringTable.GetString913();
		/// <summary>
		/// One symmetric key, used both to encrypt activation requests and to decrypt saved license
		/// files and server replies.
		/// </summary>
		internal static byte[] EncryptionKey = Encoding.UTF8.GetBytes(EncryptionKeyPart2 + EncryptionKeyPart1 + EncryptionKeyPart3);

		internal static string ProductName;
		internal static ASCIIEncoding AsciiEncoder = new ASCIIEncoding();
		/// <summary>
		/// A 1024-bit key gives 128-byte signatures, matching SignatureLength; it holds no key
		/// until an Import method runs.
		/// </summary>
		internal static RsaCrypto LicenseRsa = new RsaCrypto(1024);

		/// <summary>
		/// Backing delegate for LicenseError, updated without locks in the event accessors.
		/// </summary>
		private static EventHandler<LicenseErrorEventArgs> licenseErrorHandlers;

		internal static void SetProductName(string productName)
		{
			ProductName = productName;
		}

		internal static string CreateLicenseString(string userName, string customerName)
		{
			LicenseData license = new LicenseData(ProductName, userName, customerName);
			return license.ToLicenseString();
		}

		/// <summary>
		/// Decrypts, then verifies. A bad signature makes VerifySignedPayload return null, and
		/// GetString then throws, so callers see any failure as an exception.
		/// </summary>
		internal static string ReadVerifiedPayload(byte[] data)
		{
			byte[] payload = VerifySignedPayload(DecryptPayload(data));
			return Encoding.UTF8.GetString(payload);
		}

		internal static void ImportFourthKey()
		{
			LicenseRsa.ImportXmlWrapped(FourthKeyXml);
		}

		internal static void ImportFirstKey()
		{
			LicenseRsa.ImportXmlWrapped(FirstKeyXml);
		}

		internal static void ImportSecondKey()
		{
			LicenseRsa.ImportXmlWrapped(SecondKeyXml);
		}

		internal static void ImportThirdKey()
		{
			LicenseRsa.ImportXmlWrapped(ThirdKeyXml);
		}

		/// <summary>
		/// Returns the host fingerprint only when version parses as a System.Version. For example,
		/// "1.2" yields the fingerprint, while "abc", a blank string or null yields an empty
		/// string. alternate picks the second fingerprint form that IsLicenseValid also accepts.
		/// </summary>
		internal static string GetVersionInfo(string version, bool alternate = false)
		{
			string result = String.Empty;

			if (!String.IsNullOrWhiteSpace(version))
			{
				Version parsed = null;
				if (Version.TryParse(version, out parsed))
				{
					result = HostFingerprint.GetFingerprint(alternate);
				}
			}

			return result;
		}

		/// <summary>
		/// Valid when the signature equals either fingerprint form derived from the license's own
		/// customer name and the product equals ProductName.
		/// </summary>
		internal static bool IsLicenseValid(string licenseText)
		{
			LicenseData license = new LicenseData(licenseText);
			return (license.Signature == GetVersionInfo(license.CustomerName, false) || license.Signature == GetVersionInfo(license.CustomerName, true)) && ProductName == license.Product;
		}

		/// <summary>
		/// The signature comes first and the payload after it: a 200-byte input gives a 128-byte
		/// signature and a 72-byte payload. Input of 128 bytes or less throws, while a signature
		/// mismatch returns null.
		/// </summary>
		internal static byte[] VerifySignedPayload(byte[] data)
		{
			if (data.Length <= SignatureLength)
			{
				throw new System.Security.Cryptography.CryptographicException(StringTable.GetString877());
			}

			byte[] signature = new byte[SignatureLength];
			for (int i = 0; i < SignatureLength; i++)
			{
				signature[i] = data[i];
			}

			byte[] payload = new byte[data.Length - SignatureLength];
			for (int i = 0; i < (data.Length - SignatureLength); i++)
			{
				payload[i] = data[i + SignatureLength];
			}

			System.Security.Cryptography.SHA1CryptoServiceProvider sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
			byte[] hash = sha1.ComputeHash(payload);

			if (!LicenseRsa.VerifyDigest(hash, signature, RsaCrypto.HashKind.Sha1))
			{
				return null;
			}

			return payload;
		}

		/// <summary>
		/// Writes to the same path LoadLicenseText reads, so the bytes must already be in the
		/// encrypted, signed form RequestActivation returns.
		/// </summary>
		internal static void SaveLicenseFile(byte[] data)
		{
			File.WriteAllBytes(ProductName + StringTable.GetString878(), data);
		}

		/// <summary>
		/// Any failure, including a missing file, a wrong key or a bad signature, leaves the
		/// default string table text as the result.
		/// </summary>
		internal static string LoadLicenseText()
		{
			string text = StringTable.GetText81();

			try
			{
				text = ReadVerifiedPayload(RandomFileReader.ReadRandom(ProductName + StringTable.GetString878()));
			}
			catch (Exception)
			{
			}

			return text;
		}

		/// <summary>
		/// Returns null when the text is blank or parsing throws.
		/// </summary>
		internal static LicenseData LoadLicense()
		{
			LicenseData license = null;

			try
			{
				string text = LoadLicenseText();

				if (!String.IsNullOrWhiteSpace(text))
				{
					license = new LicenseData(text);
				}
			}
			catch (Exception)
			{
			}

			return license;
		}

		/// <summary>
		/// Sends the license text encrypted and Base64-encoded, and returns the decoded reply
		/// bytes, which are the encrypted, signed form SaveLicenseFile stores. Network failures and
		/// empty replies are reported through error with a null result. A reply that is not valid
		/// Base64, or that fails decryption or verification, throws from here.
		/// </summary>
		internal static byte[] RequestActivation(string licenseText, out string error)
		{
			error = StringTable.GetText81();

			string payload = Convert.ToBase64String(EncryptPayload(Encoding.UTF8.GetBytes(licenseText)));
			string response = null;
			try
			{
				WebRequest request = WebRequest.Create(StringTable.GetString879());
				// 120000 ms, that is two minutes.
				request.Timeout = 120000;
				request.Method = StringTable.GetString880();
				request.ContentType = StringTable.GetString881();
				// Base64 text is ASCII, so its character count equals the UTF-8 byte count written
				// below.
				request.ContentLength = payload.Length;
				Stream requestStream = request.GetRequestStream();
				requestStream.Write(Encoding.UTF8.GetBytes(payload), 0, payload.Length);
				requestStream.Close();
				WebResponse webResponse = request.GetResponse();
				response = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();

				if (String.IsNullOrWhiteSpace(response))
				{
					error = StringTable.GetString882();
				}
			}
			catch (WebException webException)
			{
				error = webException.Message;
			}
			catch (Exception exception)
			{
				error = exception.Message;
			}

			byte[] result = null;
			if (!String.IsNullOrWhiteSpace(response))
			{
				result = Convert.FromBase64String(response);
				// The result is discarded; the call only makes an unverifiable reply throw before
				// it can be returned and saved.
				ReadVerifiedPayload(result);
			}

			return result;
		}

		internal static bool IsLicenseRevoked(string licenseText)
		{
			return false;
		}

		internal static byte[] EncryptPayload(byte[] data)
		{
			return RijndaelCipher.Encrypt(data, EncryptionKey);
		}

		internal static byte[] DecryptPayload(byte[] data)
		{
			return RijndaelCipher.Decrypt(data, EncryptionKey);
		}

		internal static byte[] EncryptWithAuxKey(byte[] data)
		{
			return RijndaelCipher.Encrypt(data, Encoding.UTF8.GetBytes(StringTable.GetString883()));
		}

		internal static byte[] DecryptWithAuxKey(byte[] data)
		{
			return RijndaelCipher.Decrypt(data, Encoding.UTF8.GetBytes(StringTable.GetString883()));
		}

		/// <summary>
		/// Treats the clock as set back when any of the newest ten entries of the named event log
		/// was written more than a day after now; an entry stamped three days ahead fails the
		/// check. Any failure to read the log counts as valid.
		/// </summary>
		internal static bool IsClockValid()
		{
			EncryptWithAuxKey(Encoding.UTF8.GetBytes(StringTable.GetString884()));

			bool valid = true;
			try
			{
				using (EventLog eventLog = new EventLog(StringTable.GetString885()))
				{
					EventLogEntryCollection entries = eventLog.Entries;
					// Counts back from the end of the collection, so at most the last ten entries
					// are read, and none for an empty log.
					for (int i = 0; i < Math.Min(entries.Count, 10); i++)
					{
						if (entries[entries.Count - i - 1].TimeWritten > DateTime.Now.AddDays(1))
						{
							valid = false;
							break;
						}
					}
				}
			}
			catch (Exception)
			{
				valid = true;
			}

			EncryptWithAuxKey(Encoding.UTF8.GetBytes(DateTime.Now.ToString()));

			return valid;
		}

		/// <summary>
		/// Checks the clock, then signature and product, then expiry, then status, and stops at the
		/// first failure with an ApplicationException. Every failure except the clock check is sent
		/// to LicenseError first.
		/// </summary>
		internal static LicenseData ValidateLicense()
		{
			if (!IsClockValid())
			{
				throw new ApplicationException(StringTable.GetString886());
			}
			string text = LoadLicenseText();
			if (!IsLicenseValid(text))
			{
				string invalidMessage = StringTable.GetString887();
				RaiseLicenseError(invalidMessage);
				throw new ApplicationException(invalidMessage);
			}
			LicenseData license = new LicenseData(text);
			// An expiry before now fails, including the MinValue left by a missing or unparsable
			// expiry field.
			if (license.ExpiresLocal < DateTime.Now)
			{
				string expiredMessage = String.Format(StringTable.GetString888(), license.ExpiresLocal.ToShortDateString());
				RaiseLicenseError(expiredMessage);
				throw new ApplicationException(expiredMessage);
			}
			if (license.Status == LicenseData.LicenseStatus.Blocked)
			{
				string blockedMessage = String.Format(StringTable.GetString414());
				RaiseLicenseError(blockedMessage);
				throw new ApplicationException(blockedMessage);
			}
			return license;
		}

		private static void RaiseLicenseError(string message)
		{
			OnLicenseError(new LicenseErrorEventArgs(message));
		}

		/// <summary>
		/// Each accessor reads the delegate, builds the new combination and swaps it in with
		/// CompareExchange. It retries when another thread changed the field in between, so
		/// concurrent subscriptions are not lost.
		/// </summary>
		internal static event EventHandler<LicenseErrorEventArgs> LicenseError
		{
			add
			{
				EventHandler<LicenseErrorEventArgs> current = licenseErrorHandlers;
				EventHandler<LicenseErrorEventArgs> original;
				do
				{
					original = current;
					EventHandler<LicenseErrorEventArgs> combined = (EventHandler<LicenseErrorEventArgs>)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref licenseErrorHandlers, combined, original);
				}
				while (current != original);
			}
			remove
			{
				EventHandler<LicenseErrorEventArgs> current = licenseErrorHandlers;
				EventHandler<LicenseErrorEventArgs> original;
				do
				{
					original = current;
					EventHandler<LicenseErrorEventArgs> remaining = (EventHandler<LicenseErrorEventArgs>)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref licenseErrorHandlers, remaining, original);
				}
				while (current != original);
			}
		}

		internal static void OnLicenseError(LicenseErrorEventArgs e)
		{
			// Copied to a local so a concurrent remove cannot null the field between the check and
			// the call; the sender is null because the class is static.
			EventHandler<LicenseErrorEventArgs> handler = licenseErrorHandlers;
			if (handler != null)
			{
				handler(null, e);
			}
		}

		/// <summary>
		/// Same checks and order as ValidateLicense, but each failure kills the current process
		/// instead of throwing or raising LicenseError.
		/// </summary>
		internal static void EnforceLicense()
		{
			if (!IsClockValid())
			{
				Process.GetCurrentProcess().Kill();
			}

			string text = LoadLicenseText();
			if (!IsLicenseValid(text))
			{
				Process.GetCurrentProcess().Kill();
			}

			LicenseData license = new LicenseData(text);
			if (license.ExpiresLocal < DateTime.Now)
			{
				Process.GetCurrentProcess().Kill();
			}
			if (license.Status == LicenseData.LicenseStatus.Blocked)
			{
				Process.GetCurrentProcess().Kill();
			}
		}

		/// <summary>
		/// Builds a summary of signature, local issue time and, when present, customer name, and
		/// delivers it through LicenseError without throwing.
		/// </summary>
		internal static void ReportLicense(LicenseData license)
		{
			string message = StringTable.GetString889() + license.Signature + StringTable.GetString890();
			message += license.IssuedLocal.ToString();
			message += StringTable.GetString824();
			message += license.CustomerName == null || license.CustomerName.Length == 0 ? StringTable.GetText81() : (StringTable.GetString891() + license.CustomerName);
			RaiseLicenseError(message);
		}

		/// <summary>
		/// Only a perpetual license with status Renewable is renewed, and only once more than
		/// RenewalPeriodDays have passed since issue. A license issued 61 days ago renews; one
		/// issued 59 days ago does not. The reply replaces the license file only when the error
		/// text is empty and the data is non-empty.
		/// </summary>
		internal static void RenewLicenseIfDue()
		{
			LicenseData license = LoadLicense();

			if (license != null && license.IsPerpetual)
			{
				if (license.Status == LicenseData.LicenseStatus.Renewable)
				{
					if (DateTime.Now > license.IssuedLocal.AddDays(LicenseData.RenewalPeriodDays))
					{
						string error = StringTable.GetText81();
						byte[] data = RequestActivation(license.ToLicenseString(), out error);
						if (String.IsNullOrEmpty(error) && data.Length != 0)
						{
							SaveLicenseFile(data);
						}
					}
				}
			}
		}

		/// <summary>
		/// False when no license loads, so a missing or unreadable file does not count as blocked.
		/// </summary>
		internal static bool IsLicenseBlocked()
		{
			bool blocked = false;

			LicenseData license = LoadLicense();
			if (license != null)
			{
				if (license.Status == LicenseData.LicenseStatus.Blocked)
				{
					blocked = true;
				}
			}

			return blocked;
		}
	}
}
