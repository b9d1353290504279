/*
 * Turns a PIN into a 50-character string that hides its digits among random hex characters. A
 * header records the PIN length and one distinct random hex position per digit. The digits are
 * placed at those positions in a body, and every empty slot is then filled with random hex.
 * EncodedPinArr holds the ASCII bytes of that string for encryption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PinEnc
{
    class PinEncoder
    {
        public string EncodedPin
        {
            get { return encodedPin; }
        }
        public byte[] EncodedPinArr
        {
            get { return encodedPinArr; }
        }
        public string Pin
        {
            get { return pin; }
        }

        private string encodedPin;
        private byte[] encodedPinArr;
        private string pin;
        public PinEncoder(string pin)
        {
            this.pin = pin;
            this.encodedPin = Encode(pin);
            this.encodedPinArr = Encoding.ASCII.GetBytes(EncodedPin);
        }
        private string Encode(string pin)
        {

            char[] encodedPinArray = AddPinPointer(pin);
            FillWithRandomValues(ref encodedPinArray);
            return new string(encodedPinArray);
        }
        private char[] AddPinPointer(string pin)
        {
            // Header and body always total 50 characters: len + 1 for the header and 50 - len - 1
            // for the body, e.g. 5 and 45 for a 4-digit PIN.
            char[] encodedPinArray = new char[50 - pin.Length - 1];
            char[] hexPinArray = new char[(pin.Length + 1)];
            // Convert.ToChar(string) needs a one-character string, so a PIN longer than 9
            // characters throws here.
            hexPinArray[0] = Convert.ToChar(pin.Length.ToString());
            char[] pinArray = pin.ToCharArray();
            // (len + 1) / 2 random bytes give at least len hex characters, e.g. 4 digits give 2
            // bytes and 4 characters. Retrying until all characters are distinct keeps two digits
            // from landing on the same position.
            string output = RandomHex((pin.Length + 1), true);

            for (int i = 0; i < pinArray.Length; i++)
            {
                // parse position for  pin      
                int position = Convert.ToInt32(output[i].ToString(), 16);
                // save ascii code to array       
                hexPinArray[(i + 1)] = output[i];
                // Example: PIN 5739 with positions A3F0 puts '5' at body index 10, '7' at 3, '3'
                // at 15 and '9' at 0, and the header becomes 4A3F0.
                encodedPinArray[position] = pinArray[i];
            }

            char[] result = new char[hexPinArray.Length + encodedPinArray.Length];
            hexPinArray.CopyTo(result, 0);
            encodedPinArray.CopyTo(result, hexPinArray.Length);
            return result;
        }
        private void FillWithRandomValues(ref char[] encodedPinArray)
        {

            string output = RandomHex(50, false);
            for (var i = 0; i < output.Length; i++)
            {
                // Only slots still holding the default '\0' are filled, so the header and the
                // placed digits survive. The 25 random bytes give exactly 50 hex characters, one
                // per slot.
                if (encodedPinArray[i] == 0)
                {
                    encodedPinArray[i] = output[i];
                }
            }
        }
        private string RandomHex(int charactersToGenarate, bool doubleCheck)
        {
            var provider = new RNGCryptoServiceProvider();
            var byteArray = new byte[charactersToGenarate / 2];
            provider.GetNonZeroBytes(byteArray);
            string output = string.Join("", byteArray.Select(b => b.ToString("X2")));
            if (doubleCheck)
            {
                if (OnlyOnceCheck(output))
                {
                   return RandomHex(charactersToGenarate, doubleCheck);
                }
            }

            return output;
        }
        //will return true if any character is present more than once
        public bool OnlyOnceCheck(string input)
        {
            var hash = new HashSet<char>();
            return input.Any(x => !hash.Add(x));
        }


    }
}
