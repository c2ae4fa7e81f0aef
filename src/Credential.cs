/*
 * Carries the signed-in employee's session details: identifiers, server address, name, number,
 * photo, module access list and chosen language.
 */
using System;
using System.Collections.Generic;

namespace MivaDex
{
    public class Credential
    {
        public Guid EmployeeId { get; set; } = Guid.Empty;

        public Guid MobileSessionId { get; set; } = Guid.Empty;

        public string ServerAddress { get; set; } = string.Empty;

        public string Fullname { get; set; } = string.Empty;

        public string Number { get; set; } = string.Empty;

        /// <summary>
        /// Photo has no initializer and stays null until set, while the access list always starts
        /// as an empty list rather than null.
        /// </summary>
        public byte[] Photo { get; set; }

        public List<ESSMobileModuleAccess> ESSMobileModuleAccessList { get; set; } = new List<ESSMobileModuleAccess>();

        public Language CurrentLanguage { get; set; }
    }
}
