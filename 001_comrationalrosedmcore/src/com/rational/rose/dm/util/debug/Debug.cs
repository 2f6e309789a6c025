/*
 * assert accepts a condition and message, but its empty body checks and reports nothing.
 */
namespace com.rational.rose.dm.util.debug
{
    using System.Diagnostics;
    
    public class Debug
    {
        public static void  assert(bool condition, string text)
        {
        }
    }
}
