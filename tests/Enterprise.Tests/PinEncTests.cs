/*
 * Checks Pin end to end. A strong PIN's encoded form is encrypted with AES-GCM, and the key, IV
 * and tag are encrypted with RSA-OAEP under a base64 PEM public key. The test decrypts both layers
 * with BouncyCastle and decodes the PIN from the padded plaintext. Weak PINs are refused with a
 * message and produce no encrypted message.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using PinEnc;
using Xunit;

namespace Enterprise.Tests
{
    public class PinEncTests
    {
        [Fact]
        public void StrongPinComesBackOutOfTheEncryptedMessage()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            var keys = generator.GenerateKeyPair();
            var pem = new StringWriter();
            var writer = new PemWriter(pem);
            writer.WriteObject(keys.Public);
            writer.Writer.Flush();

            // The public key is passed as base64 of its PEM text; 5830 has no repeat, sequence or
            // pattern, so it is not weak.
            var pin = new Pin("uid", Convert.ToBase64String(Encoding.UTF8.GetBytes(pem.ToString())), "5830");
            Assert.False(pin.IsWeak());

            // OAEP with SHA-256 as both hash and mask digest has to match the padding Pin uses, or
            // ProcessBlock fails.
            var rsa = new OaepEncoding(new RsaEngine(), new Sha256Digest(), new Sha256Digest(), null);
            rsa.Init(false, keys.Private);
            var encryptedDetails = Convert.FromBase64String(pin.RsaEncodedDetailsbase64());
            var details = rsa.ProcessBlock(encryptedDetails, 0, encryptedDetails.Length);
            // The details block holds three length-prefixed fields, each a length byte followed by
            // that many bytes: key, IV and tag. The lengths 32, 12 and 16 mean AES-256 with a
            // 96-bit IV and a 128-bit tag.
            var key = details.Skip(1).Take(details[0]).ToArray();
            var iv = details.Skip(2 + key.Length).Take(details[1 + key.Length]).ToArray();
            var tag = details.Skip(3 + key.Length + iv.Length).Take(details[2 + key.Length + iv.Length]).ToArray();
            Assert.Equal(new[] { 32, 12, 16 }, new[] { key.Length, iv.Length, tag.Length });

            var cipher = new GcmBlockCipher(new AesEngine());
            cipher.Init(false, new AeadParameters(new KeyParameter(key), 128, iv));
            // Pin returns the ciphertext and the tag separately, while BouncyCastle's GCM expects
            // the tag appended to the ciphertext.
            var input = Convert.FromBase64String(pin.EncodedMsgBase64()).Concat(tag).ToArray();
            var plain = new byte[cipher.GetOutputSize(input.Length)];
            cipher.DoFinal(plain, cipher.ProcessBytes(input, 0, input.Length, plain, 0));

            // The plaintext starts with the PIN length, then that many hex digits, each pointing
            // past them to where a PIN digit sits. For "5830" encoded[0] is '4', and digit i is
            // read at 1 + 4 + the hex value of encoded[1 + i].
            var encoded = Encoding.ASCII.GetString(plain);
            Assert.Equal(50, encoded.Length);
            var length = encoded[0] - '0';
            var decoded = new string(Enumerable.Range(0, length)
                .Select(i => encoded[1 + length + Convert.ToInt32(encoded[1 + i].ToString(), 16)]).ToArray());
            Assert.Equal("5830", decoded);
        }

        [Theory]
        [InlineData("7777", "Your entered PIN contains duplicates")]
        [InlineData("3456", "Your entered PIN is a pinpad well known sequence.")]
        [InlineData("4477", "Your entered PIN is a pinpad pattern")]
        [InlineData("1004", "Your entered PIN is too easy to guess.")]
        [InlineData("1990", "Your entered PIN is likely a year an easy to guess.")]
        public void WeakPinIsRefusedWithItsMessage(string value, string info)
        {
            // A weak PIN needs no key, since it yields no encrypted message.
            var pin = new Pin("uid", "", value);
            Assert.True(pin.IsWeak());
            Assert.Equal(info, pin.GetInfo());
            Assert.Null(pin.EncodedMsgBase64());
        }
    }
}
