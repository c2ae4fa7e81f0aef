/*
 * Holds one selectable claim benefit; ToString returns Name so a list or picker bound to it shows
 * that name.
 */
using Java.Lang;
using System;

namespace MivaDex
{
    public class ClaimBenefit
    {
        public string Name { get; set; } = string.Empty;
        public Guid Id { get; set; } = Guid.Empty;
        public Guid ClaimTypeId { get; set; } = Guid.Empty;
        public bool ClaimTypeLimited { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
