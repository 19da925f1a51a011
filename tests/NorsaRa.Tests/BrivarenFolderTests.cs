using System.Reactive.Linq;
using System.Reflection;
using Android.Runtime;
using BRIVAREN.Constants;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels;
using Newtonsoft.Json;
using NorsaRa.Services;
using Xunit;
using ValidateItemType = BRIVAREN.ViewModels.MemberRegistrationViewModel.ValidateItemType;

namespace NorsaRa.Tests
{
    // The view models run their commands through the app's static container (IBackgroundTaskService):
    // built as NorsaRaAppTests builds it, so this runs in the same collection.
    [Collection("FeliCa device")]
    public class BrivarenFolderTests
    {
        static BrivarenFolderTests()
        {
            _ = new NorsaRaApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
        }

        // Member registration: the Next command validates every field through BRIVAREN's Validator and
        // emits each failure with its message; registration is called only when all pass.
        [Fact]
        public async Task MemberRegistration_RejectsEmptyFieldAndBadBirthday_AcceptsGoodInput()
        {
            NorsaRaApplication.InitialDIContainer();
            var service = DispatchProxy.Create<IMemberRegistrationService, RecordingRegistrationService>();
            var vm = new MemberRegistrationViewModel(service, new MemberRegistrationContext { MailAddress = "a@example.com" });
            var errors = new List<(ValidateItemType, string)>();
            vm.DispValidationErrorStream.Subscribe(errors.Add);
            Fill(vm.MemberRegistrationInfo);
            vm.IsCreditCardRegistrationSelected = true;
            vm.MemberRegistrationInfo.FamillyName = "";
            vm.MemberRegistrationInfo.BirthDayString = "19991345";

            await await vm.NextButtonClickCommand.Execute();

            Assert.Equal(new[] { (ValidateItemType.FamillyName, ApplicationErrorCode.U029.MessageString()),
                (ValidateItemType.BirthDay, ApplicationErrorCode.U041.MessageString()) }, errors);
            Assert.Equal(0, ((RecordingRegistrationService)(object)service).Calls);

            errors.Clear();
            vm.MemberRegistrationInfo.FamillyName = "山田";
            vm.MemberRegistrationInfo.BirthDayString = "19990131";
            await await vm.NextButtonClickCommand.Execute();
            Assert.Empty(errors);
            Assert.Equal(1, ((RecordingRegistrationService)(object)service).Calls);
            Assert.Equal(new DateTime(1999, 1, 31), vm.MemberRegistrationInfo.BirthDay);
        }

        // Start-date candidates of a history purchase come from the GetPassInfo reply's term list:
        // a fixed term fixes the date, a ranged term keeps a picked date only inside its range.
        [Fact]
        public void HistoryDateSelect_TakesStartDateCandidatesFromGetPassInfoReply()
        {
            var reply = JsonConvert.DeserializeObject<BRIVAREN.WebAPI.GetPassInfo.ResponsePayload>(
                "{\"commonInfo\":{\"ticketDistinguish\":\"1\"},\"railwayPassBuyInfo\":{\"termList\":[" +
                "{\"name\":\"1\",\"code\":\"1\",\"from\":\"2030-04-01\",\"to\":\"2030-04-01\"}," +
                "{\"name\":\"3\",\"code\":\"3\",\"from\":\"2030-04-01\",\"to\":\"2030-04-14\"}]}}");
            GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(reply);
            var vm = new TicketPurchaseHistoryDateSelectViewModel(new TicketPurchaseHistoryContext(reply, default), null);

            Assert.Equal(2, vm.HistoryPeriodList.Count);
            vm.OnCheckPeriodRadioGroup(vm.HistoryPeriodList[0]);
            Assert.Equal(new DateTime(2030, 4, 1), vm.SelectedStartDate);
            Assert.False(vm.StartDateEnabled.Value);

            vm.OnDateSetStartDate(new DateTime(2030, 4, 10));
            vm.OnCheckPeriodRadioGroup(vm.HistoryPeriodList[1]);
            Assert.Equal(new DateTime(2030, 4, 10), vm.SelectedStartDate);
            vm.OnDateSetStartDate(new DateTime(2030, 4, 20));
            vm.OnCheckPeriodRadioGroup(vm.HistoryPeriodList[1]);
            Assert.Null(vm.SelectedStartDate);
            Assert.Equal(new DateTime(2030, 4, 14), vm.StartDateSelectPickerArgs.To);
        }

        static void Fill(IMemberRegistrationInfo i)
        {
            i.PcMailAddress = "b@example.com"; i.Password1 = "Passw0rd12"; i.Password2 = "Passw0rd12";
            i.BrivarenName = "カード"; i.FamillyName = "山田"; i.GivenName = "太郎";
            i.FamillyNameKana = "ヤマダ"; i.GivenNameKana = "タロウ"; i.BirthDayString = "19990131";
            i.Gender = "男性"; i.PostalCode = "1000001"; i.PhoneNumber = "09012345678";
            i.HomePhoneNumber = "0312345678"; i.SecretQuestion = "好きな電車は?"; i.SecretQuestionAnswer = "こたえ";
        }

        // Test double for the service interface the view model is handed: counts the calls.
        public class RecordingRegistrationService : DispatchProxy
        {
            public int Calls;
            protected override object Invoke(MethodInfo m, object[] args) { Calls++; return Task.CompletedTask; }
        }
    }
}
