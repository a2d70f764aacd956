/*
 * Defines an exception type that adds no members and forwards the three standard Exception
 * constructor forms to its base class.
 */
using System;
namespace PDFShared.Classes._Service
{
    public class MissingCSVFieldException : System.Exception
    {
        public MissingCSVFieldException() {}

        public MissingCSVFieldException(string message) : base(message) {}

        public MissingCSVFieldException(string message, System.Exception inner) : base(message, inner) {}
    }
}
