/*
 * Adapts a Rational Rose application object, reached through COM interop, to the data modeler's
 * IDataModelerApplication interface. The constructor stores the Rose application, and the query
 * methods wrap what Rose hands back: items in DublinItem, the current model in DublinModel, and
 * add-ins through DublinAddIn.createWrapperForAddIn. translateModifyReasonCode turns a numeric
 * Rose modify reason into one of several small private classes, each holding the old value and a
 * back reference to this application. After cleanUp clears the stored reference, methods that call
 * into Rose throw NullReferenceException.
 */
using System;
using IRoseAddInManager  = Interop.Rational.RationalRose.IRoseAddInManager;
using IRoseAddInCollection = Interop.Rational.RationalRose.IRoseAddInCollection;
using IRoseAddIn = Interop.Rational.RationalRose.IRoseAddIn;
using IRoseApplication  = Interop.Rational.RationalRose.IRoseApplication;
using IRoseItem = Interop.Rational.RationalRose.IRoseItem;
using IRoseModel = Interop.Rational.RationalRose.IRoseModel;

using IAdditionalInvocationInfo = com.rational.rose.dm.core.engine.IAdditionalInvocationInfo;
using INameChanged = com.rational.rose.dm.core.engine.INameChanged;
using ILanguageChanged = com.rational.rose.dm.core.engine.ILanguageChanged;
using ICardinalityChanged = com.rational.rose.dm.core.engine.ICardinalityChanged;
using IAggregationChanged = com.rational.rose.dm.core.engine.IAggregationChanged;
using IEndPointChanged = com.rational.rose.dm.core.engine.IEndPointChanged;
using ITypeChanged = com.rational.rose.dm.core.engine.ITypeChanged;
using IInitialValueChanged = com.rational.rose.dm.core.engine.IInitialValueChanged;
using IStereotypeChanged = com.rational.rose.dm.core.engine.IStereotypeChanged;
using IContextChanged = com.rational.rose.dm.core.engine.IContextChanged;

using IDataModelerAddIn = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerAddIn;
using IDataModelerApplication = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerApplication;
using IDataModelerItem = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem;
using IDataModelerModel = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerModel;
using StackUsingQueue = com.rational.rose.dm.util.collections.StackUsingQueue;

namespace com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication
{
	
	
	public class DublinApplication : IDataModelerApplication
	{

		/// <summary>
		/// The cast throws InvalidCastException for any object that is not an IRoseApplication; a
		/// null argument passes and leaves the wrapper unusable.
		/// </summary>
		public DublinApplication(System.Object roseApplication)
		{
			m_roseApplication = (IRoseApplication) roseApplication;
		}

		/// <summary>
		/// Only drops this wrapper's reference; queryActiveModel, queryAddIn and writeLogMessage
		/// must not be called afterwards.
		/// </summary>
		public virtual void  cleanUp()
		{
			if (m_roseApplication != null)
				m_roseApplication = null;
		}

		/// <summary>
		/// The cast requires an IRoseItem, and each call builds a new DublinItem, so two calls for
		/// the same Rose item give two distinct wrappers.
		/// </summary>
		public virtual IDataModelerItem fromRoseItem(System.Object roseItem)
		{
			return new DublinItem(this, (IRoseItem) roseItem);
		}

		public virtual IDataModelerItem fromRoseItemAndParent(System.Object roseItem, System.Object roseItemParent)
		{
			
			
			return null;
		}

		/// <summary>
		/// Reads CurrentModel from Rose on every call and wraps it in a fresh DublinModel, so the
		/// result reflects whichever model is current at call time.
		/// </summary>
		public virtual IDataModelerModel queryActiveModel()
		{
			return new DublinModel(this, m_roseApplication.CurrentModel);
		}

		/// <summary>
		/// If the add-in is not found, the AddInNotFoundException from createWrapperForAddIn
		/// propagates to the caller.
		/// </summary>
		public virtual IDataModelerAddIn queryAddIn(System.String addInName)
		{
			IRoseAddInManager addInManager = m_roseApplication.AddInManager;
			IDataModelerAddIn wrapper = DublinAddIn.createWrapperForAddIn(addInManager, addInName);
			// The manager is pushed only after the wrapper has been built.
			StackUsingQueue.pushIntoRCWStack(addInManager);
			addInManager = null;
			return wrapper;
		}

		public virtual System.Object toRoseApplication()
		{
			return m_roseApplication;
		}

		/// <summary>
		/// Codes 1 to 8 and 10 each select one change class; 9 and every other code fall to the
		/// default and yield null. For example, code 5 builds an end-point change whose
		/// PreviousContext returns the same object passed as oldItem.
		/// </summary>
		public virtual IAdditionalInvocationInfo translateModifyReasonCode(int roseReasonCode, System.Object oldItem)
		{
			IAdditionalInvocationInfo info;
			switch (roseReasonCode)
			{
				case 1: 
				{
					info = new AnonymousClassINameChanged(oldItem, this);
					break;
				}
				
				case 2: 
				{
					info = new AnonymousClassILanguageChanged(oldItem, this);
					break;
				}
				
				case 3: 
				{
					info = new AnonymousClassICardinalityChanged(oldItem, this);
					break;
				}
				
				case 4: 
				{
					info = new AnonymousClassIAggregationChanged(oldItem, this);
					break;
				}
				
				case 5: 
				{
					info = new AnonymousClassIEndPointChanged(oldItem, this);
					break;
				}

				case 6: 
				{
					info = new AnonymousClassITypeChanged(oldItem, this);
					break;
				}
				
				case 7: 
				{
					info = new AnonymousClassIInitialValueChanged(oldItem, this);
					break;
				}
				
				case 8: 
				{
					// The stereotype class casts oldItem to string, so for code 8 a non-null
					// oldItem of any other type throws InvalidCastException here.
					info = new AnonymousClassIStereotypeChanged(oldItem, this);
					break;
				}
				
				case 10: 
				{
					info = new AnonymousClassIContextChanged(oldItem, this);
					break;
				}
				
				// Callers must be ready for a null result on an unmapped code.
				default: 
				{
					
					if (oldItem != null)
					{
					}
					info = null;
					break;
				}
				
			}
			return info;
		}

		public virtual void  writeLogMessage(System.String message)
		{
			// Messages are passed straight to Rose's error log.
			m_roseApplication.WriteErrorLog(message);
		}

		/// <summary>
		/// Returns null for every identifier, so callers get no services from this platform.
		/// </summary>
		public virtual System.Object queryService(System.Object serviceIdentifier)
		{
			return null;
		}

		/// <summary>
		/// Exceptions from cleanUp are swallowed because an exception thrown from a finalizer would
		/// escape on the finalizer thread.
		/// </summary>
		~DublinApplication()
		{
			try
			{
				cleanUp();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Set once by the constructor and cleared only by cleanUp; every Rose call in this class
		/// goes through it.
		/// </summary>
		private IRoseApplication m_roseApplication;

		/// <summary>
		/// Keeps the old value but exposes only the enclosing application; the same shape is
		/// repeated for the language, cardinality, aggregation, type and initial-value classes.
		/// </summary>
		private class AnonymousClassINameChanged:INameChanged
		{
			public AnonymousClassINameChanged(System.Object oldItem, DublinApplication enclosingInstance)
			{
				InitBlock(oldItem, enclosingInstance);
			}
			private void  InitBlock(System.Object oldItem, DublinApplication enclosingInstance)
			{
				this.oldItem = oldItem;
				this.enclosingInstance = enclosingInstance;
				if (oldItem != null)
				{
				}
			}
			private System.Object oldItem;
			private DublinApplication enclosingInstance;
			/// <summary>
			/// Gives the receiver of the change record a route back to the application that created
			/// it.
			/// </summary>
			public DublinApplication Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}

		private class AnonymousClassILanguageChanged:ILanguageChanged
		{
			public AnonymousClassILanguageChanged(System.Object oldItem, DublinApplication enclosingInstance)
			{
				InitBlock(oldItem, enclosingInstance);
			}
			private void  InitBlock(System.Object oldItem, DublinApplication enclosingInstance)
			{
				this.oldItem = oldItem;
				this.enclosingInstance = enclosingInstance;
				if (oldItem != null)
				{
				}
			}
			private System.Object oldItem;
			private DublinApplication enclosingInstance;
			public DublinApplication Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}

		private class AnonymousClassICardinalityChanged:ICardinalityChanged
		{
			public AnonymousClassICardinalityChanged(System.Object oldItem, DublinApplication enclosingInstance)
			{
				InitBlock(oldItem, enclosingInstance);
			}
			private void  InitBlock(System.Object oldItem, DublinApplication enclosingInstance)
			{
				this.oldItem = oldItem;
				this.enclosingInstance = enclosingInstance;
				if (oldItem != null)
				{
				}
			}
			private System.Object oldItem;
			private DublinApplication enclosingInstance;
			public DublinApplication Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}

		private class AnonymousClassIAggregationChanged:IAggregationChanged
		{
			public AnonymousClassIAggregationChanged(System.Object oldItem, DublinApplication enclosingInstance)
			{
				InitBlock(oldItem, enclosingInstance);
			}
			private void  InitBlock(System.Object oldItem, DublinApplication enclosingInstance)
			{
				this.oldItem = oldItem;
				this.enclosingInstance = enclosingInstance;
				if (oldItem != null)
				{
				}
			}
			private System.Object oldItem;
			private DublinApplication enclosingInstance;
			public DublinApplication Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}

		/// <summary>
		/// Unlike the simpler classes, this one also exposes the old value through PreviousContext.
		/// </summary>
		private class AnonymousClassIEndPointChanged:IEndPointChanged
		{
			public AnonymousClassIEndPointChanged(System.Object oldItem, DublinApplication enclosingInstance)
			{
				InitBlock(oldItem, enclosingInstance);
			}
			private void  InitBlock(System.Object oldItem, DublinApplication enclosingInstance)
			{
				this.oldItem = oldItem;
				this.enclosingInstance = enclosingInstance;
                // The cast to object changes nothing, so m_oldContext holds the very reference
                // stored in oldItem.
                this.m_oldContext = (System.Object)oldItem;
			}
			private System.Object oldItem;
			private DublinApplication enclosingInstance;
			private System.Object m_oldContext;
			public DublinApplication Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}

			public System.Object PreviousContext
			{
				get
				{
					return m_oldContext;
				}
				
			}
			/// <summary>
			/// Clears the held reference during finalization; oldItem still refers to the same
			/// object.
			/// </summary>
			~AnonymousClassIEndPointChanged()
			{
				if (m_oldContext != null)
					m_oldContext = null;
			}
		}

		private class AnonymousClassITypeChanged:ITypeChanged
		{
			public AnonymousClassITypeChanged(System.Object oldItem, DublinApplication enclosingInstance)
			{
				InitBlock(oldItem, enclosingInstance);
			}
			private void  InitBlock(System.Object oldItem, DublinApplication enclosingInstance)
			{
				this.oldItem = oldItem;
				this.enclosingInstance = enclosingInstance;
				if (oldItem != null)
				{
				}
			}
			private System.Object oldItem;
			private DublinApplication enclosingInstance;
			public DublinApplication Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}

		private class AnonymousClassIInitialValueChanged:IInitialValueChanged
		{
			public AnonymousClassIInitialValueChanged(System.Object oldItem, DublinApplication enclosingInstance)
			{
				InitBlock(oldItem, enclosingInstance);
			}
			private void  InitBlock(System.Object oldItem, DublinApplication enclosingInstance)
			{
				this.oldItem = oldItem;
				this.enclosingInstance = enclosingInstance;
				if (oldItem != null)
				{
				}
			}
			private System.Object oldItem;
			private DublinApplication enclosingInstance;
			public DublinApplication Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}

		/// <summary>
		/// Exposes the old stereotype as a string; a null oldItem gives a null PreviousStereotype.
		/// </summary>
		private class AnonymousClassIStereotypeChanged:IStereotypeChanged
		{
			public AnonymousClassIStereotypeChanged(System.Object oldItem, DublinApplication enclosingInstance)
			{
				InitBlock(oldItem, enclosingInstance);
			}
			private void  InitBlock(System.Object oldItem, DublinApplication enclosingInstance)
			{
				this.oldItem = oldItem;
				this.enclosingInstance = enclosingInstance;
                m_oldStereotype = (System.String)oldItem;
			}
			private System.Object oldItem;
			private DublinApplication enclosingInstance;
			private System.String m_oldStereotype;
			public DublinApplication Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public System.String PreviousStereotype
			{
				get
				{
					return m_oldStereotype;
				}
				
			}
		}

		/// <summary>
		/// Built for reason code 10 and mirrors the end-point class: PreviousContext returns the
		/// oldItem reference unchanged.
		/// </summary>
		private class AnonymousClassIContextChanged:IContextChanged
		{
			public AnonymousClassIContextChanged(System.Object oldItem, DublinApplication enclosingInstance)
			{
				InitBlock(oldItem, enclosingInstance);
			}
			private void  InitBlock(System.Object oldItem, DublinApplication enclosingInstance)
			{
				this.oldItem = oldItem;
				this.enclosingInstance = enclosingInstance;
                this.m_oldContext = (System.Object)oldItem;
			}
			private System.Object oldItem;
			private DublinApplication enclosingInstance;
			private System.Object m_oldContext;
			public DublinApplication Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}

			public System.Object PreviousContext
			{
				get
				{
					return m_oldContext;
				}
				
			}
			/// <summary>
			/// Clears m_oldContext only; the object stays reachable through oldItem until this
			/// instance is collected.
			/// </summary>
			~AnonymousClassIContextChanged()
			{
				if (m_oldContext != null)
					m_oldContext = null;
			}
		}
	}
}
