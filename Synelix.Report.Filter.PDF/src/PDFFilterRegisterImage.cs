/*
 * Holds one public static string, Key, for use elsewhere in the filter; nothing in this class
 * reads, checks or transforms it.
 */
namespace Synelix.Report.Filter.PDF
{
    public static class PDFFilterRegisterImage
    {
        /// <summary>
        /// Key is a mutable static field, not const or readonly, so any caller can reassign it and
        /// every later reader of PDFFilterRegisterImage.Key sees the new value; the literal is an
        /// encoded text block that nothing here parses.
        /// </summary>
        public static string Key = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAZdEVYdFNvZnR3YXJlAEFkb2JlIEltYWdlUmVhZHlxyWU8AAACXElEQVQ4T43SX0hTURwH8B9mkJhkQtsgl9zLnbGluLnIVag1ExoUFDPwwRcJKyuJyTC0VOglECSonutlPRX9eREyKPItgrLQICVixlTMTDc398ft2+93axd6MDvwYTvnd37fnbt76O1OlVoGBujM4OBJdm4Tmr+/n0739dGp3l4dScDjqoPEhfPx9XX8TKWwkEggsrqKmVgM4WhU92xsDLKH2f4KeG+qHP6iurGRyaHbmIhE8GBkBDK4+QKzGSeYUlz47jqq+1HrRdx9DEv8mV+T+uTsLO6EQgabz3edkaDJPdWYq67XLTuPoKmpCeEDzcaa1D/Pz+shchJ5nBPB4CVGgsbL7Qjb63QfnPVoPdyAp3VezDh+r0n96+KiESIBxwOBy4wEvbFomNKcmGb397nxyN0Af00tXjr2I2xzQepzKytGiPyxzV1dXYwEje2qwKcKB0KqHVWqirM2O7yqBkVRMKQ5IPVFfiP5EHk73s7OK4wEjZZa8NGiwGw24+LuCjyxapiwVuKbdS9mym2Q+lI8boQsrK2hoaMjwEjQw20leFG8A+9KyjDOXm0vxSjPn/8h9WW+F/kQuSeH2tu7GQm6u2Xr8L2CQmzkdaAbUf7VfEg0nUZdW1uQkaBbBYXUY7aQu7W1J8cXZT2bRYal+FYmMxkkuGE1mTRCYjyXvUx6iPwmM9W0tIirctNyudw/Q+IcKnulR2tsJH1YPR6q9Pmu6Xd1k5AEB8he6cmPIv5iMns8N/IBegjLymmYPFKaJfmxUjyXvdLDpJfKWFWRonQXOxw3/4fslR7p/QXHLj/99Brz4QAAAABJRU5ErkJggg==";
    }
}
