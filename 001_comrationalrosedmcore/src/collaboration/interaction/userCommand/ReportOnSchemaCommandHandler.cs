/*
 * Report command whose entity code is 11, FeatureDescriptor's schema entity;
 * AbstractReportCommandHandler does the actual work.
 */
using System.CodeDom.Compiler;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class ReportOnSchemaCommandHandler:AbstractReportCommandHandler
	{
		public ReportOnSchemaCommandHandler():base(11)
		{
		}

		/// <summary>
		/// When the base needs a context, this supplies the active model's selected schemas as the
		/// items.
		/// </summary>
		protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
		{
			return roseApp.queryActiveModel().querySelectedSchemas();
		}
	}
}
