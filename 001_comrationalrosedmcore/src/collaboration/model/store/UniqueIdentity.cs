using System;
namespace com.rational.rose.dm.core.collaboration.model.store
{
	/// <summary> An element identity; two identities are equal when they carry the same
	/// identifier, and an identity without identifier equals only other ones without.
	/// </summary>
	public class UniqueIdentity : IUniqueIdentity
	{
		private System.String identifier;
		
		virtual public System.String Identifier
		{
			get
			{
				return identifier;
			}
			
		}
		
		internal UniqueIdentity(System.String identifier)
		{
			this.identifier = identifier;
		}
		
		public virtual bool hasIdentifier()
		{
			return identifier != null && identifier.Length > 0;
		}
		
		public virtual bool hasNoIdentifier()
		{
			return !hasIdentifier();
		}
		
		public override bool Equals(System.Object object_Renamed)
		{
			IUniqueIdentity other = object_Renamed as IUniqueIdentity;
			if (other == null)
				return false;
			if (hasNoIdentifier())
				return other.hasNoIdentifier();
			return identifier.Equals(other.Identifier);
		}
		
		public override int GetHashCode()
		{
			return hasIdentifier() ? identifier.GetHashCode() : 0;
		}
		
		public override System.String ToString()
		{
			return identifier;
		}
	}
}
