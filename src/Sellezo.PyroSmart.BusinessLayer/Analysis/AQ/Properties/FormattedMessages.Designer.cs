namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.Properties {

    using System;
    
    internal class FormattedMessages {
        
        public static string UnexpectedErrorWhenSettingRunCharacteristics(string wellName) {
            return String.Format(ExceptionMessages.UnexpectedErrorWhenSettingRunCharacteristics, wellName);
        }
    }
}
