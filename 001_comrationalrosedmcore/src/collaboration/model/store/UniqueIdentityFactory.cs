using System;
namespace com.rational.rose.dm.core.collaboration.model.store
{
	/// <summary> Creates element identities.
	/// </summary>
	public class UniqueIdentityFactory
	{
		/// <summary> Creates an identity that has no identifier yet; its identifier reads "", as the
		/// callers that test a traceability link's source for "" expect.</summary>
		public static IUniqueIdentity createUniqueIdentity()
		{
			return new UniqueIdentity("");
		}
		
		/// <summary> Creates the identity of the given identifier; an empty identifier gives an
		/// identity without identifier.
		/// </summary>
		public static IUniqueIdentity createUniqueIdentity(System.String identifier)
		{
			return new UniqueIdentity(identifier);
		}
	}
}
