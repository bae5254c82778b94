// Stand-in for the Dashboard host's data model: only the members that the ObreNo export plug-in reads.
using System;

namespace Dashboard.Data
{
    public static class DateUtil
    {
        /// <summary>
        /// The whole years of age on the day of now; a birthday later in that year is not reached yet.
        /// </summary>
        public static int CalcAge(DateTime now, DateTime birthDate)
        {
            int age = now.Year - birthDate.Year;
            if (birthDate.Date > now.Date.AddYears(-age))
                age--;
            return age;
        }
    }
}
