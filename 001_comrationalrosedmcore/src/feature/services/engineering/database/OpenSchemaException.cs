/*
 * Unchecked exception whose only content is the message passed to SystemException.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    public class OpenSchemaException:System.SystemException
    {
        public OpenSchemaException(string detailedString) :
            base(detailedString)      
        {
        }
    }
}
