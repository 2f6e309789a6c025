/*
 * Operation codes as int bit flags. Each value is a different power of two, from 1 to 8192, so
 * several can be combined with | and tested with &; for example add | delete is 1 + 16 = 17, and
 * 17 & edit (32) is 0, so edit is absent.
 */
namespace com.rational.rose.dm.core.engine
{
    #region Namespace Imports


    #endregion

    public struct EntityOperation_Fields
    {
        public const int add = 1;

        public const int analyze = 2;

        public const int compareDB = 4;

        public const int compareDDL = 8;

        public const int delete = 16;

        public const int edit = 32;

        public const int forwardEngineer = 64;

        public const int report = 128;

        public const int reverseEngineer = 256;

        public const int transformDM2OM = 512;

        public const int transformOM2DM = 1024;

        public const int update = 2048;

        public const int setData = 4096;

        public const int compareDM2OM = 8192;
    }
}
