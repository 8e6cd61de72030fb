using System.IO;
using ClamClient;
using Xunit;

namespace ClamDependencyLoader.Tests
{
    public class LoaderTests
    {
        private const string Keys = "<sign><p>secret</p></sign><enc><p>&lt;RSAKeyValue/&gt;</p></enc>";

        [Fact]
        public void LoadingUnpacksTheKeysOfTheContentFile()
        {
            Steps.WriteClam("<meta><id>990001</id><version>2.5</version></meta>" + Keys);
            MainForm form = Steps.NewForm();

            Steps.Call(form, "LoadClam");
            Steps.Call(form, "CreateAppDirectories");
            Steps.Call(form, "CreateTempFiles");

            Assert.Equal("secret", File.ReadAllText(ClamClientInfo.Storage.Temp.RSA));
            Assert.Equal("<RSAKeyValue/>", File.ReadAllText(ClamClientInfo.Storage.Temp.FPRSA));
            Assert.Equal(990001, form.ContentId);
            Assert.Equal(2.5m, form.ContentVersion);
        }

        [Fact]
        public void LoadingRefusesAContentFileThatLacksWhatItNeeds()
        {
            MainForm form = Steps.NewForm();

            Steps.WriteClam(null);
            Assert.Contains("could not be found", Steps.Message(() => Steps.Call(form, "LoadClam")));

            Steps.WriteClam("<meta><version>1</version></meta>" + Keys);
            Assert.Contains("could not find the content id", Steps.Message(() => Steps.Call(form, "LoadClam")));

            Steps.WriteClam("<meta><id>990002</id></meta><sign><p>secret</p></sign>");
            Steps.Call(form, "LoadClam");
            Steps.Call(form, "CreateAppDirectories");
            Assert.Contains("could not load the required security files", Steps.Message(() => Steps.Call(form, "CreateTempFiles")));
        }
    }
}
