/*
 * Plain data holder with public fields and no logic; each temperature is stored twice, as _f and
 * _c integers, and the date appears both as text and as separate parts.
 */
namespace Mwunderground
{
    class ForecastDay
    {
        public int high_f;
        public int high_c;
        public int low_f;
        public int low_c;
        public string conditions;
        public string icon;
        public string skyicon;
        public int pop;
        public string prettyDate;
        public int year;
        public int month;
        public int day;
        public int hour;
        public int min;
        public string monthname;
        public string ampm;
        public string weekday;
    }
}
