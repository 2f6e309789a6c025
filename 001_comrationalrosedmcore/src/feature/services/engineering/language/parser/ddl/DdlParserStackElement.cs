using SSVParseLib;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	/// <summary>
	/// A parse tree node: the production that built it (0 for a shifted token) and the nodes of
	/// the production's right side, in order.
	/// </summary>
	public class DdlParserStackElement : SSYaccStackElement
	{
		private int prodID;
		private int index;
		private long streamPos;
		private DdlParserStackElement[] subTree;

		public DdlParserStackElement(int prodID, int index, long streamPos)
		{
			this.prodID = prodID;
			this.index = index;
			this.streamPos = streamPos;
		}

		public virtual int ProdID
		{
			get
			{
				return prodID;
			}
		}

		public virtual void createSubTree(int size)
		{
			subTree = new DdlParserStackElement[size];
		}

		public virtual void addSubTree(int i, DdlParserStackElement element)
		{
			subTree[i] = element;
		}

		/// <summary>
		/// Null past the last node, and for a token.
		/// </summary>
		public virtual DdlParserStackElement getSubTree(int i)
		{
			if (subTree == null || i >= subTree.Length)
				return null;
			return subTree[i];
		}

		public virtual int getSubTreeSize()
		{
			return subTree == null ? 0 : subTree.Length;
		}
	}
}
