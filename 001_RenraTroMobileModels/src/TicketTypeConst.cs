/*
 * Defines one-letter codes for the public, student and senior citizen ticket types.
 */
namespace EvnoTro.Models
{
    public struct TicketTypeConst
    {
        public const string Public = "P";
        public const string Student = "S";
        public const string SeniorCitizen = "C";
    }
}
