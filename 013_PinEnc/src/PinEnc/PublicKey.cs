/*
 * Holds a key id and its Base64 value and decodes the value once in the constructor, to bytes and
 * to UTF-8 text. Invalid Base64 throws FormatException, and setting Value afterwards does not
 * refresh ValueByte or ValueDecoded.
 */
using System;
using System.Text;

namespace PinEnc
{
    class PublicKey
    {
        private string uid;
        private string value;
        private string valueDecoded;
        private byte[] valueByte;

        public string Uid { get => uid; set => uid = value; }
        public string Value { get => value; set => this.value = value; }
        public string ValueDecoded { get => valueDecoded; }
        public byte[] ValueByte { get => valueByte; set => valueByte = value; }


        public PublicKey(string uid, string value)
        {
            this.Uid = uid;
            this.Value = value;
            this.valueByte = Convert.FromBase64String(value);
            this.valueDecoded = Encoding.UTF8.GetString(valueByte);
        }
    }
}
