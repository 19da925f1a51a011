using System.Reactive.Linq;
using MFCBindingLibrary.Services;
using Xunit;

namespace NorsaRa.Tests
{
    // The phone's FeliCa chip and its SDK are stubs/Felica (FelicaDevice), behind the binding 002 and the JNI stand-in.
    [Collection("FeliCa device")]
    public class DevicesTests
    {
        // NorsaRaApplication registers MFIUtil as the IMFIUtil singleton; these are the calls MFIPASMOPassProvider makes.
        readonly IMFIUtil MfiUtil = new MFIUtil();
        static readonly Android.Content.Context Context = new Android.Content.ContextWrapper(null);

        // SplashViewModel: CheckFelicaVersion, then CheckIdentifyService and ProvisionServerOperationAsync.
        [Fact]
        public async Task StartUpChecks_OnAPhoneWithAWorkingChip_PassVersionAndIdentifyService()
        {
            await MfiUtil.Connect(Context);
            Assert.True(await MfiUtil.IsFelicaSupported());
            Assert.Matches(@"^\d+\.\d+\.\d+$", await MfiUtil.GetMfiClientVersion(Context));

            await MfiUtil.Activate();
            var seInfo = await MfiUtil.GetSeInformation();
            Assert.Equal("01", seInfo.SeType);
            Assert.Equal(0, await MfiUtil.IdentifyService());
            await MfiUtil.ProvisionServerOperation();
        }

        // MemberRegistrationService.IssueNewCardAsync issues through the MFI client; the card list and the chip's
        // reads then answer for that card.
        [Fact]
        public async Task IssuedCard_IsListedAndSelectedByItsCid_AndANewCardReadsEmptyBlocks()
        {
            await MfiUtil.Connect(Context);
            await MfiUtil.Activate();
            await MfiUtil.SilentStart(0, intent => Observable.Return(0));

            var issued = await MfiUtil.IssueCard("linkage-from-server", "123456");
            var cid = issued.CardInfo.Cid;
            Assert.Contains(await MfiUtil.GetCardList(), card => card.CardInfo.Cid == cid && card.CardInfo.CardStatus == 1);

            await MfiUtil.Stop(false);
            await MfiUtil.Open();
            await MfiUtil.Select(cid);
            Assert.Equal(cid.Substring(cid.Length - 16), await MfiUtil.GetSelectedIDm());
            Assert.Equal(new byte[16], await MfiUtil.ReadRandomData(0x008B, 0));
            Assert.Equal(new byte[16], await MfiUtil.ReadCyclicData(0x090F, 0));
            await MfiUtil.Close();
        }
    }
}
