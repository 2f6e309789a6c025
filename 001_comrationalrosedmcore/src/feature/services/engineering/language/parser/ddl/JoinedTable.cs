/*
 * A join of two table expressions: it takes its correlation name from the left side, else from the
 * right, and passes view dependencies down to whichever sides are present.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	public class JoinedTable:TableExpression
	{
		private TableExpression right_table;
		private TableExpression left_table;

		public JoinedTable(TableExpression left, TableExpression right)
		{
			left_table = left;
			right_table = right;
			
			// The right side is consulted only when the left expression itself is null, so a left
			// side whose correlation name is null passes that null on.
			if (left != null)
				setCorrelationName(left_table.getCorrelationName());
			else if (right != null)
				setCorrelationName(right_table.getCorrelationName());
			else
				setCorrelationName("XXXXX");
		}

		public override void  addDependencies(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view)
		{
			if (left_table != null)
				left_table.addDependencies(view);
			if (right_table != null)
				right_table.addDependencies(view);
		}
	}
}
