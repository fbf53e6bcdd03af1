/*
 * Defines the command-line exception base, whose parameterless form carries the message "error",
 * and a subclass that always carries one fixed invalid-type message.
 */
using System;

namespace WELVINIA
{
    public class ExceptionCli : System.Exception
    {
        public ExceptionCli(string msg) : base(msg) { }
        public ExceptionCli() : base("error") { }
    }
    public class ExceptionCliInvlidType : ExceptionCli
    {
        public ExceptionCliInvlidType() : base("Invalid type encountered. Please ensure you are using the correct data type for this operation.") { }
    }

}
