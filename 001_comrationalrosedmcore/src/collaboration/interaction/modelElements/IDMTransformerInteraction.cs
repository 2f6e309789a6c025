using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides service access to querying a Data Model to Object Model Transformer instance for
	/// state information or, furthermore, modifying the state of a DMTransformer instance.
	/// </summary>
	public interface IDMTransformerInteraction : ITransformerInteraction, IInteraction
	{
		/// <summary>
		/// Prefix is a free string; nothing in the signature limits its length or characters.
		/// </summary>
		string Prefix { get; set; }
		IOMPackageInteraction DestinationPackage { get; set; }
		bool IncludePrimaryKeys { get; set; }

		bool abort();
		bool commit();
		IOMPackageIterator queryAllAvailablePackages();
	}
}
