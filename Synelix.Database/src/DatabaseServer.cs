/*
 * Holds process-wide static state for the database web service: a lazily created registry of web
 * method handlers, a lazily created server log, and the settings for the interactive development
 * framework.
 */
namespace Synelix.Database
{
    using System;
    using System.Data.Common;

    public static class DatabaseServer
    {
        static WebMethodItems FWebMethodEvents;
        static ServerLog FServerLog;

        //Interactive Development Framework - Server
        static Type FIDFImplType = null;
        /// <summary>
        /// Starts inactive until set through IDFActive.
        /// </summary>
        static bool FIDFActive = false;

        //WebMethod events
        public static WebMethodItems WebMethodEvents
        {
            get
            {
                if (FWebMethodEvents == null)
                {
                    // The field is set before ServerImpl.Register runs, so any read of
                    // WebMethodEvents during registration returns this instance instead of
                    // creating another.
                    FWebMethodEvents = new WebMethodItems();
                    ServerImpl.Register();
                }
                return FWebMethodEvents;
            }
        }

        public static ServerLog ServerLog
        {
            get
            {
                if (FServerLog == null)
                {
                    FServerLog = new ServerLog();
                }
                return FServerLog;
            }
        }

        public static Type IDFImplType
        {
            get { return FIDFImplType; }
            set { FIDFImplType = value; }
        }

        public static bool IDFActive
        {
            get { return FIDFActive; }
            set { FIDFActive = value; }
        }
    }
}
