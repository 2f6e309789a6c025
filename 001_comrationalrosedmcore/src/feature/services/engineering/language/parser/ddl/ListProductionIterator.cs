/*
 * Walks a chain of parser stack elements linked through the subtree at listElementPos and pushes
 * each list item onto a stack in the constructor, so items come back in reverse walk order through
 * MoveNext and Current.
 */
using System.Collections;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	public class ListProductionIterator
	{
		public ListProductionIterator(DdlParserStackElement listElem, int listProdID, int itemProdID, int listElementPos, int itemPos, bool zeroOrMore)
		{
			DdlParserStackElement runner = listElem;
			itemStack = new Stack();
			while (runner != null)
			{
				// An item production contributes its first subtree only when zeroOrMore is false;
				// any other production is stepped over without pushing anything.
				if (runner.ProdID == listProdID)
					itemStack.Push(runner.getSubTree(itemPos));
				else if (runner.ProdID == itemProdID && !zeroOrMore)
					itemStack.Push(runner.getSubTree(0));
				
				runner = runner.getSubTree(listElementPos);
			}
		}
		private Stack itemStack;
		
		public DdlParserStackElement Current
		{
			get
			{
				// Reading Current pops the item, so it must be read exactly once per MoveNext
				// call, because MoveNext only tests whether items remain and does not advance.
				return (DdlParserStackElement) itemStack.Pop();
			}
			
		}
		public bool MoveNext()
		{
			return itemStack.Count != 0;
		}
	}
}
