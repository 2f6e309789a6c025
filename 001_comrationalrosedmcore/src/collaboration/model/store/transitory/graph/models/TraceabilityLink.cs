/*
 * An immutable link to a source: its identity, a signed byte source type and an optional cached
 * source name, all fixed at construction. Defined is true here and NotDefined is its negation, so
 * a subclass only needs to override Defined.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models
{
	
	public class TraceabilityLink:ITraceabilityLink
	{
		private const string UNDEFINED_SOURCE_CACHED_NAME = "";
		
		private string sourceCachedName;
		
		private IUniqueIdentity sourceUniqueIdentity;
		
		private sbyte sourceType;
		
		public virtual string SourceCachedName
		{
			get
			{
				return sourceCachedName;
			}
			
		}
		public virtual bool Defined
		{
			get
			{
				return true;
			}
		}
		public virtual bool NotDefined
		{
			get
			{
				return !Defined;
			}
		}
		public virtual IUniqueIdentity SourceUniqueIdentity
		{
			get
			{
				return sourceUniqueIdentity;
			}
		}
		public virtual sbyte SourceType
		{
			get
			{
				return sourceType;
			}
			
		}
		
		/// <summary>
		/// Builds a link with a new identity from UniqueIdentityFactory and no cached name.
		/// </summary>
		internal TraceabilityLink(sbyte sourceType):this(UniqueIdentityFactory.createUniqueIdentity(), sourceType)
		{
		}
		
		internal TraceabilityLink(IUniqueIdentity sourceUniqueIdentity, sbyte sourceType):this(sourceUniqueIdentity, sourceType, UNDEFINED_SOURCE_CACHED_NAME)
		{
		}
		
		internal TraceabilityLink(IUniqueIdentity sourceUniqueIdentity, sbyte sourceType, string sourceCachedName)
		{
			this.sourceUniqueIdentity = sourceUniqueIdentity;
			this.sourceType = sourceType;
			this.sourceCachedName = sourceCachedName;
		}
		
		/// <summary>
		/// Compares by reference against the constant, not by content, so only a link built without
		/// a name reports false.
		/// </summary>
		public virtual bool hasSourceCachedName()
		{
			return !object.ReferenceEquals(sourceCachedName, UNDEFINED_SOURCE_CACHED_NAME);
		}
	}
}
