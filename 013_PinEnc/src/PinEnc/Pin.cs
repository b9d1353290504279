/*
 * Does all its work in the constructor: it builds a WeakPin with user-facing messages, encodes the
 * PIN, decodes the public key and hands them to PinEncryption, and the getters only read the
 * stored results.
 */
namespace PinEnc
{
    class Pin
    {
        private PinEncryption pinEncryption;
  
        public Pin(string uid,string value, string pin)
        {
            var weakPin = new WeakPin();
            weakPin.ContainsDuplicatesMessege = "Your entered PIN contains duplicates";
            weakPin.IsLikelyBirthdateMessege = "Your entered PIN is likely a year an easy to guess.";
            weakPin.IsPatternMessege = "Your entered PIN is a pinpad pattern";
            weakPin.IsPinPadPatternMessege = "Your entered PIN is a pinpad pattern";
            weakPin.IsSequenceMessege = "Your entered PIN is a pinpad well known sequence.";
            weakPin.IsTopUsedPinMessege = "Your entered PIN is too easy to guess.";
            // The arguments are built before the weak check runs, so the PIN is always encoded and
            // the key always Base64-decoded, and a malformed key string throws even for a weak
            // PIN.
            pinEncryption = new PinEncryption(new PinEncoder(pin),new PublicKey(uid,value), weakPin);
        }
        public string RsaEncodedDetailsbase64()
        {
            return this.pinEncryption.GetDetails();
        }
        public string EncodedMsgBase64()
        {
            return this.pinEncryption.GetMessege();
        }

        public string GetInfo()
        {
            return pinEncryption.GetInfo();
        }
        public bool IsWeak()
        {
            return pinEncryption.IsWeak();
        }
    }
}
