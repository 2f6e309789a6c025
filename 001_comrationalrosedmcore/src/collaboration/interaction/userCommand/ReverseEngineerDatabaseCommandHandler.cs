/*
 * Reverse-engineer command with no logic of its own: its constructor hands entity code 4,
 * FeatureDescriptor's database entity, to AbstractReverseEngineerCommandHandler, which does the
 * work.
 */
using System;
using System.CodeDom.Compiler;
using OleDbException = System.Data.OleDb.OleDbException;
using DBNull = System.DBNull;
using com.rational.rose.dm.core;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
using com.rational.rose.dm.core.engine;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class ReverseEngineerDatabaseCommandHandler:AbstractReverseEngineerCommandHandler
	{
		public ReverseEngineerDatabaseCommandHandler():base(4)
		{
		}
	}
}
