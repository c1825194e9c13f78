/*
 * Keeps a registry of named web methods: RegisterMethod adds a name with its handler, and Execute
 * finds the name with GetMethod and calls the handler with the caller's credentials and inputs.
 */
namespace Synelix.Database
{
    using System;
    using System.Collections.Generic;

    public class WebMethodItems 
    {
        private List<WebMethodItem> FList;

        public WebMethodItems() 
        {
            FList = new List<WebMethodItem>();
        }

        public int Count
        {
            get
            {
                return FList.Count;
            }
        }

        public WebMethodItem this[int Index] 
        {
            get 
            {
                // The List indexer throws ArgumentOutOfRangeException for an index outside 0 to
                // Count - 1.
                return FList[Index];
            }
        }

        public WebMethodItem GetMethod(string EventName) 
        {
            WebMethodItem Result = null;
            // Linear scan using case-sensitive ordinal string comparison; returns the first match,
            // or null when none is found.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == EventName)
                {
                    Result = this[i];
                    break;
                }
            }
            return Result;
        }

        public WebMethodItem RegisterMethod(string EventName, WebMethodExecuteEventHandler Event) 
        {
            WebMethodItem Result = GetMethod(EventName);
            // Duplicate names are rejected, so each name maps to exactly one handler.
            if (Result != null) { throw new Exception(string.Format("方法名[{0}]已经注册.", EventName)); }

            Result = new WebMethodItem();
            Result.Name = EventName;
            Result.Event = Event;

            FList.Add(Result);
            return Result;
        }

        public object Execute(object Sender, string MethodName, 
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            WebMethodItem webMethod = GetMethod(MethodName);
            if (webMethod != null)
            {
                // Credentials and parameters go to the handler unchanged, and its result is
                // returned as is.
                return webMethod.Event(Sender, UserCode, Password, AuthorityCode, InputParams);
            }
            else
            {
                throw new Exception(string.Format("方法[{0}]未注册.", MethodName));
            }
        }
    }
}
