/*
 * Holds a single compare option, whether primary keys are included. It starts false and is read
 * and set through PrimaryKeysIncluded.
 */
namespace com.rational.rose.dm.core.feature.services.compare
{
    public class CompareModelOptions : ICompareModelOptions
    {
        virtual public bool PrimaryKeysIncluded
        {
            get
            {
                return m_primaryKeysInclude;
            }


            set
            {
                m_primaryKeysInclude = value;
            }

        }

        internal CompareModelOptions()
        {
            m_primaryKeysInclude = false;
        }

        private bool m_primaryKeysInclude;
	}
}
