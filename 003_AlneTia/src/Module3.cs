/*
 * Defines exceptions for a module that fails to load: a base type with a message and optional
 * inner exception, and a subtype that also keeps a second exception raised while handling the
 * first. The subtype writes that second exception into serialization data under "NestedException"
 * and its serialization constructor reads it back by the same key. ToString prints both exceptions
 * in labelled blocks.
 */
using System;
using System.Runtime.Serialization;

namespace b
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        public ModuleLoadException(string message) : base(message)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders are filled in order: type, message, primary (inner) exception text, nested
        /// exception text.
        /// </summary>
        private const string formatString =
               "\n{0}: {1}\n" +
               "--- Start of primary exception ---\n" +
               "{2}\n" +
               "--- End of primary exception ---\n\n" + 
               "--- Start of nested exception ---\n" + 
               "{3}\n" +
               "--- End of nested exception ---\n";

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key must match the one written in GetObjectData; GetValue throws if the key is
            // absent.
            NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        public Exception NestedException { get; set; }

        public override string ToString()
        {
            // A null inner or nested exception becomes an empty block instead of throwing.
            var innerString = this.InnerException == null ? string.Empty : this.InnerException.ToString();
            var nestedString = this.NestedException == null ? string.Empty : this.NestedException.ToString();
            return string.Format(formatString, new object[] { this.GetType(), this.Message ?? string.Empty, innerString, nestedString });
        }

        [System.Security.SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base call stores the standard exception fields before the nested exception is
            // added.
            base.GetObjectData(info, context);
            info.AddValue("NestedException", this.NestedException, typeof(Exception));
        }
    }
}
