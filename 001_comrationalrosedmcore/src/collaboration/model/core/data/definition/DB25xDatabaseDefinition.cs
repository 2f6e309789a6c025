/*
 * Database definition that inherits DB2DatabaseDefinition and overrides only queryLanguage,
 * returning a one-element array holding 2.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	
	/// <summary> DB25xDatabaseDefinition
	/// 
	/// </summary>
	public class DB25xDatabaseDefinition:DB2DatabaseDefinition
	{
		override public System.SByte[] queryLanguage()
		{
			return new System.SByte[]{2};
		}
	}
}
