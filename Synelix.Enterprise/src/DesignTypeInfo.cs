/*
 * Wraps .NET reflection so callers can list, look up, read, write and invoke the fields, members,
 * properties, methods and events of a type or of an object's runtime type. Each overload that
 * takes an object calls GetType() on it and forwards to the Type overload, so a null object throws
 * NullReferenceException there. Field and member lookups match names ignoring case, and field
 * lookups can walk the base-type chain. Property, method and event lookups use the plain Type
 * methods and match case-sensitively. Lookups that find nothing return null, the Exists methods
 * turn that into a bool, and the field and property value helpers return null or do nothing when
 * the member is missing.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;

namespace Synelix.Enterprise
{
    public static class DesignTypeInfo
    {
        /// <summary>
        /// 獲得某個類型的字段名稱清單
        /// </summary>
        public static string[] GetFieldNames(object obj, bool Recursion = true)
        {
            return GetFieldNames(obj.GetType(), Recursion);
        }

        /// <summary>
        /// 獲得某個類型的字段名稱清單
        /// </summary>
        public static string[] GetFieldNames(Type Type, bool Recursion = true)
        {
            // Names come out in the order GetFields produces them, derived type first, and a name
            // can repeat when a field is listed at more than one level of the hierarchy.
            FieldInfo[] fis = GetFields(Type, Recursion);
            string[] RType = new string[fis.Length];
            for (int idx = 0; idx < fis.Length; idx++)
            {
                RType[idx] = fis[idx].Name;
            }
            return RType;
        }

        /// <summary>
        /// 獲得某個類型的字段訊息
        /// </summary>
        public static FieldInfo[] GetFields(object obj, bool Recursion = true)
        {
            return GetFields(obj.GetType(), Recursion);
        }

        /// <summary>
        /// 獲得某個類型的字段訊息
        /// </summary>
        public static FieldInfo[] GetFields(Type Type, bool Recursion = true)
        {
            ArrayList RList = new ArrayList();
            // Without DeclaredOnly this already returns the type's own fields plus inherited
            // public and protected ones; private fields of base types are not included, and the
            // recursion below adds them.
            FieldInfo[] f1 = Type.GetFields(BindingFlags.Instance
              | BindingFlags.Public | BindingFlags.NonPublic);
            for (int i = 0; i < f1.Length; i++)
            {
                RList.Add(f1[i]);
            }
            // 遞歸判斷父級類型的信息
            if (Recursion && Type.BaseType != null)
            {
                FieldInfo[] f2 = GetFields(Type.BaseType, true);
                for (int j = 0; j < f2.Length; j++)
                {
                    RList.Add(f2[j]);
                }
            }

            // Copies the ArrayList into a typed array; every element was added from a FieldInfo[],
            // so the as cast never yields null.
            FieldInfo[] RType = new FieldInfo[RList.Count];
            for (int idx = 0; idx < RList.Count; idx++)
            {
                RType[idx] = RList[idx] as FieldInfo;
            }
            return RType;
        }

        /// <summary>
        /// 獲取對象字段是否存在
        /// </summary>
        public static bool FieldExists(object obj, string FieldName, bool Recursion = true)
        {
            return FieldExists(obj.GetType(), FieldName, Recursion);
        }

        /// <summary>
        /// 獲取對象字段是否存在
        /// </summary>
        public static bool FieldExists(Type Type, string FieldName, bool Recursion = true)
        {
            FieldInfo FI = GetField(Type, FieldName, Recursion);
            return FI != null;
        }

        /// <summary>
        /// 獲取對象字段的詳細訊息--
        /// 如想調用此方法，則使用 對像.GetType().GetField("字段名") 較好
        /// </summary>
        public static FieldInfo GetField(object obj, string FieldName, bool Recursion = true)
        {
            return GetField(obj.GetType(), FieldName, Recursion);
        }

        /// <summary>
        /// 獲取對象字段的詳細訊息--
        /// 如想調用此方法，則使用 對像.GetType().GetField("字段名") 較好
        /// </summary>
        public static FieldInfo GetField(Type Type, string FieldName, bool Recursion = true)
        {
            // With Recursion, every field the hierarchy yields is scanned and the first name that
            // matches ignoring case wins. Derived fields come first, so a derived field hides a
            // base field of the same name. Example: FieldName "_COUNT" finds a private base field
            // "_count".
            if (Recursion)
            {
                FieldInfo[] FIList = GetFields(Type, Recursion);
                for (int i = 0; i < FIList.Length; i++)
                {
                    if (FIList[i].Name.ToUpper() == FieldName.ToUpper())
                    {
                        return FIList[i];
                    }
                }
            }

            // Reached when Recursion is false or no case-insensitive match was found.
            // Type.GetField with only a name is case-sensitive and finds public fields only, so
            // with Recursion false a private field or a differently cased name gives null.
            return Type.GetField(FieldName);
        }

        /// <summary>
        /// 獲取對象的字段值
        /// </summary>
        public static object GetFieldValue(object obj, string FieldName)
        {
            // Returns null both for a missing field and for a field whose value is null, so the
            // result alone can't tell them apart.
            FieldInfo field = GetField(obj, FieldName, true);
            if (field != null)
            {
                return field.GetValue(obj);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 設置對象字段的值
        /// </summary>
        public static void SetFieldValue(object obj, string FieldName, object Value)
        {
            FieldInfo field = GetField(obj, FieldName, true);
            if (field != null)
            {
                // A missing field is silently ignored, but a Value of the wrong type makes
                // SetValue throw ArgumentException.
                field.SetValue(obj, Value);
            }
        }

        /// <summary>
        /// 獲取某個類型的成員名稱清單
        /// </summary>
        public static string[] GetMenberNames(object obj)
        {
            return GetMenberNames(obj.GetType());
        }

        /// <summary>
        /// 獲取某個類型的成員名稱清單
        /// </summary>
        public static string[] GetMenberNames(Type Type)
        {
            // GetMembers with no flags returns public members of every kind, so constructors
            // appear as .ctor and property accessors as get_ and set_ names. Each overload adds
            // its own entry, so names repeat.
            MemberInfo[] meminfos = Type.GetMembers();
            string[] sMembers = new string[meminfos.Length];
            for (int idx = 0; idx < meminfos.Length; idx++)
            {
                sMembers[idx] = meminfos[idx].Name;
            }
            return sMembers;
        }

        /// <summary>
        /// 獲得類型的成員信息清單
        /// </summary>
        public static MemberInfo[] GetMembers(object obj)
        {
            return GetMembers(obj.GetType());
        }

        /// <summary>
        /// 獲得類型的成員信息清單
        /// </summary>
        public static MemberInfo[] GetMembers(Type Type)
        {
            return Type.GetMembers();
        }

        /// <summary>
        /// 判斷成員是否存在
        /// </summary>
        public static bool MemberExists(object obj, string MemberName)
        {
            return MemberExists(obj.GetType(), MemberName);
        }

        /// <summary>
        /// 判斷成員是否存在
        /// </summary>
        public static bool MemberExists(Type Type, string MemberName)
        {
            MemberInfo member = GetMember(Type, MemberName);
            return member != null;
        }

        /// <summary>
        /// 獲得類型的成員信息
        /// </summary>
        public static MemberInfo GetMember(object obj, string MemberName)
        {
            return GetMember(obj.GetType(), MemberName);
        }

        /// <summary>
        /// 獲得類型的成員信息
        /// </summary>
        public static MemberInfo GetMember(Type Type, string MemberName)
        {
            // Scans public members and returns the first whose name matches ignoring case. When
            // several members share a name, as overloads do, which one comes back depends on the
            // order GetMembers returns them. Returns null when nothing matches.
            MemberInfo[] MIs = GetMembers(Type);
            for (int idx = 0; idx < MIs.Length; idx++)
            {
                if (MIs[idx].Name.ToUpper() == MemberName.ToUpper())
                {
                    return MIs[idx];
                }
            }
            return null;
        }

        /// <summary>
        /// 獲取某個類型的屬性名稱清單
        /// </summary>
        public static string[] GetPropertyNames(object obj)
        {
            return GetPropertyNames(obj.GetType());
        }

        /// <summary>
        /// 獲取某個類型的屬性名稱清單
        /// </summary>
        public static string[] GetPropertyNames(Type Type)
        {
            PropertyInfo[] PIList = GetProperties(Type);
            string[] sProperties = new string[PIList.Length];
            for (int idx = 0; idx < PIList.Length; idx++)
            {
                sProperties[idx] = PIList[idx].Name;
            }
            return sProperties;
        }

        /// <summary>
        /// 獲得對象的屬性訊息
        /// </summary>
        public static PropertyInfo[] GetProperties(object obj)
        {
            return GetProperties(obj.GetType());
        }

        /// <summary>
        /// 獲得對象的屬性訊息
        /// </summary>
        public static PropertyInfo[] GetProperties(Type Type)
        {
            // Public properties only, both instance and static.
            return Type.GetProperties();
        }

        /// <summary>
        /// 判斷屬性是否存在
        /// </summary>
        public static bool PropertyExists(object obj, string PropName)
        {
            return PropertyExists(obj.GetType(), PropName);
        }

        /// <summary>
        /// Unlike the field lookup, this match is case-sensitive and public-only, because it goes
        /// through Type.GetProperty.
        /// </summary>
        public static bool PropertyExists(Type Type, string PropertyName)
        {
            PropertyInfo pi = GetProperty(Type, PropertyName);
            return pi != null;
        }

        /// <summary>
        /// 獲得對象的屬性訊息
        /// </summary>
        public static PropertyInfo GetProperty(object obj, string PropertyName)
        {
            return GetProperty(obj.GetType(), PropertyName);
        }

        /// <summary>
        /// 獲得對象的屬性訊息
        /// </summary>
        public static PropertyInfo GetProperty(Type Type, string PropertyName)
        {
            // Type.GetProperty throws AmbiguousMatchException when the name matches more than one
            // property, such as one hidden with new in a derived type.
            return Type.GetProperty(PropertyName);
        }

        /// <summary>
        /// 獲取對象的屬性值
        /// </summary>
        public static object GetPropertyValue(object obj, string PropertyName)
        {
            PropertyInfo PInfo = GetProperty(obj, PropertyName);
            if (PInfo != null)
            {
                // The null index argument fits non-indexed properties only. An exception thrown
                // inside the getter reaches the caller wrapped in TargetInvocationException.
                return PInfo.GetValue(obj, null);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 獲取對象的屬性值
        /// </summary>
        public static object GetPropertyValue(object obj, PropertyInfo PropInfo)
        {
            // PropInfo is used as given, so a null PropInfo throws NullReferenceException.
            return PropInfo.GetValue(obj, null);
        }

        /// <summary>
        /// 設置對象的屬性值--
        /// </summary> 
        public static void SetPropertyValue(object obj, string PropertyName, object Value)
        {
            PropertyInfo Info = GetProperty(obj, PropertyName);
            if (Info != null)
            {
                // Only a missing property is skipped; a read-only property makes SetValue throw
                // ArgumentException.
                Info.SetValue(obj, Value, null);
            }
        }

        /// <summary>
        /// 設置對象的屬性值
        /// </summary> 
        public static void SetPropertyValue(object obj, PropertyInfo PropInfo, object Value)
        {
            PropInfo.SetValue(obj, Value, null);
        }

        /// <summary>
        /// 獲取對象的方法名清單
        /// </summary> 
        public static string[] GetMethodNames(object obj)
        {
            return GetMethodNames(obj.GetType());
        }

        /// <summary>
        /// 獲取對象的方法名清單
        /// </summary> 
        public static string[] GetMethodNames(Type Type)
        {
            MethodInfo[] MIS = GetMethods(Type);
            string[] RType = new string[MIS.Length];
            for (int idx = 0; idx < MIS.Length; idx++)
            {
                RType[idx] = MIS[idx].Name;
            }
            return RType;
        }

        /// <summary>
        /// 獲取對象的方法訊息
        /// </summary> 
        public static MethodInfo[] GetMethods(object obj)
        {
            return GetMethods(obj.GetType());
        }

        /// <summary>
        /// 獲取對象的方法訊息
        /// </summary> 
        public static MethodInfo[] GetMethods(Type Type)
        {
            // Public methods only. GetMethod below looks up public and non-public instance
            // methods, so the two cover different sets.
            return Type.GetMethods();
        }

        /// <summary>
        /// 判斷方法是否存在
        /// </summary>
        public static bool MethodExists(object obj, string PropName)
        {
            return MethodExists(obj.GetType(), PropName);
        }

        /// <summary>
        /// 判斷方法是否存在
        /// </summary>
        public static bool MethodExists(Type Type, string MethodName)
        {
            // GetMethod searches instance methods only, so this returns false for a static method
            // even if it is public, and true for a private instance method.
            MethodInfo MI = GetMethod(Type, MethodName);
            return MI != null;
        }

        /// <summary>
        /// 獲取對象的方法訊息
        /// </summary> 
        public static MethodInfo GetMethod(object obj, string MethodName)
        {
            return GetMethod(obj.GetType(), MethodName);
        }

        /// <summary>
        /// 獲取對象的方法訊息
        /// </summary> 
        public static MethodInfo GetMethod(Type Type, string MethodName)
        {
            // Public and non-public instance methods are searched; static methods are not.
            // Overloads with the same name throw AmbiguousMatchException.
            return Type.GetMethod(MethodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.ExactBinding);
        }

        public static MethodInfo GetMethod(Type Type, string MethodName, BindingFlags BindingFlags)
        {
            // Passes the flags through unchanged, so the caller decides visibility, static or
            // instance, and case handling.
            return Type.GetMethod(MethodName, BindingFlags);
        }

        /// <summary>
        /// 執行對象的方法並傳回結果
        /// </summary> 
        public static object ExecuteMethod(object obj, MethodInfo m, object[] Params)
        {
            // For a static method obj may be null. Params must match the method's parameter count
            // and types, and exceptions from the method arrive wrapped in
            // TargetInvocationException.
            return m.Invoke(obj, Params);
        }

        /// <summary>
        /// 執行對象的方法並傳回結果
        /// </summary> 
        public static object ExecuteMethod(object obj, string MethodName, object[] Params)
        {
            MethodInfo MI = GetMethod(obj, MethodName);
            // Uses the instance-method lookup above. When the method isn't found MI is null and the
            // call throws NullReferenceException.
            return MI.Invoke(obj, Params);
        }

        /// <summary>
        /// 獲取對象的事件清單
        /// </summary>
        public static string[] GetEventNames(object obj)
        {
            return GetEventNames(obj.GetType());
        }

        /// <summary>
        /// 獲取對象的事件清單
        /// </summary>
        public static string[] GetEventNames(Type Type)
        {
            EventInfo[] EIList = GetEvents(Type);
            string[] RType = new string[EIList.Length];
            for (int idx = 0; idx < EIList.Length; idx++)
            {
                RType[idx] = EIList[idx].Name;
            }

            return RType;
        }

        /// <summary>
        /// 獲取對象的事件訊息
        /// </summary>
        public static EventInfo[] GetEvents(object obj)
        {
            return GetEvents(obj.GetType());
        }

        /// <summary>
        /// 獲取對象的事件訊息
        /// </summary>
        public static EventInfo[] GetEvents(Type Type)
        {
            return Type.GetEvents();
        }

        /// <summary>
        /// 判斷事件是否存在
        /// </summary>
        public static bool EventExists(object obj, string PropName)
        {
            return EventExists(obj.GetType(), PropName);
        }

        /// <summary>
        /// 判斷事件是否存在
        /// </summary>
        public static bool EventExists(Type Type, string EventName)
        {
            // Checks the exact name against public events only, so non-public events and
            // differently cased names give false.
            EventInfo EI = GetEvent(Type, EventName);
            return EI != null;
        }

        /// <summary>
        /// 獲取對象的事件訊息
        /// </summary> 
        public static EventInfo GetEvent(object obj, string EventName)
        {
            return GetEvent(obj.GetType(), EventName);
        }

        /// <summary>
        /// 獲取對象的事件訊息
        /// </summary> 
        public static EventInfo GetEvent(Type Type, string EventName)
        {
            return Type.GetEvent(EventName);
        }
    }
}
