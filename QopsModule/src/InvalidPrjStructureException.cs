using System;

namespace QopsModule
{
    /// <summary>
    /// An app folder of the repository does not have the layout the file adapter reads.
    /// </summary>
    public class InvalidPrjStructureException : Exception
    {
        public InvalidPrjStructureException(string message) : base(message)
        {
        }
    }
}
