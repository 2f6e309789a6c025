/*
 * Internal SSYaccTable subclass holding two integer arrays, m_prodData and m_rowData.
 */
using SSVParseLib;

internal class TestOracleYaccTable : SSYaccTable
{
	private int[] m_prodData;
	private int[] m_rowData;
}
