/*
 * Current local time as text in 24-hour yyyy-MM-dd HH:mm:ss form, read afresh on each get.
 */
using System;

namespace MILELOR.Cloud.POS.Pub
{
    public static class DateTimeEx
    {
        public static string GetNowDate
        {
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
        }
    }
}
