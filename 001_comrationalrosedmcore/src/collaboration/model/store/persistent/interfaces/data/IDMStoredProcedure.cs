/*
 * Declares a stored procedure: an IDMItem backed by an IUMLOperation that belongs to an
 * IDMStoredProcedurePackage and holds a body, a return type and a list of IDMParameter items.
 * Parameters are looked up and removed by name, added by name at a position, or cleared all at
 * once. Language, procedure type, parameter style, external name, determinism, returned-null and
 * return settings such as length, scale, bit data and default are kept as getter and setter pairs.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for DMStoredProcedure.
	/// </summary>
    public interface IDMStoredProcedure : IDMItem
    {
        IUMLOperation IUMLOperation
        {
            get ;
        }

        IDMStoredProcedurePackage StoredProcedurePackage
        {
            get ;
        }

        bool StoredProcedure
        {
            get ;
        }

        string StoredProcedureBody
        {
            get ;
            set ;
        }

        string ReturnType
        {
            get ;
            set ;
        }

        IDMParameter[] Parameters
        {
            get ;
        }

        void setBaseTagValues () ;
        
        string getLanguage () ;

        bool setLanguage (string type) ;

        string getProcType () ;

        bool setProcType (string type) ;
        
        bool isDeterministic () ;
        
        bool setDeterministic (bool flag) ;

        /// <summary>
        /// The wrapped flag has three entry points: this setter, the IsWrapped property and
        /// getIsWrapped.
        /// </summary>
        bool setIsWrapped (bool isWrapped);
        bool IsWrapped
        {
            set ;
            get ;
        }
        bool getIsWrapped ();

        string getParameterStyle () ;

        bool setParameterStyle (string type) ;

        bool isReturnedNull () ;

        bool setReturnedNull (bool flag) ;

        string getExternalName () ;

        bool setExternalName (string type) ;
        
        int getLength () ;

        bool setLength (int nLength) ;

        int getScale () ;

        bool setScale (int nScale) ;
        
        bool getForBitData () ;

        bool setForBitData (bool forBitData) ;
        
        string getDefaultValueType () ;

        bool setDefaultValueType (string defaultValueType) ;

        string getDefaultValue () ;

        bool setDefaultValue (string defaultValue) ;

        IDMParameter getParameter (string parameterName) ;

        IDMParameter addParameter (string parameterName, int position) ;

        bool removeParameter (string parameterName) ;
        
        /// <summary>
        /// Clears all parameters in one call, in contrast to removeParameter, which drops one by
        /// name.
        /// </summary>
        void removedAllParameters () ;
    }
}
