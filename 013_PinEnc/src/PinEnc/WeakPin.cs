using System;
using System.Collections.Generic;
using System.Linq;

namespace PinEnc
{
    /// <summary>
    /// The checks run in a fixed order and the first match sets Info. Info keeps the result of the
    /// latest IsWeak call. With the parameterless constructor, the messages are null until set.
    /// </summary>
    class WeakPin
    {
        private string containsDuplicatesMessege;
        private string isSequenceMessege;
        private string isPatternMessege;
        private string isPinPadPatternMessege;
        private string isTopUsedPinMessege;
        private string isLikelyBirthdateMessege;
        private string info;

        public string ContainsDuplicatesMessege { get => containsDuplicatesMessege; set => containsDuplicatesMessege = value; }
        public string IsSequenceMessege { get => isSequenceMessege; set => isSequenceMessege = value; }
        public string IsPatternMessege { get => isPatternMessege; set => isPatternMessege = value; }
        public string IsPinPadPatternMessege { get => isPinPadPatternMessege; set => isPinPadPatternMessege = value; }
        public string IsTopUsedPinMessege { get => isTopUsedPinMessege; set => isTopUsedPinMessege = value; }
        public string IsLikelyBirthdateMessege { get => isLikelyBirthdateMessege; set => isLikelyBirthdateMessege = value; }
        public string Info { get => info;  }

        public WeakPin(string ContainsDuplicatesMessege, string IsSequenceMessege, string IsPatternMessege, string IsPinPadPatternMessege, string IsTopUsedPinMessege, string IsLikelyBirthdateMessege)
        {
            this.ContainsDuplicatesMessege = ContainsDuplicatesMessege;
            this.IsSequenceMessege = IsSequenceMessege;
            this.IsPatternMessege = IsPatternMessege;
            this.IsPinPadPatternMessege = IsPinPadPatternMessege;
            this.IsTopUsedPinMessege = IsTopUsedPinMessege;
            this.IsLikelyBirthdateMessege = IsLikelyBirthdateMessege;
        }
       
        public WeakPin()
        {
            
        }

        private bool ContainsDuplicates(string pin)
        {
            // Needs at least two characters. Only the first two digits are counted, so "12333"
            // passes despite having three 3s.
            var digitsToCount = new char[]{pin[0],pin[1]};
            // Loop through the first two digits of pin
            foreach (var digitToCount in digitsToCount)
            {
                // Count digit occurances in pin
                var occurances = pin.Count(c => c == digitToCount);
                // Three or more occurrences count as duplicates.
                if (occurances > 2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Test if pin is a sequence
        /// </summary>
        /// <param name="pin">PIN/Password to test</param>
        /// <returns>True if pin/password is a sequence</returns>
        private bool IsSequence(string pin)
        {
            var digits = ConvertPinToIntArray(pin).ToArray();           

            if (IsSequence(digits))
            {
                return true;
            }

            // Remapping 0 to 10 lets "7890" (7, 8, 9, 10) count as a step of +1.
            for (int i = 0; i < digits.Length; i++)
            {
                if (digits[i] == 0) 
                {
                    digits[i] = 10;
                }
            }

            if (IsSequence(digits))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when all consecutive differences are equal, including a step of 0 or 2 ("1357").
        /// Input of one or two digits is always true.
        /// </summary>
        private bool IsSequence(int[] digits) 
        {
            var diff = new List<int>();
            for (int i = 0; i < digits.Length - 1; i++)
            {
                var d = digits[i + 1] - digits[i];
                diff.Add(d);
            }

            for (int i = 0; i < diff.Count - 1; i++)
            {
                if (!diff[i].Equals(diff[i + 1]))
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Test if pin is a pattern
        /// </summary>
        /// <param name="pin">PIN/Password to test</param>
        /// <returns>True if pin/password is a pattern</returns>
        private bool IsPattern(string pin)
        {
            if (IsPatternAABB(pin))
            {
                return true;
            }

            if (IsPatternABAB(pin))
            {
                return true;
            }

            return false;
        }

        private bool IsPatternABAB(string pin)
        {
            var len = pin;

            // Force even length PIN
            if (pin.Length % 2 != 0)
            {
                len = len.Substring(0, pin.Length - 1);
            }

            var pins = SplitInParts(len, 2).ToArray();

            for (int i = 1; i < pins.Length; i++)
            {

                // Every 2-character part must equal the first one. A two-character PIN has one
                // part and always matches.
                if (!pins[0].Equals(pins[i], StringComparison.Ordinal))
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Checks if pin is a pattern AABB where A and B can be any 2 digits
        /// </summary>
        /// <param name="pin">PIN/Password to test</param>
        /// <returns>True if pin/password is a pattern</returns>
        private bool IsPatternAABB(string pin) 
        {
            // Reads only indexes 0 to 3. Shorter PINs throw, and longer ones are judged by their
            // first four characters.
            if (pin[0] == pin[1] && pin[2] == pin[3])
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if pin is a pinpad pattern
        /// </summary>
        /// <param name="pin">PIN/Password to test</param>
        /// <returns>True if pin/password is a pattern</returns>
        private bool IsPinPadPattern(string pin) 
        {
            // Check if we have only these digits to form a pattern: 1,3,7,9
            if (pin.All(c => c == '1' || c == '3' || c == '9' || c == '7')) 
            {
                return true;
            }

            // Check if we have any specific pinpad line patterns for PIN: 2580,0852
            if (pin.Equals("2580",StringComparison.Ordinal) || pin.Equals("0852", StringComparison.Ordinal)) 
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if pin is a likely birthdate
        /// </summary>
        /// <param name="pin">PIN/Password to test</param>
        /// <returns>True if pin/password is a pattern</returns>
        private bool IsLikelyBirthdate(string pin) 
        {
            var max = 99;

            // The window runs from the current year minus 99 to the current year plus 7, which is
            // 107 years, so the result shifts as the clock advances.
            var now = DateTime.Now;
            var maxYr = now.Year + 7; // 7 years from now
            var minYr = now.Year - max; // Today - 99 years

            // Pin = Birth Year
            var intPin = Convert.ToInt32(pin);

            if (intPin < minYr)
            {
                // earlier than 99 years ago
                return false;
            }
            if (intPin > maxYr)
            {
                // later than 7 years from now
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks if pin is known to be a top most popular PIN
        /// </summary>
        /// <param name="pin">PIN/Password to test</param>
        /// <returns>True if pin/password is one of popular PINs</returns>
        private bool IsTopUsedPin(string pin) 
        {
            // Checks against list manually compiled
            if (pin.Equals("1004",StringComparison.Ordinal) || pin.Equals("2001", StringComparison.Ordinal))
            {
                return true;
            }
            else 
            {
                return false;
            }
        }

        /// <summary>
        /// Test if pin is a weak password
        /// </summary>
        /// <param name="pin">PIN/Password to test</param>
        /// <returns>True if pin/password is weak</returns>
        public bool IsWeak(string pin)
        {
            // Check for duplicates
            if (ContainsDuplicates(pin))
            {
                info = containsDuplicatesMessege;
                return true;
            }

            // Check for a sequence
            if (IsSequence(pin))
            {
                info = isSequenceMessege;
                return true;
            }

            // Check for a pattern
            if (IsPattern(pin))
            {
                info = isPatternMessege;
                return true;
            }

            // Check for a pattern that's in pinpad patterns
            if (IsPinPadPattern(pin))
            {
                info = isPinPadPatternMessege;
                return true;
            }

            // Check for PIN is a top used pin
            if (IsTopUsedPin(pin))
            {
                info = isTopUsedPinMessege;
                return true;
            }

            // Check for PIN is possibly a birthdate
            if (IsLikelyBirthdate(pin)) 
            {
                info = isLikelyBirthdateMessege;
                return true;
            }

            return false;
        }


        private IEnumerable<int> ConvertPinToIntArray(string pin)
        {
            foreach (var c in pin)
            {
                // 48 is the character code of '0'. Non-digit characters yield values outside 0 to
                // 9.
                var dig = c - 48;
                yield return dig;
            }
        }

        private IEnumerable<string> SplitInParts(string s, int partLength)
        {
            for (var i = 0; i < s.Length; i += partLength)
            {
                // Substring throws unless the length is a multiple of partLength, which is why
                // IsPatternABAB trims odd lengths first.
                yield return s.Substring(i, partLength);
            }
        }
    }
}
