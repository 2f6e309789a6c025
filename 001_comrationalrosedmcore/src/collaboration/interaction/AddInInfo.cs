/*
 * Provides process-wide add-in services through one lazily created instance. These are the install
 * directory, read once from the local-machine registry; resource loaders built from a DLL in that
 * directory; an interaction-events object that counts nested disables; and a platform marker that
 * can be set once. Callers reach the instance through queryAddInInfo. The resource loaders call
 * queryInstallDirectory, so the registry value is read before the first loader is built. The two
 * static platform objects differ only in their ToString text.
 */
using System;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.util.resources;
using Microsoft.Win32;
namespace com.rational.rose.dm.core.collaboration.interaction 
{
	/// <summary>
	/// AddIn information provider
	/// </summary>
	public class AddInInfo 
	{			
		/// <summary>
		/// Singleton instance
		/// </summary>
		private static AddInInfo s_infoProvider;	
		/// <summary>
		/// Rose GUI resources
		/// </summary>
		private ResourceLoader m_guiResourceLoader;		    
		/// <summary>
		/// Install directory
		/// </summary>
		private string m_installDirectory;					
		/// <summary>
		/// DMEngine's events provider
		/// </summary>
		private IInteractionEvents m_interactionEvents;	
		/// <summary>
		/// Target platform (Dublin, Reno etc)
		/// </summary>
		private RosePlatform m_platform;					

		/// <summary>
		/// Misc resources similar to GUI but do not contain dialogs etc.
		/// </summary>
		private ResourceLoader m_resourceLoader;

		/// <summary>
		/// Rose Dublin aka Mauna Loa
		/// </summary>
		public static AddInInfo.RosePlatform ROSE_DUBLIN = new AnonymousClassRosePlatform();
		/// <summary>
		/// Rose Reno aka Rainier
		/// </summary>
		public static AddInInfo.RosePlatform ROSE_RENO = new AnonymousClassRosePlatform1();

		public virtual AddInInfo.RosePlatform Platform
		{				
			get
			{
				return m_platform;
			}
			
			set
			{	
				// Only the first non-null assignment sticks: after setting ROSE_RENO, a later set
				// to ROSE_DUBLIN is ignored, while assigning null leaves the property open to a
				// later set.
				if (m_platform == null)
				{
					this.m_platform = value;
				}
			}			
		}
		
		public virtual void performSystemCleanup()
		{
			performSystemCleanup(false);
		}
		
		/// <summary>
		/// Since we're using the same VM now in Reno, this will only Garbarge Collect if you tell it, passing
		/// "false" will do nothing.
		/// </summary>
		/// <param name="force"></param>
		public virtual void performSystemCleanup(bool force)
		{
			if(force)
			{
				GC.Collect();
			}
		}
		
		public virtual ResourceLoader queryGuiResourceLoader()
		{
			lock(this)
			{
				if (m_guiResourceLoader == null)
				{
					try
					{				
						// If the manifest resource is missing, the field stays null, so the method
						// returns null and tries to build the loader again on the next call.
						m_guiResourceLoader = new ResourceLoader(queryInstallDirectory() + "\\RoseDataModelerResources.Dll");
					}				
					catch (System.Resources.MissingManifestResourceException)
					{					
						//do nothing					
					}
				}
			}
			
			return m_guiResourceLoader;
		}
		
		public virtual string queryInstallDirectory()
		{			
			// The unlocked check skips locking once the path is cached, and the second check
			// inside the lock keeps racing first callers to a single registry read.
			if (m_installDirectory == null)
			{
				lock(this)
				{
					if (m_installDirectory == null)
					{
						// OpenSubKey returns null when the key is absent, so the key must exist
						// for the next line to read InstallDir.
						RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryConsts_Fields.DATA_MODELER_REG_KEY_ROOT);
						m_installDirectory = (string)key.GetValue("InstallDir");
					}	 				
				}
			}

			return m_installDirectory;
		}
		
		public virtual IInteractionEvents queryInteractionEvents()
		{
			lock(this)
			{
				if (m_interactionEvents == null)
				{
					// Created once per AddInInfo, so every caller shares the same disable counter.
					m_interactionEvents = new AnonymousClassIInteractionEvents(this);
				}
			}
			
			return m_interactionEvents;
		}
		
		public virtual ResourceLoader queryResourceLoader()
		{
			lock(this)
			{
				if (m_resourceLoader == null)
				{
					try
					{				
						// Loads the same DLL as queryGuiResourceLoader but keeps a separate loader
						// instance, with the same null-on-missing-resource behaviour.
						m_resourceLoader = new ResourceLoader(queryInstallDirectory() + "\\RoseDataModelerResources.Dll");
					}				
					catch (System.Resources.MissingManifestResourceException)
					{					
						//do nothing					
					}
				}
			}
			return m_resourceLoader;
		}
		
		public static AddInInfo queryAddInInfo()
		{
			// Locking on the type object ensures concurrent first callers create only one
			// instance.
			lock(typeof(AddInInfo))
			{
				if (s_infoProvider == null)
				{
					s_infoProvider = new AddInInfo();
				}				
			}

			return s_infoProvider;
		}
		
		public static IRoseDataModelerEngine queryRoseEngine()
		{
			// Builds a new engine on every call instead of caching one.
			return new RoseDataModelerEngine();
		}
		
		/// <summary>
		/// Private, so instances come only from queryAddInInfo.
		/// </summary>
		private AddInInfo()
		{
				}
	
		public class RosePlatform 
		{
		
			public RosePlatform()
			{
						}
		}

		private class AnonymousClassIInteractionEvents 
					: IInteractionEvents
		{
			public AnonymousClassIInteractionEvents(AddInInfo enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			
			private void  InitBlock(AddInInfo enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			
			private AddInInfo enclosingInstance;
			public AddInInfo Enclosing_Instance
			{
				
				 get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Counts nested disables, and handling counts as enabled only at zero: two disables
			/// followed by one enable leave it at 1, still disabled.
			/// </summary>
			private int m_disableCount;
			
			public virtual void disableExternalEventHandling()
			{
				m_disableCount = m_disableCount + 1;
			}
			
			public virtual void enableExternalEventHandling()
			{
				m_disableCount = m_disableCount - 1;
			}
			
			public bool ExternalEventHandlingEnabled
			{
				
				 get
				{
					return 0 == m_disableCount;
				}
				
			}
		}

		private class AnonymousClassRosePlatform : RosePlatform
		{
			public override string ToString()
			{
				return "Mauna Loa";
			}
		}
		
		private class AnonymousClassRosePlatform1 : RosePlatform
		{
			public override string ToString()
			{
				return "Rainier";
			}
		}
	}
}
