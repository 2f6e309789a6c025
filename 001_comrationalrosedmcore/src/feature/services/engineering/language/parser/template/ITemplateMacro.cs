using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	
	/// <summary> An ITemplateMacro defines a behavior that is executed when a macro
	/// is referenced in the execution of a template.
	/// </summary>
	public interface ITemplateMacro
	{
		System.String Name
		{
			get;
			
		}
		
		/// <summary> Evaluates the code contained withing the macro and produces a 
		/// parameter.  This may have three affects: 1) It may leave the
		/// parameter unchanged.  2) It may change the parameter. 3) It
		/// may add a result to the parameter.
		/// </summary>
		/// <param name="parameters">A ParameterCollection containing
		/// the parameters passed to the macro.
		/// </param>
		Parameter eval(ParameterCollection parameters);
	}
}
