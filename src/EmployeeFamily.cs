/*
 * Family-member entry whose ToString returns Name for list display; Name and Id start empty.
 */
using System;

namespace MivaDex
{
    public class EmployeeFamily
    {
        public override string ToString()
        {
            return Name;
        }

        public string Name { get; set; } = string.Empty;

        public Guid Id { get; set; } = Guid.Empty;
    }
}
