using HizliSatis.HelpDesk.Services;
using Xunit;

namespace HizliSatis.Tests {
    public class HelpDeskStartTests {
        [Fact]
        public void CheckDataService_AnswersThroughTheStandInErp() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var result = HealthCheckService.CheckDataService();
                Assert.True(result.IsSuccessful, result.Message);
            }
        }

        [Fact]
        public void CheckDataService_GivesTheErrorWhenNothingAnswers() {
            using (new TestEnvironment()) {
                // StartServer is not called here, so no server answers the check.
                var result = HealthCheckService.CheckDataService();
                Assert.False(result.IsSuccessful);
                Assert.Equal("Data servise bağlanılamıyor!", result.Message);
            }
        }
    }
}
