
/*
 * Empty class with no state or behaviour beyond its constructors.
 */
namespace com.rational.rose.dm.core.user.view
{
	public class JoinInfo
	{
		public JoinInfo()
		{
		}
		static JoinInfo()
		{
		}
	}
}
