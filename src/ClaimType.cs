/*
 * Claim type entry whose ToString returns Name, so controls that display items through ToString
 * show its name.
 */
using System;

namespace MivaDex
{
    public class ClaimType
    {
        public override string ToString()
        {
            return Name;
        }

        public bool Limited { get; set; }

        public bool ShowBalance { get; set; }

        public ClaimCategory ClaimCategory { get; set; }

        public string Name { get; set; } = string.Empty;

        public Guid Id { get; set; } = Guid.Empty;
    }
}
