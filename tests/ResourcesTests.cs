/*
 * Checks that Resources finds bitmaps and icons in the test assembly whatever the key's case, and
 * returns null for an unknown key.
 */
using Xunit;

namespace DG.Tests {
    public class ResourcesTests {
        [Fact]
        public void ImagesAndIconsComeBackByKeyInAnyCase() {
            using (Resources res = new Resources(typeof(ResourcesTests).Assembly)) {
                Assert.Equal(1, res.Bitmaps["DOT"].Width);
                Assert.Equal(16, res.Icons["Dot"].Width);
                Assert.Null(res.Bitmaps["none"]);
                Assert.Null(res.Icons["none"]);
            }
        }
    }
}
