/*
 * Carries one settable string to event handlers; Text is null until it is assigned.
 */
using System;

namespace PDFShared.Classes
{
    public class StringEventArgs : EventArgs
    {
        //
        // Constructor
        //

        public StringEventArgs() { }

        //
        // Properties
        //

        string _text;
        public string Text { get { return _text; } set { _text = value; } }

    }
}
