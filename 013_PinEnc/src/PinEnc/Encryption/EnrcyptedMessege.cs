/*
 * Carries the inputs and results of one PIN encryption between PinEncryption and its Encryption
 * helpers: key, nonce, ciphertext, tag, the Base64 outputs, and the weak-PIN verdict with its
 * message. On the weak path only IsWeak and Info get set, so the other fields stay null.
 */
namespace PinEnc
{
    class EnrcyptedMessege
    {
        private string encodedMsgBase64;
        private string rsaEncodedDetailsbase64;
        private byte[] encryptedMsg;
        private byte[] encryptedMsgWithoutIvAndAuthTag;
        private byte[] tag;
        private byte[] randomAesKey;
        private byte[] randomIv;
        private string info;
        private bool isWeak;

        public string EncodedMsgBase64 { get => encodedMsgBase64; set => encodedMsgBase64 = value; }
        public string RsaEncodedDetailsbase64 { get => rsaEncodedDetailsbase64; set => rsaEncodedDetailsbase64 = value; }
        public byte[] EncryptedMsg { get => encryptedMsg; set => encryptedMsg = value; }
        public byte[] EncryptedMsgWithoutIvAndAuthTag { get => encryptedMsgWithoutIvAndAuthTag; set => encryptedMsgWithoutIvAndAuthTag = value; }
        public byte[] Tag { get => tag; set => tag = value; }
        public byte[] RandomAesKey { get => randomAesKey; set => randomAesKey = value; }
        public byte[] RandomIv { get => randomIv; set => randomIv = value; }
        public string Info { get => info; set => info = value; }
        public bool IsWeak { get => isWeak; set => isWeak = value; }

        public EnrcyptedMessege()
        {
            // Preallocated at 50 bytes, the encoded PIN length, because PinEncryption block-copies
            // into this buffer instead of assigning a new array.
            encryptedMsgWithoutIvAndAuthTag = new byte[50];
        }
    }
}
