/*
 * Checks the JSON names Newtonsoft gives the WOPI models: file info keeps its property names and
 * writes a nested UserExtraInfo in lowercase, and the form writes Action and access_token.
 */
using Newtonsoft.Json;
using Xunit;

namespace QuaraNo.Cms.Wopi.Tests
{
    public class WopiModelTests
    {
        [Fact]
        public void FileInfoCarriesTheEditorsNames()
        {
            var json = JsonConvert.SerializeObject(new WopiFileInfoModel
            {
                BaseFileName = "report.odt",
                UserExtraInfo = new WopiFileInfoModel.UserExtraInfoModel { Avatar = "a.png", Mail = "u@example.org" },
            });

            // Contains checks only these fragments, so other members in the output don't affect
            // the test.
            Assert.Contains("\"BaseFileName\":\"report.odt\"", json);
            Assert.Contains("\"UserExtraInfo\":{\"avatar\":\"a.png\",\"mail\":\"u@example.org\"}", json);
        }

        [Fact]
        public void FormCarriesTheAccessToken()
        {
            var json = JsonConvert.SerializeObject(new WopiFormModel { Action = "http://editor/edit?", access_token = "t0k" });

            // Comparing the whole string pins the member order and shows nothing else is written.
            Assert.Equal("{\"Action\":\"http://editor/edit?\",\"access_token\":\"t0k\"}", json);
        }
    }
}
