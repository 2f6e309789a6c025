using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;
	
	/// <summary> An IMacroStore defines a interface to objects that contain complex logic in the
	/// context of generating template script.
	/// </summary>
	public interface IMacroStore
	{
		/// <summary>
		/// Macros are looked up by name. ITemplateMacro exposes that name through its Name
		/// property.
		/// </summary>
		ITemplateMacro getMacro(System.String name);
		void  addMacro(ITemplateMacro macro);
	}
}
