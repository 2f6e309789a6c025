/*
 * Wraps a UML item as a data-model item. Name, stereotype, comment, user properties and unique id
 * are read and written straight through to the wrapped item, while data-model extras live in
 * tagged values under the tool name from Constants_Fields. Setting Name writes both the UML name
 * and the DMName tag, so DMName only follows names set through this class. Equality compares
 * unique-id identifiers.
 */
using System;
using System.Collections;

using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.util;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
  public class DMItem:IDMItem, IDMElement{
    public virtual IUMLItem UMLItem{
			get{return theIUMLItem;}
    }

    public virtual string Name{
      get{
        return theIUMLItem.Name;
			}
			set{
        theIUMLItem.Name = value;
        setTagValue(Tags_Fields.DMName, value);
			}
		}

		private const string UNSPECIFIED_NAME = "Unspecified Name";
    private string name;

		public virtual string DMName{
			 get{return getTagValue(Tags_Fields.DMName);}
		}
		
    public virtual IUniqueIdentity UniqueId{
      get{
        // A new identity wrapper is built from the UML item's id on every read.
        IUniqueIdentity o = UniqueIdentityFactory.createUniqueIdentity(theIUMLItem.UniqueId);
        return o;
      }
    }

    public virtual string Stereotype{
      get{
        return theIUMLItem.getStereotype();
      }
      set{
        theIUMLItem.setStereotype(value);
      }
   }

    public virtual string Comment{
      get{
        return theIUMLItem.Comment;
      }
      set{
        theIUMLItem.Comment = value;
      }
    }

    /// <summary>
    /// Returns true when no UML item is wrapped, and checks this before dereferencing; members such
    /// as Name would throw in that case.
    /// </summary>
    public virtual bool Null{
      get{
        if(theIUMLItem == null)
          return true;
        return theIUMLItem.Null;
      }
    }

    public virtual ArrayList UserProperties{
      get{
        return theIUMLItem.UserProperties;
      }
      set{
        theIUMLItem.UserProperties = value;
      }
    }

    /// <summary>
    /// Used to Store a ref to the UML Element that makes the details of the DBItem real
    /// </summary>
    private IUMLItem theIUMLItem = null;

    /// <summary>
    /// Reading Name can throw, for example a NullReferenceException when anIUMLItem is null; any
    /// exception is caught and the cached name becomes Unspecified Name, so construction itself
    /// does not fail.
    /// </summary>
    public DMItem(IUMLItem anIUMLItem){
      theIUMLItem = anIUMLItem;
      try{
        name = theIUMLItem.Name;
      }
      catch(Exception){
        name = UNSPECIFIED_NAME;
      }
    }

    public override bool Equals(System.Object item){
      return item is DMItem && this.UniqueId.Identifier.Equals(((DMItem) item).UniqueId.Identifier);
    }
    
    public virtual string getTagValue(string tagName) {
      return theIUMLItem.getTagValue(Constants_Fields.str_ToolName,tagName);
    }

    public virtual bool setTagValue(string tagName,string tagValue) {
      return theIUMLItem.setTagValue(Constants_Fields.str_ToolName,tagName,tagValue);
    }

  }
}
