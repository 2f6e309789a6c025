/*
 * Declares a stored procedure parameter: an IDMItem backed by an IUMLParameter that reaches its
 * parent IDMStoredProcedure and the name of its operation. Type and initial value are properties.
 * Direction flags, ordinal, length, scale, bit data and default value type are getter and setter
 * pairs. An operation identity can be set, read and tested.
 */
using System;

using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for DMParameter.
	/// </summary>
	public interface IDMParameter : IDMItem
	{
        IUMLParameter IUMLParameter
        {
            get ;
        }

        bool Parameter
        {
            get ;
        }

        IDMStoredProcedure ParentStoredProcedure
        {
            get ;
        }

        string OperationName
        {
            get ;
        }

        string Type
        {
            get ;
            set ;
        }

        string InitValue
        {
            get ;
            set ;
        }

        void setBaseTagValues () ;
        
        bool isInParameter () ;
        
        bool setInParameter (bool flag) ;
        
        bool isOutParameter () ;
        
        bool setOutParameter (bool flag) ;
        
        /// <summary>
        /// The ordinal is an int kept apart from the name; IDMStoredProcedure.addParameter also
        /// takes a position.
        /// </summary>
        int getOrdinal () ;
        
        bool setOrdinal (int ordinal) ;
        
        int getLength () ;

        bool setLength (int nLength) ;
        
        int getScale () ;

        bool setScale (int nScale) ;
        
        bool getForBitData () ;

        bool setForBitData (bool forBitData) ;
        
        string getDefaultValueType () ;

        bool setDefaultValueType (string defaultValueType) ;

        IUniqueIdentity getOperationId () ;

        bool setOperationId (IUniqueIdentity uniqueIdentity) ;

        bool hasOperationId () ;
	}
}
