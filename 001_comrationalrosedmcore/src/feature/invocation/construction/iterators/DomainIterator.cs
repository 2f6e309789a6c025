using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction.adapters;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	/// <summary> Implementation of IDomainInteraction which enumerates over IDomain objects. Each such object represents one such IDomainInteraction.
	/// </summary>
	public class DomainIterator : IDomainIterator, IElementIterator
	{
		
		//vector holding the domains to iterate over
		internal System.Collections.ArrayList m_domainVector = null;
		
		//enumeration
		internal System.Collections.IEnumerator m_domainEnumeration = null;
		
		/// <summary> IModelStoreInteractionAdvisor class responsible for mediating interactions between the model store interaction domain classes and the transitory graph (uml) 
		/// domain classes 
		/// </summary>
		internal IModelStoreInteractionAdvisor m_advisor = null;
		
		/// <summary> IUserInteractionConnection class responsible for encapusulation of user interaction connection parameters 
		/// </summary>
		internal IUserInteractionConnection m_userInteractionConnection = null;
		/// <summary>
		/// moved records that the enumerator has been advanced but not yet read, so hasMore can be
		/// called repeatedly without skipping elements.
		/// </summary>
		private bool moved = false;
		/// <summary>
		/// Tells next() whether the current element is an IDomain or the leading IColumn entry.
		/// </summary>
		internal bool nextElementsIsDomain = true;

		/// <summary> Constructs an instance of this class using the specified dboms, IModelStoreInteractionAdvisor, IUserInteractionConnection and the IDataModel
		/// *
		/// </summary>
		/// <param name="DBMS">the DBMS name
		/// 
		/// </param>
		/// <param name="advisor">the provided IModelStoreInteractionAdvisor instance
		/// 
		/// </param>
		/// <param name="userInteractionConnection">the provided IUserInteractionConnection instance
		/// 
		/// </param>
		public DomainIterator(System.SByte DBMS, IDataModel dataModel, IColumn column, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_domainVector = new System.Collections.ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			// for the initial column
			nextElementsIsDomain = false;
			// The column goes first so that the first element yielded is the void-domain choice;
			// nextElementsIsDomain is false until it has been read.
			m_domainVector.Add(column);
			dataModel.enumerateDomainPackages(new AnonymousClassIDomainPackageConsumer(DBMS, this));
			m_domainEnumeration = m_domainVector.GetEnumerator();
		}
		private class AnonymousClassIDomainPackageConsumer : IDomainPackageConsumer
		{
			public virtual void  consumeDomainPackage(IDomainPackage domainPackage)
			{
				// Only packages whose DBMS equals the given code contribute domains; the rest are
				// ignored.
				if (domainPackage.DBMS == DBMS)
					domainPackage.enumerateDomains(new AnonymousClassIDomainConsumer(this));
			}
			private class AnonymousClassIDomainConsumer : IDomainConsumer
			{
				private AnonymousClassIDomainPackageConsumer enclosingInstance;
				public AnonymousClassIDomainPackageConsumer Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				internal AnonymousClassIDomainConsumer(AnonymousClassIDomainPackageConsumer enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(AnonymousClassIDomainPackageConsumer enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				public virtual void  consumeDomain(IDomain domain)
				{
					Enclosing_Instance.Enclosing_Instance.m_domainVector.Add(domain);
				}
			}
			private sbyte DBMS;
			private DomainIterator enclosingInstance;
			public DomainIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal AnonymousClassIDomainPackageConsumer(sbyte DBMS, DomainIterator enclosingInstance)
			{
				InitBlock(DBMS, enclosingInstance);
			}
			private void  InitBlock(sbyte DBMS, DomainIterator enclosingInstance)
			{
				this.DBMS = DBMS;
				this.enclosingInstance = enclosingInstance;
			}
		}
		
		/// <summary> Constructs an instance of this class using the specified dboms, IModelStoreInteractionAdvisor, IUserInteractionConnection and the IDataModel
		/// *
		/// </summary>
		/// <param name="DBMS">the DBMS name
		/// 
		/// </param>
		/// <param name="advisor">the provided IModelStoreInteractionAdvisor instance
		/// 
		/// </param>
		/// <param name="userInteractionConnection">the provided IUserInteractionConnection instance
		/// 
		/// </param>
		public DomainIterator(System.SByte DBMS, IDataModel dataModel, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_domainVector = new System.Collections.ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			dataModel.enumerateDomainPackages(new AnonymousClassIDomainPackageConsumer1(DBMS, this));
			m_domainEnumeration = m_domainVector.GetEnumerator();
		}
		private class AnonymousClassIDomainPackageConsumer1 : IDomainPackageConsumer
		{
			public virtual void  consumeDomainPackage(IDomainPackage domainPackage)
			{
				if (domainPackage.DBMS == DBMS)
					domainPackage.enumerateDomains(new AnonymousClassIDomainConsumer(this));
			}
			private class AnonymousClassIDomainConsumer : IDomainConsumer
			{
				private AnonymousClassIDomainPackageConsumer1 enclosingInstance;
				public AnonymousClassIDomainPackageConsumer1 Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				internal AnonymousClassIDomainConsumer(AnonymousClassIDomainPackageConsumer1 enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(AnonymousClassIDomainPackageConsumer1 enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				public virtual void  consumeDomain(IDomain domain)
				{
					Enclosing_Instance.Enclosing_Instance.m_domainVector.Add(domain);
				}
			}
			private sbyte DBMS;
			private DomainIterator enclosingInstance;
			public DomainIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal AnonymousClassIDomainPackageConsumer1(sbyte DBMS, DomainIterator enclosingInstance)
			{
				InitBlock(DBMS, enclosingInstance);
			}
			private void  InitBlock(sbyte DBMS, DomainIterator enclosingInstance)
			{
				this.DBMS = DBMS;
				this.enclosingInstance = enclosingInstance;
			}
		}
		
		/// <summary> Interrogates the Domain Iterator and determines if it contains a new element not yet acceessed. 
		/// </summary>
		/// <returns> If the enumeration contains and element which has not been next()'ed  - returns true, ortherwise returns false
		/// 
		/// </returns>
		public virtual bool hasMore()
		{
		    // Advances only when no unread element is pending, so repeated calls are idempotent,
		    // unlike the other iterators here.
		    return moved || (moved = m_domainEnumeration.MoveNext());
		}
		
		/// <summary> Called to fetch a viable IDomainInteraction from the iterator. As we enumerate over database schemas, if 
		/// the operation null is thrown from the underlying enumeration, we return a null as well. 
		/// </summary>
		/// <returns> an IDomainInteraction implementor constructed from the connection information or a null if the operation cannot be completed
		/// 
		/// </returns>
		public virtual IDomainInteraction next()
		{
            // Without a pending advance, next() returns null instead of reading Current, so
            // hasMore must be called first.
            if (moved)
            {
                // reset the flag
                moved = false;
                if (nextElementsIsDomain)
                {
                    IDomain domain = (IDomain)m_domainEnumeration.Current;
                    DomainInteractionTransitoryAdapter domainInteraction = new DomainInteractionTransitoryAdapter(domain, this.m_advisor, m_userInteractionConnection);
                    return domainInteraction;
                }
                else
                {
                    // The column is wrapped as a void-domain entry, and the flag flips so that
                    // every later element is read as an IDomain.
                    IColumn column = (IColumn)m_domainEnumeration.Current;
                    VoidDomainInteractionTransitoryAdapter voidDomainInteraction = new VoidDomainInteractionTransitoryAdapter(column, this.m_advisor, m_userInteractionConnection);
                    nextElementsIsDomain = true;
                    return voidDomainInteraction;
                }
            }
            else 
                return null;
		}
	}
}
