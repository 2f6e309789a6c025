using System;
using System.Resources;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.util.resources;
using Microsoft.Win32;

namespace com.rational.rose.dm.core.user
{
	/// <summary>
	/// The singleton GUIResources is responsible for providing GUI resources that do not belong
	/// to the application model
	/// </summary>
	public class GUIResources
	{
		/// <returns> the singleton instance of this class
		/// </returns>
		public static GUIResources queryGUIResources()
		{
			// The unlocked check skips the lock once the instance exists; the second check inside
			// the lock stops two threads that both saw null from each building an instance.
			if (s_infoProvider == null)
			{
				lock (typeof(GUIResources))
				{
					if (s_infoProvider == null)
						s_infoProvider = new GUIResources();
				}
			}
			return s_infoProvider;
		}

		/// <summary>
		/// Provide the name of the help file for the GUI.
		/// </summary>
		/// <returns> the name of the help file name. </returns>
		public virtual string queryHelpFileName()
		{

			if (m_helpFileName == null)
			{
				// Double-checked like the singleton, so the registry is read at most once per
				// instance once a name is stored.
				lock (this)
				{
					if (m_helpFileName == null)
					{
						RegistryKey mainKey = Registry.LocalMachine.OpenSubKey(RegistryConsts_Fields.ROSE_KEY_ROOT);
						// The registry value is concatenated as an object, so a missing value
						// yields a path starting with the backslash rather than a null name.
						m_helpFileName = mainKey.GetValue(RegistryConsts_Fields.HELP_DIR_VALUE) + @"\RoseDataModeler.hlp";
					}
				}
			}
			return m_helpFileName;

		}
		/// <summary>
		/// Provide access to a Resource loader that is associated with
		/// bitmaps and other resources related to the Data Modeler GUI.
		/// </summary>
		/// <returns> a ResourceLoader instance.
		/// </returns>
		public virtual ResourceLoader queryResourceLoader()
		{
			if (m_resourceLoader == null)
			{
				lock (this)
				{
					if (m_resourceLoader == null)
					{
						// A missing manifest resource is swallowed, leaving the loader null; the
						// next call retries the load, and callers must handle a null return.
						try
						{
							m_resourceLoader = new ResourceLoader(queryInstallDirectory() + @"\RoseDataModelerResources.Dll");
						}
						catch (MissingManifestResourceException)
						{
						}
					}
				}
			}
			return m_resourceLoader;
		}

		/// <summary>
		/// GUIResources is a singleton class thus we need to hide the constructor.
		/// </summary>
		private GUIResources()
		{
		}

		/// <summary>
		/// Query the install dir for Rose Data Modeler.
		/// </summary>
		/// <returns> a String containing the path to the install directory of Rose Data Modeler </returns>
		private string queryInstallDirectory()
		{
			if (m_installDirectory == null)
			{
				lock (this)
				{
					if (m_installDirectory == null)
					{
						// The platform check below calls queryAddInInfo again, so this first call
						// only makes sure the add-in info exists.
						AddInInfo.queryAddInInfo();
						// Both branches read the same key and value, so the install directory does
						// not depend on which platform is reported.
						if (AddInInfo.ROSE_DUBLIN.Equals(AddInInfo.queryAddInInfo().Platform))
						{
							RegistryKey dataModelerKey = Registry.LocalMachine.OpenSubKey(RegistryConsts_Fields.DATA_MODELER_REG_KEY_ROOT);
							m_installDirectory = (string) dataModelerKey.GetValue("InstallDir");

						}
						else // Rose98i or RoseXP 
						{
							RegistryKey dataModelerKey = Registry.LocalMachine.OpenSubKey(RegistryConsts_Fields.DATA_MODELER_REG_KEY_ROOT);
							m_installDirectory = (string) dataModelerKey.GetValue("InstallDir");
						}
					}
				}
			}
			return m_installDirectory;
		}

		/// <summary>
		/// The singleton instance
		/// </summary>
		private static GUIResources s_infoProvider;

		/// <summary>
		/// Active help file name
		/// </summary>
		private string m_helpFileName;
		/// <summary>
		/// The location of the Rose Data Modeler install dir
		/// </summary>
		private string m_installDirectory;
		/// <summary>
		/// The  Active resource loader instance
		/// </summary>
		private ResourceLoader m_resourceLoader;
	}


}
