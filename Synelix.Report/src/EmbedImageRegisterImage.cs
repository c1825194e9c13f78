/*
 * Exposes one fixed text value as a public static field named Key. The field is neither readonly
 * nor const, so any code can replace it at run time, and every later reader then sees the new
 * value.
 */
using System;
using Synelix.Report;

namespace Synelix.Report
{
    public static class EmbedImageRegisterImage
    {
        /// <summary>
        /// The value is a single string literal, assigned once by the static initializer.
        /// </summary>
        public static String Key = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAZdEVYdFNvZnR3YXJlAEFkb2JlIEltYWdlUmVhZHlxyWU8AAAB5klEQVQ4T6XTT0gTYBjH8ecWXYOCLh06BHWIgoKaoQl1SCUKImKoUBcZKUHsMKKNVNCGpc1aNQl0l1bYqiXZWkZlXqoXs9L8y1htY9HSDcZasNq397VT1+3w431eeD7vw3t4BJBKUhE2g8W7X3w6qsz4pL9aVDQapZwYK71VomKxGJZLsO8y1F6Bg1ehpg+qe6HhBlgHodkPFx7D8CQEFBhjrPTsERWPx7HdgTP3wKWb+l/CuUfQ+eRf7dFpH4XgFCyl4WMSjDFWunaLSqVSdI5McFcliczC0886+pxKQFjXDzQc+QSvFmEmBV9WwBhjpWOnqHQ6TU37SQ65T+OJjPFBTzCNi3rawndW7/EMRH9AIgsreTDGWHFuF5XJZNjYVMXW1nos5xvpCPoZHH9BeHqJya/LzH7LE9dwFf+EQhGMMVYc20TlcjnWHT7OhqNWNllPsaPVzl67kwOuixxxX6PRO4TNH8Rx/xne1zOMzmUxxlg5u0VUoVBgV8sAlrYhau0B6l0hTvQ8p2XgLY7hOdxjSW6+y3J7/hehxB/C+mvGGCttm0UVi8X/HqhzPuRYd4RmzwS2W++xBxZwhRJ0R5bpG89z/c1vjDFWmtaLKpVKlBNjpWGt+OrWiConxla+TJWssrF/AQov1DXZkdooAAAAAElFTkSuQmCC";
    }
}
