/*
 * Read-only flags, such as Yes, Cancel and Stop, returned by the IUserInteractionConnection
 * dialogs and prompts.
 */
using com.rational.rose.dm.core.feature.services;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface IUserInteractionReturnResult 
	{
		bool Ok
		{
			get;
		}
		bool Cancel 
		{
			get;
		}
		bool Yes 
		{
			get;
		}
		bool No 
		{
			get;
		}
		bool Stop 
		{
			get;
		}
	}
}
