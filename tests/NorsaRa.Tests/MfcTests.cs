/*
 * Checks MFIUtil's connect path and its error texts. With the FeliCa bind handler removed, Connect
 * throws an MfiException from BASE_MFI_CALLBACK with code -1. ErrorMessage renders an exception's
 * id, type and detail.
 */
using System.Reactive.Linq;
using Com.Torvaria.Mfc;
using Com.Torvaria.Mfc.Mfi;
using MFCBindingLibrary.Exceptions;
using MFCBindingLibrary.Services;
using Xunit;

namespace NorsaRa.Tests
{
    [Collection("FeliCa device")]
    public class MfcTests
    {
        // NorsaRaApplication registers MFIUtil as the IMFIUtil singleton; MFIPASMOPassProvider connects it first.
        [Fact]
        public async Task Connect_WithNoFelicaDevice_EndsInTheBindMfiException()
        {
            IMFIUtil mfiUtil = new MFIUtil();
            // With the bind handler removed, the connect finds no FeliCa service.
            Java.Interop.JniHost.Unregister("com/torvaria/mfc/Felica", FelicaDevice.OnBind); // a phone with no FeliCa service
            MfiException ex;
            // The finally registers the device again, so later tests in the shared collection can
            // connect.
            try { ex = await Assert.ThrowsAsync<MfiException>(async () => await mfiUtil.Connect(new Android.Content.ContextWrapper(null))); }
            finally { FelicaDevice.Register(); }

            Assert.Equal(MfiException.eEventSource.BASE_MFI_CALLBACK, ex.EventSource);
            Assert.Equal(-1, ex.Code);
        }

        [Fact]
        public void ErrorMessage_NamesTheIdAndTypeTheExceptionWasMadeWith()
        {
            // Id 3 and type 60 appear by their names; only the prefix is checked.
            Assert.StartsWith("FelicaException(id:ID_IO_ERROR, type:TYPE_MFC_NOT_FOUND,", MFIUtil.ErrorMessage(new FelicaException(3, 60)));
            // Here id 2 stays a number while type 160 appears by name.
            Assert.Equal("MfiClientException(id:2, type:TYPE_MFICLIENT_ALREADY_STARTED, detail:busy)",
                MFIUtil.ErrorMessage(new MfiClientException(2, 160, "busy")));
        }
    }
}
