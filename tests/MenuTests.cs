using Xunit;

namespace Tests
{
    public class MenuTests : Game
    {
        [Fact]
        public void PlayOptionsAndBackOpenAndCloseThePanels()
        {
            Do("click Play", "click Level 2");
            Assert.True(Live("Level Selection"));
            Assert.True(Live("Selection 2"));
            Do("click Options");
            Assert.True(Live("Option Window"));
            Do("click Back");
            Assert.False(Live("Level Selection"));
            Assert.False(Live("Option Window"));
            Assert.False(Live("Highscore Overview"));
            Do("click Play");
            Assert.False(Live("Selection 2"));
        }
    }
}
