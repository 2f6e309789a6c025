/*
 * Gives DatabaseMessageID a parameterless subclass in this namespace, adding no members.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    using DatabaseMessageID = com.rational.rose.dm.core.user.messageID.DatabaseMessageID;
    public class DBMessageID:DatabaseMessageID
    {
        public DBMessageID():base()
        {
        }
    }
}
