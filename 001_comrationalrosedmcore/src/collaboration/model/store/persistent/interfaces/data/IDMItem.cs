using System.Collections ;

using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ; 

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
    /// <summary>
    /// Summary description for DMItem.
    /// </summary>
    public interface IDMItem: IDMElement
    {
        /// <summary>
        /// Gets the stereotype of IDMItem
        /// </summary>
        string Stereotype 
        {
            get ;
            set ;
        }
        
        /// <summary>
        /// Returns the UMLItem associated with this IDMItem  
        /// </summary>
        IUMLItem UMLItem
        {
            get ;
        }
        
        /// <summary>
        /// Returns the name of the element provided it is a Data Modeler element, otherwise returns the underlying UML Element Name. 
        /// </summary>
        string DMName
        {
            get ;
        }

        /// <summary>
        /// Gets/Sets comments attribute of IDMItem
        /// </summary>
        string Comment
        {
            get ;
            set ;
        }
        
        /// <summary>
        /// Returns true if the IDMItem is null, otherwise false.
        /// </summary>
        bool Null
        {
            // A member call on a null reference throws before this getter runs, so Null can only
            // answer for a live instance.
            get ;
        }

        /// <summary>
        /// List of all user properties
        /// </summary>
        System.Collections.ArrayList UserProperties 
        {
            // Untyped ArrayList with a public setter. Callers can replace the whole list and must
            // cast elements when reading.
            get;
            set;
        }

        /// <summary>
        /// Returns the specified tag value from the UMLItem's TaggedValue Hashtable.
        /// </summary>
        string getTagValue (string tagName) ;
        
        /// <summary>
        /// Sets the tag value of the specified tagName to the given tagValue in the UMLItem's TaggedValue Hashtable.
        /// </summary>
        bool setTagValue (string tagName, string tagValue) ;
    }
}
