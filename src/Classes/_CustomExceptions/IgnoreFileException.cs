/*
 * Exception type adding nothing to Exception; its constructors pass message and inner exception
 * straight to the base.
 */
using System;

namespace PDFShared.Classes._CustomExceptions
{
    public class IgnoreFileException : Exception
    {
        public IgnoreFileException() { }
        public IgnoreFileException(string message) : base(message) { }
        public IgnoreFileException(string message, Exception inner) : base(message, inner) { }
    }
}
