namespace com.rational.rose.dm.core.feature.services {
	/*<font face="Verdana" color="#428193"><b>AbstractFeatureService Class</b></font>
	<pre><font face="Verdana" color="#05057D">Abstract implementation of services provided by an:
	Engineering Session </font></pre> 
	*
	*<DL>
	<nobr><DT><B>Public Methods:</B></nobr>
	<nobr><DD>None</nobr>
	</DL>
	<HR>
	*/

	public abstract class AbstractFeatureService {

		/*
		* Constructs an AbstractFeatureService.
		*
		* |return: constructed new AbstractFeatureService object
		*
		*/

		/// <summary>  Constructs the FeatureService object, applying the given User
		/// Interaction Connection.
		/// </summary>
		protected internal AbstractFeatureService(com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
		{
			// The connection may be null; nothing here checks it, so the failure would surface at
			// the first use by a subclass.
			this.userInteractionConnection = userInteractionConnection;
		}

		/// <summary>  The User Interaction Connection through which this Data Model FeatureService
		/// accomplishes its interactions with the actors.
		/// </summary>
		protected internal com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection;
	}
}
