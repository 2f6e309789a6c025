using System;
using System.Drawing;
using System.Resources;

namespace com.rational.rose.dm.util.resources {
    /// <summary>
    /// Thin wrapper over one DMResource shared by every ResourceLoader. The first constructor call
    /// creates it, and later ones reuse it.
    /// </summary>
    public class ResourceLoader {
        private static SolsaZo.DMResource rm;

        private static int DEFAULT_STRING_LENGTH = 32;

        /// <summary>
        /// Creates the shared DMResource instance on first use and returns it.
        /// </summary>
        private SolsaZo.DMResource makeInstance() {
            if (rm == null) {
                rm = new SolsaZo.DMResource();
            }

            return rm;
        }

        /// <summary>
        /// Constructor; makes sure the shared resource instance exists.
        /// </summary>
        /// <param name="libraryName">
        /// The name of the resource library; not used.
        /// </param>
        public ResourceLoader(String libraryName) {

            makeInstance();
        }

        /// <summary>
        /// Queries for Bitmaps from the shared resources.
        /// </summary>
        /// <param name="bitmapID">
        /// The resource ID for the bitmap that you want to load.
        /// </param>
        /// <returns>
        /// System.Drawing.Bitmap that represents the requested
        /// bitmap.
        /// </returns>
        public virtual Bitmap queryBitmap(String bitmapID) {
            // rm is set in the constructor, so it is present whenever this is called on an
            // instance.
            return rm.queryBitmap(bitmapID);
        }

        /// <summary>
        /// Queries for Icon from the shared resources.
        /// </summary>
        /// <param name="iconID">
        /// The resource ID for the Icon you wish to load.
        /// </param>
        /// <returns>
        /// System.Drawing.Icon that represents the requested icon.
        /// </returns>
        public virtual Icon queryIcon(String iconID) {
            return rm.queryIcon(iconID);
        }

        /// <summary>
        /// Queries for strings from the shared resources.
        /// </summary>
        /// <param name="stringID">
        /// The resource ID.
        /// </param>
        /// <returns> The requested string.</returns>
        public virtual String queryString(String stringID) {
            return rm.queryString(stringID);
        }

        /// <summary>
        /// Queries for strings from the shared resources.
        /// </summary>
        /// <param name="stringID">
        /// The int resource ID.
        /// </param>
        /// <returns> The requested string.</returns>
        public virtual String queryString(int stringID) {
            // The number is turned into its decimal text, so queryString(1204) looks up the same
            // entry as queryString("1204").
            return rm.queryString(stringID.ToString());
        }

        public virtual int queryInteger(String stringID, int nDefault) {
            String sValueFromFile;
            int result;

            // Any failure falls back to nDefault, whether the string is missing, is not numeric or
            // lies outside the int range. For example, "42" gives 42 and "abc" gives nDefault.
            // int.Parse reads the text using the current culture.
            try {
                result = int.Parse(queryString(stringID));
            }
            catch (Exception ex) {
                sValueFromFile = ex.ToString();
                result = nDefault;
            }

            return result;
        }

        /// <summary>
        /// Finalize method.
        /// </summary>
        ~ResourceLoader() {
        }
    }
}
