using Xunit;

namespace DVDCreater.Tests
{
    public class StartTests
    {
        [Fact]
        public void ReturnFullTimesFormatsHoursMinutesSeconds()
        {
            Assert.Equal("01:01:05", PublicUntility.ParamLists.returnFullTimes(3665));
        }
    }
}
