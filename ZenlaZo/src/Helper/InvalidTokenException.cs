using System;

namespace ZenlaZo.Helper
{
    /// <summary>
    /// Thrown by every call whose token, set through XmlCryptSetting, is not the library's.
    /// </summary>
    public class InvalidTokenException : Exception
    {
        public InvalidTokenException(string message) : base(message) { }
    }
}
