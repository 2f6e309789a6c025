/*
 * Picks the application implementation for the running Rose platform. queryApplication asks
 * AddInInfo for the platform and, for the Dublin platform, wraps the given Rose application object
 * in a DublinApplication; any other platform throws SystemException.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
    using DublinApplication = com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication.DublinApplication;

    public class DataModelerApplicationFactory
    {
	public static IDataModelerApplication queryApplication(System.Object roseApplication)
		{
			IDataModelerApplication fit = null; // New instance of DublinApplication
			AddInInfo addInInfo = AddInInfo.queryAddInInfo();
			// ReferenceEquals requires Platform to return the ROSE_DUBLIN object itself; an equal
			// but distinct object takes the exception path.
			if (System.Object.ReferenceEquals(AddInInfo.ROSE_DUBLIN, addInInfo.Platform))
			{
				fit = new DublinApplication(roseApplication);
			}
			else
			{
				throw new System.SystemException("Uh oh... Unknown Rose platform!");
			}
			return fit;
		}

        private DataModelerApplicationFactory()
        {
        }
    }
}
