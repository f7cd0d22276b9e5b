using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;






namespace CYVETO.MileRio.Security

{
    /// <summary>

    /// This class encapsulates the generation of Public/Private keys.

    /// </summary>

    public class KeyGenerator

    {

        /// <summary>

        /// A crypto service provider instance for generating keys and certificates

        /// </summary>

        protected RSACryptoServiceProvider mCrypto = null;



        public KeyGenerator()

        {

            GenerateNew();

        }



        /// <summary>

        /// True if the key has been generated

        /// </summary>

        public virtual bool Generated { get { return (mCrypto != null); } }



        /// <summary>

        /// Generates a new Key

        /// </summary>

        public virtual void GenerateNew()

        {

            CspParameters cspParams = new CspParameters();

            cspParams.KeyContainerName = "CYVETOKeyContainer";



            // The key container name is fixed, so every instance shares one stored key pair. Any
            // key already held in the container is removed first, so a new pair is created.
            using (RSACryptoServiceProvider oldCrypto = new RSACryptoServiceProvider(cspParams))
            {
                oldCrypto.PersistKeyInCsp = false;
                oldCrypto.Clear();
            }
            mCrypto = new RSACryptoServiceProvider(2048, cspParams);

        }



        /// <summary>

        /// Clears the stored RSA key for this object

        /// </summary>

        public virtual void Clear()

        {

            // This drops only the reference, which makes Generated false. The key stays in the
            // named container.
            mCrypto = null;

        }



        /// <summary>

        /// Gets the underlying RSA interface. This will be null if not created

        /// </summary>

        public AsymmetricAlgorithm RSA { get { return (mCrypto); } }



        /// <summary>

        /// Get the Public Key for this Key, or null

        /// </summary>

        public AsymmetricKeyParameter PublicKey

        {

            get

            {

                if (Generated)

                {

                    RSAParameters rsaParams = mCrypto.ExportParameters(false);

                    // Sign 1 reads the big-endian bytes as a positive magnitude, so a modulus
                    // whose top bit is set does not become negative.
                    BigInteger n = new BigInteger(1, rsaParams.Modulus);

                    BigInteger e = new BigInteger(1, rsaParams.Exponent);

                    return new RsaKeyParameters(false, n, e);

                }

                else

                    return (null);

            }

        }



        /// <summary>

        /// Get the Private Key for this Key, or null

        /// </summary>

        public AsymmetricKeyParameter PrivateKey

        {

            get

            {

                if (Generated)

                {

                    // True is needed here because D is only present in a private export.
                    RSAParameters rsaParams = mCrypto.ExportParameters(true);

                    BigInteger m = new BigInteger(1, rsaParams.Modulus);

                    BigInteger d = new BigInteger(1, rsaParams.D);

                    // The private key carries only the modulus and D, with no CRT parts, so it is
                    // built through RsaKeyParameters rather than a CRT key type.
                    return new RsaKeyParameters(true, m, d);

                }

                else

                    return (null);

            }

        }

    }

}
