/*
 * Declares an object model attribute: an IOMItem that reaches its parent IOMClass and has a
 * settable type, derived flag and initial value. An object identity flag is read and written
 * through methods, and the setter returns bool.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
    /// <summary>
    /// Summary description for OMAttribute.
    /// </summary>
    public interface IOMAttribute : IOMItem
    {
        IOMClass ParentClass
        {
            get ;
        }

        string Type
        {
            get ;
            set ;
        }

        bool Derived
        {
            get ;
            set ;
        }

        string InitialValue
        {
            get ;
            set ;
        }

        void setBaseTagValues () ;

        bool isObjectIdentity () ;

        bool setObjectIdentity (bool flag) ;
    }
}
