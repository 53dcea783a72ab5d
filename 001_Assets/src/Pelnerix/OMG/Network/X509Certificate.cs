using System.Security.Cryptography;
using Google.ProtocolBuffers;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.X509;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// Reads the server's certificate sent in EncryptionDetails.
    /// </summary>
    public static class X509Certificate
    {
        /// <summary>
        /// The RSA public key of a DER-encoded X.509 certificate, ready to encrypt with.
        /// </summary>
        /// <exception cref="CryptographicException">If the certificate does not hold an RSA key.</exception>
        public static RSACryptoServiceProvider Decode(ByteString cert)
        {
            Org.BouncyCastle.X509.X509Certificate certificate = new X509CertificateParser().ReadCertificate(cert.ToByteArray());
            RsaKeyParameters key = certificate.GetPublicKey() as RsaKeyParameters;
            if (key == null)
            {
                throw new CryptographicException("The server certificate holds no RSA key");
            }
            var rsa = new RSACryptoServiceProvider();
            rsa.ImportParameters(new RSAParameters
            {
                Modulus = key.Modulus.ToByteArrayUnsigned(),
                Exponent = key.Exponent.ToByteArrayUnsigned()
            });
            return rsa;
        }
    }
}
