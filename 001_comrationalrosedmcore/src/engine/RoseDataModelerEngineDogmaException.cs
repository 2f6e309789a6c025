using System;

namespace com.rational.rose.dm.core.engine
{

    /// <summary>Wrapper for any data model core exception resulting from Dogma rule violations</summary>
    /// <remarks>
    /// NOTE:  modify constructors as required for more complex usage
    /// </remarks>
    public class RoseDataModelerEngineDogmaException : Exception
    {
        /// <summary>
        /// No message or inner exception is carried; only the exception's type is used when it is
        /// handled.
        /// </summary>
        public RoseDataModelerEngineDogmaException()
        {
        }
    }
}
