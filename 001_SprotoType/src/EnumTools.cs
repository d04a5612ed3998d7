/*
 * Extension helpers that convert between enum members, their names and their int values. Each one
 * scans the arrays that reflection returns for T in a linear search. T must be an enum type.
 */
using System;
using System.Collections.Generic;

public static class EnumTools
{
    public static int EnumTypeConvertInt<T>(this T ParameterEnum)
    {
        // Unboxing with (int) only works when the enum's underlying type is int. Matching is by
        // ToString, so a combined flags value such as "A, B" matches no member.
        Array enumValues = typeof(T).GetEnumValues();
        foreach(var value in enumValues)
        {
            if(value.ToString() == ParameterEnum.ToString())
            {
                return (int)value;
            }
        }
        // Sentinel returned when no member's name matches.
        return -999999999;
    }
    
    public static string EnumTypeConvertString<T>(this T ParameterEnum)
    {
        Array enumValues = typeof(T).GetEnumNames();
        foreach(string value in enumValues)
        {
            if(value == ParameterEnum.ToString())
            {
                return value;
            }
        }
        // Returns the matching name unchanged, or "" when none matches.
        return "";
    }
    
    public static int? GetEnumValue<T>(this string ParameterEnumName)
    {
        Array enumValues = typeof(T).GetEnumValues();
        foreach(var value in enumValues)
        {
            if(value.ToString() == ParameterEnumName)
            {
                return (int)value;
            }
        }
        // Null means no member has that exact, case-sensitive name.
        return null;
    }
    
    public static string GetEnumName<T>(this int ParameterEnumValue)
    {
        Array enumValues = typeof(T).GetEnumValues();
        foreach(var value in enumValues)
        {
            // If several members share a value, the first one in the order GetEnumValues returns
            // is used.
            if((int)value == ParameterEnumValue)
            {
                return value.ToString();
            }
        }
        return null;
    }

    /// <summary>
    /// 枚举类获得下标
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public static List<int> GetEnumValues<T>()
    {
        List<int> enumList = new List<int>();
        Array enumValues = typeof(T).GetEnumValues();
        foreach(var value in enumValues)
        {
            enumList.Add((int) value);
        }
        return enumList;
    }
    
    /// <summary>
    /// int类型转枚举类型
    /// </summary>
    /// <param name="value"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public static T ValueConvertEnumType<T>(int value) where T:Enum
    {
        // An undefined value such as 99 yields default(T), the zero value, which may not be a
        // named member.
        if (!Enum.IsDefined(typeof(T), value)){
            return default(T);
        }
        return (T) Enum.ToObject(typeof(T), value);
    }
}
