using System.Drawing;
using com.rational.rose.dm.util.resources;
using Xunit;

namespace DataModeler.Tests
{
    public class UserInterfaceTests
    {
        [Fact]
        public void ResourceFileGivesTextsMessagesAndPlaceholderArt()
        {
            var loader = new ResourceLoader("DMResource");
            Assert.Equal("OK", loader.queryString("OK_BUTTON_TEXT"));
            Assert.Equal("Data Modeler", loader.queryString("DATA_MODEL_MENU"));
            Assert.Contains("{0}", loader.queryString(3000 + 63));
            Assert.NotNull(loader.queryBitmap("INSERT_BITMAP"));
            Assert.NotNull(loader.queryIcon("CRITICAL_LARGE_ICON").ToBitmap());
            Assert.Equal(7, loader.queryInteger("NO_SUCH_LAYOUT_KEY", 7));
        }
    }
}
