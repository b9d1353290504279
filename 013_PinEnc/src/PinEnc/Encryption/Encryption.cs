/*
 * Supplies protected crypto helpers for subclasses: random key and nonce generation, AES-GCM
 * encryption of a byte array into an EnrcyptedMessege, and RSA-OAEP encryption of a short byte
 * array under a PEM public key. A caller fills RandomAesKey and RandomIv first, then calls
 * AesGcmEncrypt, which writes EncryptedMsg and Tag back onto that same object.
 */
using System;
using System.Text;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using System.IO;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Digests;
using System.Security.Cryptography;

namespace PinEnc
{
    class Encryption
    {

        protected void AesGcmEncrypt(byte[] messege, EnrcyptedMessege enrcyptedMessege)
        {
            var cipher = new GcmBlockCipher(new AesEngine());
            // The 128 sets a 16-byte authentication tag, and the key length picks the AES variant,
            // so a 32-byte key gives AES-256.
            cipher.Init(true, new AeadParameters(new KeyParameter(enrcyptedMessege.RandomAesKey),
                128,
                enrcyptedMessege.RandomIv
                ));
            // GetOutputSize adds room for the tag, so a 50-byte input yields 66 bytes: the
            // ciphertext followed by the 16-byte tag that DoFinal appends.
            var encryptedBytes = new byte[cipher.GetOutputSize(messege.Length)];
            var returnValue = cipher.ProcessBytes(messege, 0, messege.Length, encryptedBytes, 0);
            cipher.DoFinal(encryptedBytes, returnValue);
            enrcyptedMessege.EncryptedMsg = encryptedBytes;
            enrcyptedMessege.Tag = cipher.GetMac();
        }
        protected byte[] AesGenerateNonce()
        {
            // 12 bytes is the 96-bit nonce size that GCM takes as is.
            var nonceBytes = new byte[12];
            var provider = new RNGCryptoServiceProvider();
            provider.GetBytes(nonceBytes);
            return nonceBytes;
        }

        protected byte[] RandomByte(int charactersToGenarate)
        {
            var provider = new RNGCryptoServiceProvider();
            var byteArray = new byte[charactersToGenarate];
            provider.GetNonZeroBytes(byteArray);
            return byteArray;
        }
        protected string RsaEncryptWithPublic(byte[] details, string publicKey)
        {
            var txtreader = new StringReader(publicKey);
            var pemReader = new PemReader(txtreader);
            RsaKeyParameters publicKeyParam = (RsaKeyParameters)pemReader.ReadObject();
            // OAEP uses SHA-256 for both the hash and MGF1 with no label, so the input may be at
            // most the key's byte length minus 66.
            var encryptEngine = new OaepEncoding(new RsaEngine(), new Sha256Digest(), new Sha256Digest(), null);
            encryptEngine.Init(true, publicKeyParam);
            var encryptedBytes = encryptEngine.ProcessBlock(details, 0, details.Length);
            return Convert.ToBase64String(encryptedBytes);
        }
    }
}
