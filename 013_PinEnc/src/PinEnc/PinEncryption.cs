/*
 * Runs the weak-PIN check and, only for an acceptable PIN, encrypts the encoded PIN with a fresh
 * AES-256-GCM key and nonce. It then packs the key, nonce and tag into a block encrypted with
 * RSA-OAEP. Results stay in one EnrcyptedMessege that the getters read, and on the weak path the
 * message and details getters return null.
 */
using System;
using System.Linq;

namespace PinEnc
{
    class PinEncryption : Encryption
    {
        private EnrcyptedMessege encryptedMessege;
  
        public PinEncryption(PinEncoder pEnc, PublicKey pKey, WeakPin weakPin)
        {
            encryptedMessege = new EnrcyptedMessege();
            if (weakPin.IsWeak(pEnc.Pin))
            {
                encryptedMessege.IsWeak = true;
                encryptedMessege.Info = weakPin.Info;
            }
            else
            {
                encryptedMessege.RandomAesKey = RandomByte(32);
                encryptedMessege.RandomIv = AesGenerateNonce();
                AesGcmEncrypt(pEnc.EncodedPinArr, encryptedMessege);
                // Copies only the first 50 bytes of the 66-byte GCM output, which leaves out the
                // tag; the tag travels instead inside the RSA-encrypted details.
                System.Buffer.BlockCopy(encryptedMessege.EncryptedMsg, 0, encryptedMessege.EncryptedMsgWithoutIvAndAuthTag, 0, encryptedMessege.EncryptedMsgWithoutIvAndAuthTag.Length);
                encryptedMessege.EncodedMsgBase64 = Convert.ToBase64String(encryptedMessege.EncryptedMsgWithoutIvAndAuthTag);
                //Build details
                encryptedMessege.RsaEncodedDetailsbase64 = RsaEncryptWithPublic(BuildDetailsByte(), pKey.ValueDecoded);
            }         
        }
        public string GetMessege()
        {
            return encryptedMessege.EncodedMsgBase64;
        }
        public string GetDetails()
        {
            return encryptedMessege.RsaEncodedDetailsbase64;
        }
        public string GetInfo()
        {
            return encryptedMessege.Info;
        }
        public bool IsWeak()
        {
            return encryptedMessege.IsWeak;
        }
        private byte[] BuildDetailsByte()
        {
            byte[] randomAesKeyLengthByte = new byte[1]{Convert.ToByte(Convert.ToChar(encryptedMessege.RandomAesKey.Length))};
            int randomAesKeyLength = encryptedMessege.RandomAesKey.Length;
            byte[] randomIvLengthByte = new byte[1]{Convert.ToByte(Convert.ToChar(encryptedMessege.RandomIv.Length))};
            int randomIvLength = encryptedMessege.RandomIv.Length;
            byte[] tagLengthByte = new byte[1]{Convert.ToByte(Convert.ToChar(encryptedMessege.Tag.Length))};
            int tagLength = encryptedMessege.Tag.Length;
            byte[] detailsBytes = new byte[(randomAesKeyLength + randomIvLength + tagLength + 3)];
            // The layout is length-prefixed: [32][key, 32 bytes][12][nonce, 12 bytes][16][tag, 16
            // bytes], 63 bytes in all. Each length sits in a single byte, so every part must be
            // shorter than 256 bytes.
            detailsBytes = randomAesKeyLengthByte.Concat(encryptedMessege.RandomAesKey).Concat(randomIvLengthByte).Concat(encryptedMessege.RandomIv).Concat(tagLengthByte).Concat(encryptedMessege.Tag).ToArray();
            return detailsBytes;
        }
    }
}
