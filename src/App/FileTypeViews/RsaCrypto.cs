/*
 * Implements RSA on LargeInteger arithmetic, with PKCS #1 version 1.5 style padding built and
 * checked by hand: block type 1 for signatures and type 2 for encryption. Key values come from
 * XML, from RSAParameters or from GenerateKeyPair. They are kept in eight fields, which may be
 * partly null when only a public key is loaded. Every padded operation ends in RawPublicTransform
 * or RawPrivateTransform, which demand input exactly keyBytes long and below the modulus and
 * return keyBytes bytes. SignDigest pairs with VerifyDigest, and EncryptPkcs1 with DecryptPkcs1.
 */
using System;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using Resources;

namespace App.FileTypeViews
{
	internal class RsaCrypto
	{
		/// <summary>
		/// The numbers of Md2, Md4 and Md5 are written into signature blocks and compared on
		/// verification, so they must not change.
		/// </summary>
		internal enum HashKind
		{
			None = 0,
			Sha1 = 1,
			Md2 = 2,
			Md4 = 4,
			Md5 = 5,
			Sha256 = 6
		}

		internal const int DefaultKeySize = 1024;
		private const int SignatureBlockType = 1;
		private const int EncryptionBlockType = 2;

		/// <summary>
		/// Prefixes copied in front of the hash in a signature block; their lengths of 18, 15 and
		/// 19 bytes are hard-coded in SignDigest and VerifyDigest.
		/// </summary>
		private static byte[] mdDigestPrefix = { 0x30, 0x20, 0x30, 0x0C, 0x06, 0x08, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x02, 0x00, 0x05, 0x00, 0x04, 0x10 };
		private static byte[] sha1DigestPrefix = { 0x30, 0x21, 0x30, 0x09, 0x06, 0x05, 0x2B, 0x0E, 0x03, 0x02, 0x1A, 0x05, 0x00, 0x04, 0x14 };
		private static byte[] sha256DigestPrefix = { 0x30, 0x31, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x01, 0x05, 0x00, 0x04, 0x20 };

		/// <summary>
		/// Key length in bytes; every block, signature and raw transform input must be exactly this
		/// long.
		/// </summary>
		private int keyBytes;

		private LargeInteger modulus;
		private LargeInteger exponent;
		private LargeInteger primeP;
		private LargeInteger primeQ;
		private LargeInteger exponentP;
		private LargeInteger exponentQ;
		private LargeInteger coefficient;
		private LargeInteger privateExponent;

		/// <summary>
		/// The size must be a whole number of bytes. 1024 gives 128. 1020 gives 127, and 127 * 8 =
		/// 1016 differs from 1020, so it throws.
		/// </summary>
		internal RsaCrypto(int keySize)
		{
			keyBytes = keySize / 8;
			if ((keyBytes * 8) != keySize)
			{
				throw new ArgumentException(StringTable.GetString832());
			}
		}

		/// <summary>
		/// Clears every key field first, so elements absent from the XML stay null. Element names
		/// are matched case-insensitively and their text is read as Base64. Text of unknown
		/// elements is skipped, end tags are consumed, and any other node type throws. The loop
		/// ends when MoveToContent reaches the end of input.
		/// </summary>
		internal void ImportXml(string xml)
		{
			XmlTextReader reader = new XmlTextReader(new StringReader(xml));
			// A null resolver stops the reader from loading external resources.
			reader.XmlResolver = null;

			modulus = exponent = primeP = primeQ = exponentP = exponentQ = coefficient = privateExponent = null;

			while (true)
			{
				XmlNodeType nodeType = reader.MoveToContent();
				switch (nodeType)
				{
					case XmlNodeType.None:
						{
							return;
						}
					case XmlNodeType.Element:
						{
							string name = reader.Name;
							if (TryReadElement(reader, name, StringTable.GetString833(), ref modulus)) { continue; }
							if (TryReadElement(reader, name, StringTable.GetString834(), ref exponent)) { continue; }
							if (TryReadElement(reader, name, StringTable.GetString835(), ref primeP)) { continue; }
							if (TryReadElement(reader, name, StringTable.GetString836(), ref primeQ)) { continue; }
							if (TryReadElement(reader, name, StringTable.GetString837(), ref exponentP)) { continue; }
							if (TryReadElement(reader, name, StringTable.GetString838(), ref exponentQ)) { continue; }
							if (TryReadElement(reader, name, StringTable.GetString839(), ref coefficient)) { continue; }
							if (TryReadElement(reader, name, StringTable.GetString624(), ref privateExponent)) { continue; }
							reader.ReadString();
							break;
						}
					case XmlNodeType.EndElement:
						{
							reader.ReadEndElement();
							break;
						}
					default:
						{
							throw new ArgumentException(StringTable.GetString840());
						}
				}
			}
		}

		/// <summary>
		/// Private values are appended only on request, and then all of them must be loaded, since
		/// ToBase64 dereferences each one.
		/// </summary>
		internal string ExportXml(bool includePrivate)
		{
			string xml = StringTable.GetString841() + ToBase64(modulus) + StringTable.GetString842() +
							ToBase64(exponent) + StringTable.GetString843();

			if (includePrivate)
			{
				xml +=
					StringTable.GetString844() + ToBase64(primeP) + StringTable.GetString845() +
					ToBase64(primeQ) + StringTable.GetString846() + ToBase64(exponentP) +
					StringTable.GetString847() + ToBase64(exponentQ) + StringTable.GetString848() +
					ToBase64(coefficient) + StringTable.GetString849() + ToBase64(privateExponent) +
					StringTable.GetString850();
			}

			xml += StringTable.GetString851();

			return xml;
		}

		internal void ImportXmlFile(string path)
		{
			if (!File.Exists(path))
			{
				throw new FileNotFoundException(StringTable.GetString852() + path);
			}
			ImportXmlWrapped(File.ReadAllText(path));
		}

		/// <summary>
		/// Wraps failures in a plain Exception, with one message for CryptographicException and
		/// another for anything else, such as malformed Base64 or XML. The original is kept as the
		/// inner exception.
		/// </summary>
		internal void ImportXmlWrapped(string xml)
		{
			try
			{
				ImportXml(xml);
			}
			catch (CryptographicException cryptoException)
			{
				throw new Exception(StringTable.GetString853(), cryptoException);
			}
			catch (Exception exception)
			{
				throw new Exception(StringTable.GetString854(), exception);
			}
		}

		internal void ImportXmlFileChecked(string path)
		{
			if (!File.Exists(path))
			{
				throw new FileNotFoundException(StringTable.GetString852() + path);
			}
			ImportXmlRethrow(File.ReadAllText(path));
		}

		internal void ImportXmlRethrow(string xml)
		{
			try
			{
				ImportXml(xml);
			}
			catch (Exception exception)
			{
				throw exception;
			}
		}

		/// <summary>
		/// Modulus and Exponent are required; each private value may be null and then stays null.
		/// </summary>
		internal void ImportParameters(RSAParameters parameters)
		{
			modulus = new LargeInteger(parameters.Modulus);
			exponent = new LargeInteger(parameters.Exponent);
			primeP = parameters.P != null ? new LargeInteger(parameters.P) : null;
			primeQ = parameters.Q != null ? new LargeInteger(parameters.Q) : null;
			exponentP = parameters.DP != null ? new LargeInteger(parameters.DP) : null;
			exponentQ = parameters.DQ != null ? new LargeInteger(parameters.DQ) : null;
			coefficient = parameters.InverseQ != null ? new LargeInteger(parameters.InverseQ) : null;
			privateExponent = parameters.D != null ? new LargeInteger(parameters.D) : null;
		}

		/// <summary>
		/// With includePrivate, every private field must be loaded, or its GetBytes call throws.
		/// </summary>
		internal RSAParameters ExportParameters(bool includePrivate)
		{
			RSAParameters parameters = default(RSAParameters);
			parameters.Modulus = modulus.GetBytes();
			parameters.Exponent = exponent.GetBytes();

			if (includePrivate)
			{
				parameters.P = primeP.GetBytes();
				parameters.Q = primeQ.GetBytes();
				parameters.DP = exponentP.GetBytes();
				parameters.DQ = exponentQ.GetBytes();
				parameters.InverseQ = coefficient.GetBytes();
				parameters.D = privateExponent.GetBytes();
			}

			return parameters;
		}

		/// <summary>
		/// The outer loop repeats generation until a random test block survives a public and then a
		/// private transform unchanged. The inner loop draws two primes of half the key size each,
		/// such as 512 bits for a 1024-bit key, and puts the larger first. It retries until phi =
		/// (p - 1)(q - 1) shares no factor with e, which makes e invertible modulo phi.
		/// </summary>
		internal void GenerateKeyPair(int publicExponent)
		{
			LargeInteger e;
			byte[] testData;
			byte[] decrypted;

			do
			{
				e = publicExponent;
				RandomNumberGenerator random = new RNGCryptoServiceProvider();
				int primeBits = keyBytes * 8 / 2;

				LargeInteger first = null;
				LargeInteger second = null;
				LargeInteger firstMinusOne = null;
				LargeInteger secondMinusOne = null;
				LargeInteger phi = null;
				LargeInteger gcd = null;
				do
				{
					first = LargeInteger.GenPseudoPrime(primeBits, 20, random);
					second = LargeInteger.GenPseudoPrime(primeBits, 20, random);

					if (first != second)
					{
						if (first < second)
						{
							LargeInteger swap = first;
							first = second;
							second = swap;
						}

						firstMinusOne = first - 1;
						secondMinusOne = second - 1;
						phi = firstMinusOne * secondMinusOne;
						gcd = phi.Gcd(e);
					}
				}
				while (gcd != 1);

				modulus = first * second;
				exponent = e;
				primeP = first;
				primeQ = second;
				// d is the inverse of e modulo phi. The CRT values are d reduced modulo p - 1 and
				// q - 1 through ModPow with exponent 1, and coefficient is the inverse of q modulo
				// p.
				privateExponent = e.ModInverse(phi);
				exponentP = privateExponent.ModPow(1, firstMinusOne);
				exponentQ = privateExponent.ModPow(1, secondMinusOne);
				coefficient = second.ModInverse(first);

				// Random bytes one short of the key width, then a leading zero, so the test value
				// passes the length check.
				testData = new byte[keyBytes - 1];
				random.GetBytes(testData);
				random.Dispose();
				testData = PadLeft(testData, keyBytes);
				byte[] encrypted = RawPublicTransform(testData);
				decrypted = RawPrivateTransform(encrypted);
			}
			while (!BytesEqual(testData, 0, decrypted, 0, keyBytes));
		}

		/// <summary>
		/// Computes data^e mod n. GetBytes can drop leading zero bytes, so the result is padded
		/// back: a 127-byte result gains one zero in front to reach 128.
		/// </summary>
		internal byte[] RawPublicTransform(byte[] data)
		{
			if (data.Length != keyBytes)
			{
				throw new ArgumentException(StringTable.GetString855());
			}

			if (ReferenceEquals(modulus, null))
			{
				throw new ArgumentException(StringTable.GetString856());
			}

			LargeInteger value = new LargeInteger(data);

			if (value >= modulus)
			{
				throw new ArgumentException(StringTable.GetString857());
			}

			byte[] result = value.ModPow(exponent, modulus).GetBytes();

			return PadLeft(result, keyBytes);
		}

		/// <summary>
		/// Computes data^d mod n with the full private exponent, without using the CRT values; it
		/// requires a loaded private key.
		/// </summary>
		internal byte[] RawPrivateTransform(byte[] data)
		{
			if (data.Length != keyBytes)
			{
				throw new ArgumentException(StringTable.GetString855());
			}

			if (ReferenceEquals(privateExponent, null))
			{
				throw new ArgumentException(StringTable.GetString858());
			}

			LargeInteger value = new LargeInteger(data);

			if (value >= modulus)
			{
				throw new ArgumentException(StringTable.GetString857());
			}

			byte[] result = value.ModPow(privateExponent, modulus).GetBytes();

			return PadLeft(result, keyBytes);
		}

		/// <summary>
		/// Checks only that p times q equals the modulus and that e shares no factor with (p - 1)(q
		/// - 1); the private exponent and CRT values are not compared.
		/// </summary>
		internal bool IsKeyConsistent()
		{
			if ((primeP * primeQ) != modulus)
			{
				return false;
			}

			LargeInteger pMinusOne = primeP - 1;
			LargeInteger qMinusOne = primeQ - 1;
			LargeInteger phi = pMinusOne * qMinusOne;

			if (exponent.Gcd(phi) != 1)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds 00 02, at least eight random padding bytes, 00, then the data, and encrypts with
		/// the public key. With a 128-byte key, 100 data bytes leave 25 padding bytes. 118 would
		/// leave 7 and throw, so 117 is the largest message.
		/// </summary>
		internal byte[] EncryptPkcs1(byte[] data, bool useOaep)
		{
			if (useOaep)
			{
				throw new ArgumentException(StringTable.GetString859());
			}

			int dataLength = data.Length;
			int paddingLength = keyBytes - 3 - dataLength;

			if (paddingLength < 8)
			{
				throw new ArgumentException(StringTable.GetString860());
			}

			byte[] block = new byte[keyBytes];
			block[0] = 0;
			block[1] = EncryptionBlockType;

			byte[] padding = new byte[paddingLength];
			using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
			{
				random.GetBytes(padding);
			}

			// Zero bytes are replaced because DecryptPkcs1 ends the padding at the first zero.
			// Index 0 is forced to 1 and other zeros become their index; with a 1024-bit key every
			// index is below 128, so no zero remains.
			for (int i = 0; i < paddingLength; i++)
			{
				if (padding[i] == 0)
				{
					padding[i] = (byte)i;
				}

				if ((byte)i == 0)
				{
					padding[i] = 1;
				}
			}

			Array.Copy(padding, 0, block, 2, paddingLength);

			block[paddingLength + 2] = 0;
			Array.Copy(data, 0, block, paddingLength + 3, dataLength);

			return RawPublicTransform(block);
		}

		/// <summary>
		/// Undoes EncryptPkcs1. After the private transform the block must start 00 02, and the
		/// message is everything after the first zero from index 2. A zero at index 27 of a
		/// 128-byte block yields a 100-byte message, and a block with no zero throws.
		/// </summary>
		internal byte[] DecryptPkcs1(byte[] data, bool useOaep)
		{
			if (useOaep)
			{
				throw new ArgumentException(StringTable.GetString859());
			}

			byte[] block = RawPrivateTransform(data);
			if (block[0] != 0 || block[1] != EncryptionBlockType)
			{
				throw new ArgumentException(StringTable.GetString861());
			}

			for (int length = block.Length, index = 2; index < length - 1; index++)
			{
				if (block[index] == 0)
				{
					index++;
					int messageLength = length - index;
					byte[] message = new byte[messageLength];
					Array.Copy(block, index, message, 0, messageLength);
					return message;
				}
			}

			throw new ArgumentException(StringTable.GetString862());
		}

		/// <summary>
		/// Compares case-insensitively against the OIDs that CryptoConfig maps from three names;
		/// any other OID throws.
		/// </summary>
		internal HashKind HashKindFromOid(string oid)
		{
			HashKind kind;
			if (String.Compare(oid, CryptoConfig.MapNameToOID(StringTable.GetString863()), true) == 0)
			{
				kind = HashKind.Md5;
			}
			else if (String.Compare(oid, CryptoConfig.MapNameToOID(StringTable.GetString864()), true) == 0)
			{
				kind = HashKind.Sha1;
			}
			else if (String.Compare(oid, CryptoConfig.MapNameToOID(StringTable.GetString865()), true) == 0)
			{
				kind = HashKind.Sha256;
			}
			else
			{
				throw new ArgumentException(StringTable.GetString866());
			}

			return kind;
		}

		internal byte[] SignWithHashOid(byte[] hash, string oid)
		{
			HashKind kind = HashKindFromOid(oid);
			return SignDigest(hash, kind);
		}

		/// <summary>
		/// Lays out 00 01, a run of 0xFF, 00, then the kind's prefix and the hash, and transforms
		/// it with the private key. The hash length must match the kind, and None uses the hash
		/// bytes with no prefix. With a 128-byte key and SHA-1, the padding is 128 - 3 - 20 - 15 =
		/// 90 bytes; fewer than eight padding bytes throws.
		/// </summary>
		internal byte[] SignDigest(byte[] hash, HashKind kind)
		{
			int hashLength = hash.Length;
			int paddingLength = 0;

			switch (kind)
			{
				case HashKind.None:
					paddingLength = keyBytes - 3 - hashLength;
					break;

				case HashKind.Md2:
				case HashKind.Md4:
				case HashKind.Md5:
					if (hashLength != 16)
					{
						throw new ArgumentException(StringTable.GetString867());
					}

					paddingLength = keyBytes - 3 - 16 - 18;
					break;

				case HashKind.Sha1:
					if (hashLength != 20)
					{
						throw new ArgumentException(StringTable.GetString868());
					}

					paddingLength = keyBytes - 3 - 20 - 15;
					break;

				case HashKind.Sha256:
					if (hashLength != 32)
					{
						throw new ArgumentException(StringTable.GetString869());
					}

					paddingLength = keyBytes - 3 - 32 - 19;
					break;
			}

			if (paddingLength < 8)
			{
				throw new ArgumentException(StringTable.GetString860());
			}

			byte[] block = new byte[keyBytes];

			block[0] = 0;
			block[1] = SignatureBlockType;

			for (int i = 0; i < paddingLength; i++)
			{
				block[i + 2] = 0xFF;
			}

			block[paddingLength + 2] = 0;
			switch (kind)
			{
				case HashKind.None:
					Array.Copy(hash, 0, block, paddingLength + 3, hashLength);
					break;

				case HashKind.Md2:
				case HashKind.Md4:
				case HashKind.Md5:
					Array.Copy(mdDigestPrefix, 0, block, paddingLength + 3, 18);
					// Offset 13 inside the prefix carries the hash kind's number, which
					// VerifyDigest reads back.
					block[paddingLength + 3 + 13] = (byte)kind;
					Array.Copy(hash, 0, block, paddingLength + 3 + 18, hashLength);
					break;

				case HashKind.Sha1:
					Array.Copy(sha1DigestPrefix, 0, block, paddingLength + 3, 15);
					Array.Copy(hash, 0, block, paddingLength + 3 + 15, hashLength);
					break;

				case HashKind.Sha256:
					Array.Copy(sha256DigestPrefix, 0, block, paddingLength + 3, 19);
					Array.Copy(hash, 0, block, paddingLength + 3 + 19, hashLength);
					break;
			}

			return RawPrivateTransform(block);
		}

		internal bool VerifyWithHashOid(byte[] hash, string oid, byte[] signature)
		{
			HashKind kind = HashKindFromOid(oid);
			return VerifyDigest(hash, signature, kind);
		}

		/// <summary>
		/// Opens the signature with the public key, expects 00 01, then walks 0xFF bytes to the
		/// first zero; any other byte there fails. The length after that zero selects the check. 34
		/// means an 18-byte prefix plus a 16-byte hash, with the kind byte at offset 13. 35 with
		/// Sha1 means the 15-byte prefix plus 20 bytes. Otherwise only kind None with the bare hash
		/// can match. A signature of the wrong length returns false instead of throwing.
		/// </summary>
		internal bool VerifyDigest(byte[] hash, byte[] signature, HashKind kind)
		{
			if (signature.Length != keyBytes)
			{
				return false;
			}

			byte[] block = RawPublicTransform(signature);
			if (block[0] != 0 || block[1] != 1)
			{
				return false;
			}

			for (int length = block.Length, index = 2; index < length - 1; index++)
			{
				byte current = block[index];
				if (current == 0)
				{
					index++;
					int remaining = length - index;
					if (remaining == 34)
					{
						if (block[index + 13] != (byte)kind)
						{
							return false;
						}
						// Reset after the kind check, so the rest of the prefix is compared
						// against the shared table.
						block[index + 13] = 0;
						if (!BytesEqual(block, index, mdDigestPrefix, 0, 18))
						{
							return false;
						}
						return BytesEqual(block, index + 18, hash, 0, 16);
					}

					if (remaining == 35 && kind == HashKind.Sha1)
					{
						if (!BytesEqual(block, index, sha1DigestPrefix, 0, 15))
						{
							return false;
						}
						return BytesEqual(block, index + 15, hash, 0, 20);
					}

					return remaining == hash.Length && kind == HashKind.None && BytesEqual(block, index, hash, 0, remaining);
				}
				else if (current != 0xFF)
				{
					break;
				}
			}

			return false;
		}

		/// <summary>
		/// The kind comes from the algorithm's exact runtime type, so only the three listed classes
		/// are accepted, not subclasses or other implementations of the same hash.
		/// </summary>
		internal byte[] SignData(byte[] data, HashAlgorithm algorithm)
		{
			HashKind kind = GetHashKind(algorithm);
			byte[] hash = algorithm.ComputeHash(data);
			return SignDigest(hash, kind);
		}

		internal bool VerifyData(byte[] data, HashAlgorithm algorithm, byte[] signature)
		{
			HashKind kind = GetHashKind(algorithm);
			byte[] hash = algorithm.ComputeHash(data);
			return VerifyDigest(hash, signature, kind);
		}

		/// <summary>
		/// No padding, so the input must already be exactly keyBytes long and below the modulus.
		/// </summary>
		internal byte[] Encrypt(byte[] data)
		{
			return this.RawPublicTransform(data);
		}

		internal byte[] Decrypt(byte[] data)
		{
			return this.RawPrivateTransform(data);
		}

		internal string KeyExchangeAlgorithm { get { return StringTable.GetString870(); } }
		internal string SignatureAlgorithm { get { return StringTable.GetString871(); } }

		/// <summary>
		/// Read-only in effect, because the setter always throws.
		/// </summary>
		internal int KeySize { get { return keyBytes * 8; } set { throw new System.ArgumentException(StringTable.GetString872()); } }

		protected void ClearKeys(bool disposing)
		{
			modulus = exponent = primeP = primeQ = exponentP = exponentQ = coefficient = privateExponent = null;
		}

		/// <summary>
		/// Compares count bytes from each offset, and throws if either range runs past its array.
		/// </summary>
		private bool BytesEqual(byte[] first, int firstOffset, byte[] second, int secondOffset, int count)
		{
			for (int i = 0; i < count; i++)
			{
				if (first[i + firstOffset] != second[i + secondOffset])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the same array when it is already long enough, so longer input is not trimmed.
		/// </summary>
		private byte[] PadLeft(byte[] data, int length)
		{
			int dataLength = data.Length;
			if (dataLength >= length)
			{
				return data;
			}

			byte[] padded = new byte[length];
			int offset = length - dataLength;
			for (int i = 0; i < offset; i++)
			{
				padded[i] = 0;
			}

			Array.Copy(data, 0, padded, offset, dataLength);

			return padded;
		}

		private string ToBase64(LargeInteger value)
		{
			return Convert.ToBase64String(value.GetBytes());
		}

		/// <summary>
		/// Reads the element's text as Base64 only when its name matches case-insensitively;
		/// invalid Base64 throws FormatException.
		/// </summary>
		private bool TryReadElement(XmlReader reader, string name, string expectedName, ref LargeInteger target)
		{
			if (String.Compare(name, expectedName, true) != 0)
			{
				return false;
			}

			LargeInteger value = new LargeInteger(Convert.FromBase64String(reader.ReadString()));
			target = value;

			return true;
		}

		private HashKind GetHashKind(HashAlgorithm algorithm)
		{
			System.Type type = algorithm.GetType();

			if (type == typeof(MD5CryptoServiceProvider))
			{
				return HashKind.Md5;
			}

			if (type == typeof(SHA1CryptoServiceProvider))
			{
				return HashKind.Sha1;
			}

			if (type == typeof(SHA256Managed))
			{
				return HashKind.Sha256;
			}

			throw new ArgumentException(StringTable.GetString873());
		}
	}
}
