/*
 * Provides stateless helpers for the compare code: two name lookups over ArrayLists of IColumn,
 * and space padding for aligning text output.
 */
using System;
using System.Collections;
using System.Text;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	
	public class UtilityForCompare
	{
		public const int LEADING_LABEL_SIZE = 60;
		
		/// <summary>
		/// Matches the full column name ignoring case and stops at the first hit; an empty list
		/// gives false.
		/// </summary>
		public virtual bool findColumnFromAVectorList(IColumn columnToFind, System.Collections.ArrayList vColumnList)
		{
			
			System.String searchedColumnName = columnToFind.getName();
			bool found = false;
			
			for (int i = 0; i < vColumnList.Count; i++)
			{
				
				IColumn aColumnInList = (IColumn) vColumnList[i];
				if (searchedColumnName.ToUpper().Equals(aColumnInList.getName().ToUpper()))
				{
					found = true;
					break;
				}
			}
			
			return found;
		}
		
		/// <summary>
		/// When shortenNameSearch is true, the short name is matched ignoring case, and if that
		/// fails the full name is tried with an exact, case-sensitive match. When it is false, only
		/// the exact full-name check runs.
		/// </summary>
		public virtual bool findColumnFromColumnList(System.String colName, System.Collections.ArrayList vColumnList, bool shortenNameSearch)
		{
			bool found = false;
			for (int i = 0; i < vColumnList.Count; i++)
			{
				IColumn col = (IColumn) vColumnList[i];
				if (shortenNameSearch && col.ShortenName.ToUpper().Equals(colName.ToUpper()))
				{
					found = true;
					break;
				}
				else
				{
					if (col.getName().Equals(colName))
					{
						found = true;
						break;
					}
				}
			}
			
			return found;
		}
		
		/// <summary>
		/// Right-pads with spaces to 60 characters, so a 45-character string gets 15 spaces.
		/// Strings of 60 or more characters come back unchanged.
		/// </summary>
		public virtual System.String alignSourceOutput(System.String sourceString)
		{
			if (sourceString.Length < LEADING_LABEL_SIZE)
			{
				System.String spaceString = "";
				for (int j = 0; j < LEADING_LABEL_SIZE - sourceString.Length; j++)
				{
					spaceString += " ";
				}
				sourceString += spaceString;
			}
			StringBuilder strBuilder = new StringBuilder(sourceString);
			
			return strBuilder.ToString();
		}
	}
}
