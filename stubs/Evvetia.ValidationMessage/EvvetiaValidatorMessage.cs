// Stand-in for the maker's Evvetia.ValidationMessage library (not served by any registry): a check
// message by its code, with the outcome it carries: a warning for 901 (no key yet), information
// for 903, success for 0, and a stop for every other code.
using Evvetia.Extension;
using Evvetia.ValidationMessage.Enums;

namespace Evvetia.ValidationMessage
{
    public class EvvetiaValidatorMessage
    {
        private EvvetiaValidatorMessage(ValidatorMessageTypes messageType, CheckRuleResult checkResult)
        {
            MessageType = messageType;
            CheckResult = checkResult;
        }

        public ValidatorMessageTypes MessageType { get; }

        public CheckRuleResult CheckResult { get; set; }

        public static EvvetiaValidatorMessage GetByCode(int code)
        {
            var messageType = (ValidatorMessageTypes)code;
            switch (messageType)
            {
                case ValidatorMessageTypes.MessageCompleted:
                    return new EvvetiaValidatorMessage(messageType, CheckRuleResult.Success);
                case ValidatorMessageTypes.Validation901:
                    return new EvvetiaValidatorMessage(messageType, CheckRuleResult.Ignore);
                case ValidatorMessageTypes.Validation903:
                    return new EvvetiaValidatorMessage(messageType, CheckRuleResult.Info);
                default:
                    return new EvvetiaValidatorMessage(messageType, CheckRuleResult.Stop);
            }
        }

        /// <summary>For example "Код 306. Файл ЭМ поврежден".</summary>
        public override string ToString()
        {
            return $"Код {(int)MessageType}. {MessageType.GetDescription()}";
        }
    }
}
