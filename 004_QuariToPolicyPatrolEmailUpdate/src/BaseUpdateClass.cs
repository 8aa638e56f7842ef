/*
 * Supplies default results for an update component: every virtual method returns 0 and sets its
 * out values to zero or an empty string, except GetLastUpdated, which reports the current local
 * time.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Update
{
    public class BaseUpdateClass
    {
        public BaseUpdateClass()
        {
        }

        public virtual int DeleteAfterUpdate(out int nDelete)
        {
            nDelete = 0;
            return 0;
        }

        public virtual int ReloadAfterUpdate(out int nReload)
        {
            nReload = 0;
            return 0;
        }

        public virtual int GetEventInfo(out int nType, out int nCode)
        {
            nType = 0;
            nCode = 0;
            return 0;
        }

        public virtual int GetUpdateInterval(out int nInterval)
        {
            nInterval = 0;
            return 0;
        }

        /// <summary>
        /// Local time, not UTC, split into five parts: month and day start at 1, and hour runs 0 to
        /// 23.
        /// </summary>
        public virtual int GetLastUpdated(out int nYear, out int nMonth, out int nDay, out int nHour, out int nMinute)
        {
            nYear = DateTime.Now.Year;
            nMonth = DateTime.Now.Month;
            nDay = DateTime.Now.Day;
            nHour = DateTime.Now.Hour;
            nMinute = DateTime.Now.Minute;
            return 0;
        }

        /// <summary>
        /// Ignores all ten parameters and does no work.
        /// </summary>
        public virtual int ComponentUpdate(string cParam1, string cParam2, string cParam3, string cParam4, string cParam5, int nParam1, int nParam2, int nParam3, int nParam4, int nParam5)
        {
            return 0;
        }

        /// <summary>
        /// Gives back an empty string rather than null.
        /// </summary>
        public virtual int RunApplicationAfterUpdate(out string Filename)
        {
            Filename = "";
            return 0;
        }

        public virtual int PostUpdate()
        {
            return 0;
        }
    }
}
