using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// Saves and loads the properties of an object that carry an Ini*Attributes mark as one INI
    /// section: plain values as text, others as JSON, special ones through the owner's callbacks.
    /// </summary>
    public static class IniAttribute
    {
        /// <summary>
        /// Every file read by LoadAllConfigParams: path -> section -> key -> value.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> _dicAllParams =
            new Dictionary<string, Dictionary<string, Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);

        public static void SaveIniConfig<T>(T obj, string strPath, string strSection)
        {
            SaveIniConfig(obj, strPath, strSection, null);
        }

        /// <summary>
        /// Queues the marked properties of obj as section strSection of strPath in ComSaveIni;
        /// ComSaveIni.SaveIni writes them.
        /// </summary>
        public static void SaveIniConfig<T>(T obj, string strPath, string strSection, Action<T, PropertyInfo, object, string> saveSpecial)
        {
            var listKey = ComSaveIni.GetSection(strPath, strSection);
            foreach (PropertyInfo pinfo in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!pinfo.CanRead || pinfo.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object value = pinfo.GetValue(obj);
                // Special properties go to saveSpecial when it is given; without it they fall
                // through to the text form below. Special is tested before Json, so a property
                // marked with both is handled as Special.
                if (pinfo.IsDefined(typeof(IniSpecialAttributes), true) && saveSpecial != null)
                {
                    saveSpecial(obj, pinfo, value, strPath);
                }
                else if (pinfo.IsDefined(typeof(IniJsonSerializeAttributes), true))
                {
                    listKey.Add(new KeyValuePair<string, string>(pinfo.Name, JsonConvert.SerializeObject(value)));
                }
                else if (pinfo.IsDefined(typeof(IniConventionalAttributes), true) || pinfo.IsDefined(typeof(IniSpecialAttributes), true))
                {
                    listKey.Add(new KeyValuePair<string, string>(pinfo.Name, ToIniText(value)));
                }
            }
        }

        /// <summary>
        /// Reads the whole file so that LoadIniConfig takes its values from it.
        /// </summary>
        public static void LoadAllConfigParams(string strPath)
        {
            // Lines before the first section header are ignored. A repeated section merges into
            // the first one, and a repeated key keeps its last value. A missing file throws from
            // File.ReadAllLines.
            var dicSection = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> dicKey = null;
            foreach (string strLine in File.ReadAllLines(strPath, Encoding.UTF8))
            {
                if (IniFile.ParseSection(strLine, out string strName))
                {
                    if (!dicSection.TryGetValue(strName, out dicKey))
                    {
                        dicKey = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        dicSection[strName] = dicKey;
                    }
                }
                else if (dicKey != null && IniFile.ParseKey(strLine, out string strKey, out string strValue))
                {
                    dicKey[strKey] = strValue;
                }
            }
            // Kept per path until reloaded, so later edits to the file are not seen by
            // LoadIniConfig until LoadAllConfigParams runs again.
            lock (_dicAllParams)
            {
                _dicAllParams[strPath] = dicSection;
            }
        }

        public static T LoadIniConfig<T>(T obj, string strPath, string strSection)
        {
            return LoadIniConfig(obj, strPath, strSection, null);
        }

        /// <summary>
        /// Sets the marked properties of obj from section strSection of strPath (read by
        /// LoadAllConfigParams, or now if it was not); keys that are missing or do not parse leave
        /// their property unchanged.
        /// </summary>
        public static T LoadIniConfig<T>(T obj, string strPath, string strSection, Action<T, PropertyInfo, string, string> loadSpecial)
        {
            Dictionary<string, Dictionary<string, string>> dicSection;
            lock (_dicAllParams)
            {
                _dicAllParams.TryGetValue(strPath, out dicSection);
            }
            // Only the first load of a path reads the file.
            if (dicSection == null)
            {
                LoadAllConfigParams(strPath);
                lock (_dicAllParams)
                {
                    dicSection = _dicAllParams[strPath];
                }
            }
            dicSection.TryGetValue(strSection, out var dicKey);
            foreach (PropertyInfo pinfo in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!pinfo.CanWrite || pinfo.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                string strValue = null;
                dicKey?.TryGetValue(pinfo.Name, out strValue);
                bool bJson = pinfo.IsDefined(typeof(IniJsonSerializeAttributes), true);
                // loadSpecial is called even when the key is missing, with null as the value.
                if (pinfo.IsDefined(typeof(IniSpecialAttributes), true) && loadSpecial != null)
                {
                    loadSpecial(obj, pinfo, strValue, strPath);
                }
                else if (strValue != null && (bJson || pinfo.IsDefined(typeof(IniConventionalAttributes), true) || pinfo.IsDefined(typeof(IniSpecialAttributes), true)))
                {
                    try
                    {
                        // A failed parse is logged and the property keeps its current value. For
                        // example, an empty value for an int property throws in
                        // Convert.ChangeType.
                        pinfo.SetValue(obj, bJson ? JsonConvert.DeserializeObject(strValue, pinfo.PropertyType) : FromIniText(strValue, pinfo.PropertyType));
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr($"LoadIniConfig {strSection}.{pinfo.Name}={strValue}: {ex.Message}");
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// The name of the property that the expression reads, e.g. GetPropName&lt;SystemConfig&gt;(a => a.ExportSql).
        /// </summary>
        public static string GetPropName<T>(Expression<Func<T, object>> expr)
        {
            System.Linq.Expressions.Expression body = expr.Body;
            // A value-type property is boxed to object, which wraps the member in a Convert node,
            // as in a => a.Count.
            if (body is UnaryExpression unary)
            {
                body = unary.Operand;
            }
            return ((MemberExpression)body).Member.Name;
        }

        private static bool IsPlain(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(decimal);
        }

        private static string ToIniText(object value)
        {
            if (value == null)
            {
                // Null is written as an empty value, and loading it back gives "" for a string,
                // not null.
                return string.Empty;
            }
            if (value is string str)
            {
                // A string is JSON-quoted when reading it back would change it. ParseKey trims the
                // value, a line break would split the line, and a leading quote marks JSON on
                // load. Example: the text  a with a leading space is written as " a" in quotes.
                bool bPlain = str.IndexOfAny(new[] { '\r', '\n' }) < 0 && str.Trim() == str && !str.StartsWith("\"");
                return bPlain ? str : JsonConvert.SerializeObject(str);
            }
            if (value is Enum)
            {
                // Of names that share a value, the first one declared is written.
                foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (field.GetValue(null).Equals(value))
                    {
                        return field.Name;
                    }
                }
            }
            // An enum value that matches no declared field, such as combined flags, falls through
            // to Convert.ToString.
            if (IsPlain(value.GetType()))
            {
                // Invariant culture keeps 1.5 as "1.5" whatever the locale, so the file reads back
                // the same on any machine.
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return JsonConvert.SerializeObject(value);
        }

        private static object FromIniText(string strValue, Type type)
        {
            if (type == typeof(string))
            {
                // Mirrors ToIniText: a leading quote means the value was JSON-encoded.
                return strValue.StartsWith("\"") ? JsonConvert.DeserializeObject<string>(strValue) : strValue;
            }
            if (type.IsEnum)
            {
                // Case-insensitive. Enum.Parse also accepts a number or a comma-separated list of
                // names.
                return Enum.Parse(type, strValue, true);
            }
            if (IsPlain(type))
            {
                return Convert.ChangeType(strValue, type, CultureInfo.InvariantCulture);
            }
            return JsonConvert.DeserializeObject(strValue, type);
        }
    }
}
