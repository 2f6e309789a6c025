/*
 * Wraps a Rose module as an IUMLComponent and exposes its module dependencies and the control
 * state of the subsystem that owns it. The private RoseModule accessor casts the wrapped element
 * and pushes it through StackUsingQueue.pushIntoRCWStack on each read. The static getNativeObject
 * unwraps another component the same way, which lets two modules be linked.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using Interop.Rational.RationalRose;
using StackUsingQueue = com.rational.rose.dm.util.collections.StackUsingQueue;
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent
{
	
	internal class DublinComponent:DublinItem, IUMLComponent
	{
		public virtual System.String ToolName
		{
			set
			{
				// This property is write-only, and the tool name is stored as the module's
				// assigned language.
				RoseModule.AssignedLanguage = value;
			}
			
		}
		public virtual IUMLModuleDependency[] ModuleDependencies
		{
			get
			{
				return DublinUtility.collectionToArray(RoseModule.GetDependencies());
			}
			
		}
		public virtual bool Controlled
		{
			get
			{
				// Control, load, lock and modify states come from the module's parent subsystem,
				// not the module itself, so modules under the same subsystem report the same
				// values.
				return RoseModule.ParentSubsystem.IsControlled();
			}
			
		}
		public virtual bool Loaded
		{
			get
			{
				return RoseModule.ParentSubsystem.IsLoaded();
			}
			
		}
		public virtual bool Locked
		{
			get
			{
				return RoseModule.ParentSubsystem.IsLocked();
			}
			
		}
		public virtual bool Modifiable
		{
			get
			{
				return RoseModule.ParentSubsystem.IsModifiable();
			}
			
		}
		private IRoseModule RoseModule
		{
			get
			{
				IRoseModule roseModule = (IRoseModule) (RoseElement);
				StackUsingQueue.pushIntoRCWStack(roseModule);
				return roseModule;
			}
			
		}
		
		internal DublinComponent(IRoseModule module):base(module)
		{
		}
		
		public virtual IUMLModuleDependency addModuleDependency(IUMLComponent supplierComponent)
		{
			// The supplier is unwrapped to its Rose module, and this module gets a visibility
			// relationship to it. The new relationship is wrapped without being pushed.
			RoseModule roseDependentModule = (RoseModule) getNativeObject(supplierComponent);
			StackUsingQueue.pushIntoRCWStack(roseDependentModule);
			return new DublinModuleDependency(RoseModule.AddVisibilityRelationship(roseDependentModule));
		}
		
		public virtual IUMLModuleDependency getModuleDependency(System.String moduleDependencyName)
		{
			RoseModuleVisibilityRelationship moduleDependency = RoseModule.GetDependencies().GetFirst(moduleDependencyName);
			StackUsingQueue.pushIntoRCWStack(moduleDependency);
			return new DublinModuleDependency(moduleDependency);
		}
		
		public virtual bool removeModuleDependency(System.String moduleDependencyId)
		{
			
			// Looks the dependency up by unique ID, not by name, and returns
			// DeleteVisibilityRelationship's result as the success flag.
			IRoseModuleVisibilityRelationship moduleDependency = RoseModule.GetDependencies().GetWithUniqueID(moduleDependencyId);
			StackUsingQueue.pushIntoRCWStack(moduleDependency);
			
			RoseModuleVisibilityRelationship moduleDependencyToBeDeleted = (RoseModuleVisibilityRelationship) moduleDependency;
			return RoseModule.DeleteVisibilityRelationship(moduleDependencyToBeDeleted);
		}
		
		internal static IRoseModule getNativeObject(IUMLComponent umlComponent)
		{
			IRoseModule rcwModule = (IRoseModule) (umlComponent.PlatformObject);
			StackUsingQueue.pushIntoRCWStack(rcwModule);
			return rcwModule;
		}
	}
}
