/*
 * Console entry point that runs one PIN through Pin with a fixed uid, public key and PIN, then
 * prints either the weak-PIN message or the two Base64 outputs.
 */
using System;
using System.Security.Cryptography;
using PinEnc;

namespace PinEnc
{
    class Program
    {
        static void Main(string[] args)
        {
            //public key
            string uid = "2JuaCKv2BaqoJ4x5FXLWuA5lbhH";
            // Base64 text that PublicKey decodes into the PEM public key string used for the RSA
            // step.
            string value = "LS0tLS1CRUdJTiBQVUJMSUMgS0VZLS0tLS0KTUlJQ0lEQU5CZ2txaGtpRzl3MEJBUUVGQUFPQ0FnMEFNSUlDQ0FLQ0FnRUF5Z3V0d3RpN1VjUHpLWTFlVk5Pawo3aUo5azFHcHNrUzMzbnhmUmdMUktQTWM4SjIybGJwcEJGRUg0eXpLK3l4VUZQaS82b2I1YjBOVDhSUFJOUFVPCkk5emFRbzYybFFlWlJHdEZnNEZPWnYwUGdsZFZtSmFKUURjNjlrcnNmWkZIVk9rWUM3Rks2WlB6STljV2lzQi8KZkd5c1RHa1MwcHJ3MXZXSW9NaWFzM2VKVU1iekZ6YUNMVlZZSzdKYnJUbTVMTWx5bEFvS01CcVk5SVovQU5tegpjMi9tSXFZcEQ5SEtKK2p0cnBQVHVGR1FaamJtWjVDOUlNSEFzRHdhS0ZreDNCREIwTkZZZzhacmNHS3NzcHp0CjRQTkxPeFlzU1RDS1djMkxyRlJRYzV3Y05oR1l2RHQ2QmR2T2ZhNFNxMm1iemhKelAzVldUVXVhQUVnV283MVIKb25JcWRsNS9qSjU3UWdLM2trcjhtaFJBNy9rYytNSEk3S2dvdVNiZ0kwZ3dYSHloaGl3b04yaFZlMmVocWI2RQpLWmEyamtrb2MwRWJoUE5QanVwMGk4RjYvTURESFJtTjR1enl3bzZTdFdYWVE5SWJkUURrWTJCdkk4NlhPOUVVClpzUmtJWmh1c0h0Nks0d2FLbkRQSXJxU1RHaWxONjBZYlUwY1I0QVlGL202MzNSRUFkcno4ZHRKaUYvNVNudTEKc2FrZG5tUlBUYW9zd0Q1N2RiY0RJY243YVVuak8xZEx2RUhYUkJmbUpOMytlV2Z5TWcweGRVV2dqWGtwam1UNApuekllQjhKUGZOVWlja1BBMFNSTDNPdGljdXRoU0M4UUZrNVdFNk52cndRbkIwWlE4VGREKzhvZ1M3NVZJeTMxClJZMjBUbjQ0TCt3QXRSY0J1R2diYXYwQ0FRTT0KLS0tLS1FTkQgUFVCTElDIEtFWS0tLS0tCg==";
            // This PIN is rejected. No digit appears more than twice, and the steps -1, 1, -1 do
            // not form a sequence. Split into 21 and 21, though, it matches the ABAB pattern
            // check, so the pattern message is printed.
            string pin ="2121";

            Pin weak = new Pin(uid,value, pin);
            if(weak.IsWeak())
            {
                Console.WriteLine("error details:\n " + weak.GetInfo() + "\n");
            }
            else
            {
                Console.WriteLine("encoded details:\n " + weak.RsaEncodedDetailsbase64() + "\n");
                Console.WriteLine("encoded msg:\n " + weak.EncodedMsgBase64());
                // Waits for a key only on the success path.
                Console.ReadKey();
            }
        }
    }
}
