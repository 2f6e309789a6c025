/*
 * Wraps a transitory data model element so interaction code can read and edit its name and comment
 * and ask for its length limits, passing each call straight to the wrapped element. Setting a name
 * through either the Name property or setName turns the element's namespace-conflict exception
 * into an editing-feature InvalidOperationException with the namespace-conflict message ID. The
 * commit and abort methods do nothing and report false, and the short-name members return fixed
 * values.
 */
using System;
using IAbstractDataModelElement = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement;
using ElementNamespaceConflictException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException;
using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;
using FeatureID_Fields = com.rational.rose.dm.core.engine.FeatureID_Fields;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
	public class AbstractInteractionTransitoryAdapter:com.rational.rose.dm.core.collaboration.interaction.modelElements.IElementInteraction
	{
		/// <summary>
		/// Set only by the constructor; every delegating member dereferences it with no null check,
		/// so a null element fails on first use.
		/// </summary>
		internal IAbstractDataModelElement abstractDataModelElement;
		public virtual bool ShortenNameEngine
		{
			get
			{
				return true;
			}
			
		}
		public virtual System.String Name
		{
			get
			{
				return abstractDataModelElement.getName();
			}
			
			set
			{
				// Both this setter and setName map the conflict to the same message, so callers
				// see one exception whichever path they take.
				try
				{
					abstractDataModelElement.setName(value);
				}
				catch (ElementNamespaceConflictException)
				{
					throw createInvalidOperationException(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.ELEMENT_NAMESPACE_CONFLICT);
				}
			}
			
		}
		public virtual System.String Comment
		{
			get
			{
				return abstractDataModelElement.getComment();
			}
			
			set
			{
				abstractDataModelElement.setComment(value);
			}
			
		}
		/// <summary>
		/// Reads as an empty string and ignores writes, so a short name assigned here is not kept.
		/// </summary>
		public virtual System.String ShortenName
		{
			get
			{
				return "";
			}
			
			set
			{
				
			}
			
		}
		
		internal AbstractInteractionTransitoryAdapter(IAbstractDataModelElement abstractDataModelElement)
		{
			this.abstractDataModelElement = abstractDataModelElement;
		}
		public virtual System.String getName()
		{
			return abstractDataModelElement.getName();
		}
		
		public virtual void  setName(System.String name)
		{
			try
			{
				
				abstractDataModelElement.setName(name);
			}
			catch (ElementNamespaceConflictException)
			{
				throw createInvalidOperationException(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.ELEMENT_NAMESPACE_CONFLICT);
			}
		}
		
		/// <summary>
		/// Builds the error tagged with the editing feature; it is internal virtual, so a subclass
		/// can change how the error is made.
		/// </summary>
		internal virtual InvalidOperationException createInvalidOperationException(int messageIdentifier)
		{
			return new InvalidOperationException(FeatureID_Fields.editingFeature, messageIdentifier);
		}
		
		public virtual int queryMaxNameLength()
		{
			return abstractDataModelElement.queryMaximumNameLength();
		}
		
		public virtual int queryMaxCommentLength()
		{
			return abstractDataModelElement.queryMaximumCommentLength();
		}
		
		/// <summary>
		/// Reports false without touching the element, because the setters write to the element at
		/// once and nothing is held here to commit or roll back.
		/// </summary>
		public virtual bool commit()
		{
			return false;
		}
		
		public virtual bool abort()
		{
			return false;
		}
		
		/// <summary>
		/// Always reports the name length as valid, without comparing it against
		/// queryMaxNameLength.
		/// </summary>
		public virtual bool queryNameLengthValid()
		{
			return true;
		}
	}
}
