using System.Resources;

namespace SolsaZo
{
	/// <summary>
	// Manage the resource of application
	/// </summary>
	public class DMResource
	{
		private System.Resources.ResourceManager ResManager = null;
		
		public DMResource()
		{
			// Resources are looked up under the base name "DMResource_en" in the assembly that
			// defines the runtime type, so a subclass in another assembly searches that assembly
			// instead.
			ResManager = new System.Resources.ResourceManager("DMResource_en", this.GetType().Assembly);
		}
		
		/// <summary>
		/// Query the bitmap of the name in resource
		/// </summary>
		public System.Drawing.Bitmap queryBitmap(string Name)
		{
			// A missing name returns null; an entry of another type makes the cast throw.
			return (System.Drawing.Bitmap)ResManager.GetObject(Name);
		}
		
		/// <summary>
		/// Query the nIcon of the name in resource
		/// </summary>
		public System.Drawing.Icon queryIcon(string Name)
		{
			return (System.Drawing.Icon)ResManager.GetObject(Name);
		}
		
		/// <summary>
		/// Query the string of the name in resource
		/// </summary>
		public string queryString(string Name)
		{
			// A missing name returns null.
			return (string)ResManager.GetString(Name);
		}
	}
}
