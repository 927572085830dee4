/*
 * Describes an RSA signature scheme that hashes with SHA-256 and pads with PKCS#1 v1.5, so code
 * that works from a SignatureDescription can build the digest, signer and verifier for that
 * scheme. The constructor names the algorithms, and the two overrides return a formatter or
 * deformatter bound to the given key and fixed to SHA-256.
 */
namespace si.renvilio.furs
{
    using System;
    using System.Security.Cryptography;

    public class CFursSignatureSHA256 : SignatureDescription
    {
        public CFursSignatureSHA256()
        {
            base.KeyAlgorithm = "System.Security.Cryptography.RSACryptoServiceProvider";
            base.DigestAlgorithm = "System.Security.Cryptography.SHA256Managed";
            base.FormatterAlgorithm = "System.Security.Cryptography.RSAPKCS1SignatureFormatter";
            base.DeformatterAlgorithm = "System.Security.Cryptography.RSAPKCS1SignatureDeformatter";
        }

        public override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
        {
            // The verifier is created by name from DeformatterAlgorithm through CryptoConfig,
            // while CreateFormatter constructs its type directly.
            AsymmetricSignatureDeformatter formatter = (AsymmetricSignatureDeformatter) CryptoConfig.CreateFromName(base.DeformatterAlgorithm);
            formatter.SetKey(key);
            formatter.SetHashAlgorithm("SHA256");
            return formatter;
        }

        public override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            RSAPKCS1SignatureFormatter formatter = new RSAPKCS1SignatureFormatter(key);
            formatter.SetHashAlgorithm("SHA256");
            return formatter;
        }
    }
}
