using System.Linq;
using renvofen.micaps3;
using Xunit;

namespace graphicForecastEditor.Tests
{
    public class DisplayTests
    {
        [Fact]
        public void OpenFileLoadsStationsValuesAndDistrictGroups()
        {
            using (Fixture f = new Fixture())
            {
                Assert.Equal(new[] { "54511", "54527", "54513" }, classGFE.c.arryStations.Select(s => s.ID));
                Assert.Equal("北京", classGFE.c.arryStations[0].Name);
                Assert.Equal(26.0f, classGFE.c.arryStations[1].eFcstrest[1].温度);
                Assert.Equal(new[] { "3", "6" }, classGFE.sHIxiao);
                Assert.Equal(new[] { 3, 5 }, f.Host.Layer.Countys.Select(c => c.group));
            }
        }
    }
}
