/*
 * The base contract for elements of the data model. Each element carries a name, a comment, a
 * stored name, a shortened name, a code name, user properties, a bit set, a modifiable flag, a
 * traceability link and a unique identity, and it can reach its owning data model. The
 * traceability link, stored name and unique identity each have a has method beside their getter.
 * The element is also a data graph vertex and accepts both data model visitors and data graph
 * visitors. The query methods report the maximum name and comment lengths and whether the current
 * name length is valid.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IAbstractDataModelElement:IDataModelVisitorAcceptor, 
                                               IDataGraphVertex, 
                                               IDataGraphVisitorAcceptor
	{
		System.Collections.BitArray BitSet{get; set; }
		
		string StoredName{get; set; }
		
		ITraceabilityLink TraceabilityLink{get; set; }
		
		bool Modifiable{get; set; }
		
		string ShortenName{get; set; }
		
		bool ShortenNameEngine{get; set; }
		
		System.Collections.ArrayList UserProperties{get; set; }
		
		bool ShortNameElement{get; }
		
		void  changed();
		
		string getComment();
		
		string getName();
		
		string getQualifiedName(int depth);
		
		IDataModel getOwningDataModel();
		
		IUniqueIdentity getUniqueIdentity();
		
		bool hasStoredName();
		
		bool hasTraceabilityLink();
		
		bool hasUniqueIdentity();
		
		int queryMaximumCommentLength();
		
		int queryMaximumNameLength();
		
		void  setComment(string comment);
		
		void  setAsModifiable();
		
		void  setAsNotModifiable();
		
		void  setName(string name);
		
		void  setUniqueIdentity(IUniqueIdentity uniqueIdentity);
		
		void  setCodeName(string name, bool isChangeState);
		
		string getCodeName();
		
		bool queryNameLengthValid();
	}
}
