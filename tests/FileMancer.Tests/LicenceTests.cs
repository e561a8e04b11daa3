using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using App.FileTypeViews;
using Resources;
using Xunit;

namespace FileMancer.Tests
{
    public class LicenceTests
    {
        // With no licence file the validation refuses and reports it; activation is refused
        // here, as no licence server answers.
        [Fact]
        public void WithoutALicenceValidationAndActivationRefuse()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                LicenseManager.SetProductName(StringTable.GetText124());
                var errors = new List<string>();
                EventHandler<LicenseManager.LicenseErrorEventArgs> onError = (sender, e) => errors.Add(e.Message);
                LicenseManager.LicenseError += onError;
                try
                {
                    Assert.Throws<ApplicationException>(() => LicenseManager.ValidateLicense());
                    Assert.Equal(new[] { StringTable.GetString887() }, errors);
                    Assert.Null(LicenseManager.LoadLicense());
                    Assert.False(Logger.SendApplyConditions());

                    string error;
                    Assert.Null(LicenseManager.RequestActivation(LicenseManager.CreateLicenseString(string.Empty, "1.0"), out error));
                    Assert.False(string.IsNullOrEmpty(error));
                }
                finally
                {
                    LicenseManager.LicenseError -= onError;
                }
            });
        }

        // RsaCrypto signs a SHA-1 digest with a key pair of its own and verifies it; a
        // changed byte of the signature or of the digest fails the check.
        [Fact]
        public void RsaSignatureVerifiesAndAChangedByteFails()
        {
            RsaCrypto rsa = new RsaCrypto(RsaCrypto.DefaultKeySize);
            rsa.GenerateKeyPair(65537);
            Assert.True(rsa.IsKeyConsistent());
            byte[] digest = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes("licence text"));

            byte[] signature = rsa.SignDigest(digest, RsaCrypto.HashKind.Sha1);

            Assert.True(rsa.VerifyDigest(digest, signature, RsaCrypto.HashKind.Sha1));
            byte[] changedSignature = (byte[])signature.Clone();
            changedSignature[20] ^= 1;
            Assert.False(rsa.VerifyDigest(digest, changedSignature, RsaCrypto.HashKind.Sha1));
            byte[] changedDigest = (byte[])digest.Clone();
            changedDigest[0] ^= 1;
            Assert.False(rsa.VerifyDigest(changedDigest, signature, RsaCrypto.HashKind.Sha1));
        }
    }
}
