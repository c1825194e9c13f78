/*
 * Mirrors ICompetitorMember without a connection, adding athlete name, gender, birthday and code,
 * with the position moved to the end.
 */
using System;

namespace Province.CYSAVEX.Gather.Database
{
    public interface ICompetitorMemberLocal
    {
        void Insert(int ACompetitorID, int AOrder, int AAthleteID, string AName, int AGender, DateTime ABirthday, string ACode, string APosition);

        void Update(object KeyValue, int AOrder, int AAthleteID, string AName, int AGender, DateTime ABirthday, string ACode, string APosition);
    }
}
