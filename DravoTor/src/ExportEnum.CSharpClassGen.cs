/*
 * Builds source text for two kinds of output from enum-keyed field dictionaries: a time-series
 * table creation statement, and a C# model class file describing the JSON that a web API upload
 * carries. Every C# generator puts the same pieces together in a fixed order. The order is a
 * banner with a sample deserialization call, the using lines and the opening of the TestCase
 * namespace, the class header, one property per field, CSharpFileTail(true) to close the class,
 * then CSharpFileTail(false) to close the namespace. Field types come from a DataTypes mapping
 * that falls back to String. Summaries come from localized Text lookups, Description attributes or
 * fixed defaults. The generators log exceptions and return a string instead of throwing.
 */
using Common.Resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DravoTor
{
    public partial class ExportEnum
    {
        /// <summary>
        /// Generate a string of time series database creation table statements
        /// </summary>
        /// <param name="strTableName">Insert Table Name</param>
        /// <param name="dicTitle">dic:table field name->Dictionary of system enumeration fields</param>
        /// <param name="dicDataType">System   Enumeration Field->Data Type Mapping Dictionary</param>
        /// <returns>Generated Table Creation Statement String</returns>
        public static string CreateTableSqlTDengine(string strTableName, Dictionary<ChlStatus, string> dicTitle, Dictionary<ChlStatus, DataTypes> dicDataType)
        {
            // Assigned only after the whole statement is built, so any exception in the body makes
            // the catch return the empty string, never a partial statement.
            string strSql = string.Empty;
            try
            {
                // The builder starts with the head text from GetCreateTableSqlHeadTDengine;
                // regular columns are appended after it, each ending with a comma and a CRLF.
                StringBuilder stringField = new StringBuilder(GetCreateTableSqlHeadTDengine(strTableName, true));
                List<string> listTagField = new List<string>();
                // These four keys are tag fields: they are kept out of the column list and
                // written, in this fixed order, to the tail instead, whatever order dicTitle has.
                ChlStatus[] arrTagField = new ChlStatus[] { ChlStatus.DevId, ChlStatus.UnitId, ChlStatus.ChlId, ChlStatus.PC_Name };
                // Regular columns follow the enumeration order of dicTitle; each dictionary value
                // is the column name and is wrapped in backticks.
                foreach (KeyValuePair<ChlStatus, string> kv in dicTitle)
                {
                    // A key missing from dicDataType, or a null dicDataType, is typed as String.
                    DataTypes dataType = DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(kv.Key))
                    {
                        dataType = dicDataType[kv.Key];
                    }
                    // The DataTypes value is translated by ToTDengineType; the same conversion is
                    // used for tag definitions below, so columns and tags share one type
                    // vocabulary.
                    string strDataType = ToTDengineType(dataType);
                    if (!arrTagField.Contains(kv.Key))
                    {
                        // Example: a key whose value is Vol produces the line `Vol`, a space, its
                        // converted type, a comma and CRLF.
                        stringField.Append("`" + kv.Value + "` " + strDataType + ",\r\n");
                    }
                }
                // Every tag key must be present in dicTitle: the indexer below throws
                // KeyNotFoundException otherwise, which the catch logs and turns into an empty
                // result.
                foreach (var item in arrTagField)
                {
                    DataTypes dataType = DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(item))
                    {
                        dataType = dicDataType[item];
                    }
                    string strDataType = ToTDengineType(dataType);
                    // Tag entries carry no trailing comma; joining them is left to the tail
                    // builder.
                    listTagField.Add("`" + dicTitle[item] + "` " + strDataType);
                }
                StringBuilder build = new StringBuilder();
                // TrimEnd strips the trailing comma and CRLF of the last column so it is followed
                // directly by the closing parenthesis. It trims any mix of those characters, so
                // with no regular columns it also trims them from the end of the head text.
                build.Append(stringField.ToString().TrimEnd(new char[] { '\r', '\n', ',' }));
                build.Append(")");
                // The tag definitions collected above are handed to the tail builder, whose text
                // follows the closing parenthesis.
                build.Append(GetCreateTableSqlTailTDengine(listTagField));
                strSql = build.ToString();
                stringField.Clear();
                build.Clear();
                return strSql;
            }
            catch (Exception ex)
            {
                // Failures are logged with the full exception text and not rethrown.
                Common.LogFile.LogErr(ex.ToString());
                return strSql;
            }
        }

        /// <summary>
        /// Create statement for generating time-series database insertion tables
        /// </summary>
        /// <typeparam name="T">Generic support: ExportEnum.StepSet, ExportEnum.DfType, ExportEnum.Log, ExportEnum.ChlStatus, ExportEnum.DevInfo</typeparam>
        /// <param name="dicTitle">dic:field name->Dictionary of enumeration generics</param>
        /// <param name="strTableName">Table Name</param>
        /// <param name="dicDataType">Enumeration Generic--->Data Type Mapping Dictionary</param>
        /// <param name="exportDataType">Data type</param>
        /// <returns> Table Creation Statement</returns>
        public static string CreateDataBaseTableTDengine<T>(Dictionary<T, string> dicTitle, string strTableName, Dictionary<T, DataTypes> dicDataType, ExportDataType exportDataType)
        {
            // Each branch is entered only when T is exactly that enum, so the as casts only
            // re-view the same dictionaries with concrete key types, letting overload resolution
            // pick the matching CreateTableSqlTDengine.
            if (typeof(T) == typeof(ChlStatus))
            {
                Dictionary<ChlStatus, string> kvTitle = dicTitle as Dictionary<ChlStatus, string>;
                Dictionary<ChlStatus, DataTypes> kvDataType = dicDataType as Dictionary<ChlStatus, DataTypes>;
                return CreateTableSqlTDengine(strTableName, kvTitle, kvDataType);
            }
            if (typeof(T) == typeof(StepSet))
            {
                Dictionary<StepSet, string> kvTitle = dicTitle as Dictionary<StepSet, string>;
                Dictionary<StepSet, DataTypes> kvDataType = dicDataType as Dictionary<StepSet, DataTypes>;
                return CreateTableSqlTDengine(strTableName, kvTitle, kvDataType);
            }
            else if (typeof(T) == typeof(DfType))
            {
                Dictionary<DfType, string> kvTitle = dicTitle as Dictionary<DfType, string>;
                Dictionary<DfType, DataTypes> kvDataType = dicDataType as Dictionary<DfType, DataTypes>;
                // Only this branch passes an extra false argument to its overload.
                return CreateTableSqlTDengine(strTableName, kvTitle, kvDataType, false);
            }
            else if (typeof(T) == typeof(Log))
            {
                Dictionary<Log, string> kvTitle = dicTitle as Dictionary<Log, string>;
                Dictionary<Log, DataTypes> kvDataType = dicDataType as Dictionary<Log, DataTypes>;
                return CreateTableSqlTDengine(strTableName, kvTitle, kvDataType);
            }
            if (typeof(T) == typeof(DevInfo))
            {
                Dictionary<DevInfo, string> kvTitle = dicTitle as Dictionary<DevInfo, string>;
                Dictionary<DevInfo, DataTypes> kvDataType = dicDataType as Dictionary<DevInfo, DataTypes>;
                return CreateTableSqlTDengine(strTableName, kvTitle, kvDataType);
            }
            // Any other key type yields an empty statement instead of an error.
            return string.Empty;
        }

        /// <summary>
        /// Create server-side mapping C# type class library
        /// </summary>
        /// <param name="strSoftwareName">Software Abbreviation</param>
        /// <param name="exportType">Save Type</param>
        /// <param name="dicTitle">dic:field name->Mapping of system enumeration fields</param>
        /// <param name="dicDataType">Data type mapping with system enumeration fields</param>
        /// <returns>Types of C# class libraries that have been generated</returns>
        public static string CreateCSharpFileStr(string strSoftwareName, ExportDataType exportType, Dictionary<ChlStatus, string> dicTitle, Dictionary<ChlStatus, DataTypes> dicDataType)
        {
            // Stays empty unless the whole file is built, so on failure the catch returns an empty
            // string, not partial text.
            string strSql = string.Empty;
            try
            {
                // Pieces must be appended in this order: banner, usings and namespace opening,
                // class header, properties, class closing, child classes, namespace closing; any
                // other order leaves the braces unbalanced.
                StringBuilder stringCSharp = new StringBuilder(CSharpClassFileWebApiExampleStr(strSoftwareName, exportType.ToString()));

                stringCSharp.Append(CSharpClassFileHeadStr());

                // The class is named after the ExportDataType value, and that value's display text
                // becomes the class summary.
                stringCSharp.Append(CSharpClassHeadStr(exportType.ToString(), Text(exportType)));
                // Eight spaces put properties two levels deep, inside the namespace and the class.
                string strIndent = "".PadLeft(2 * 4);
                // Collects the enum names of list-typed properties so that a class with each name
                // can be emitted after the main class closes.
                List<string> listTable = new List<string>();
                foreach (KeyValuePair<ChlStatus, string> kv in dicTitle)
                {
                    DataTypes dataType = DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(kv.Key))
                    {
                        dataType = dicDataType[kv.Key];
                    }
                    string strDataType = ToMysqlType(dataType);

                    // Each property gets an XML summary holding the localized display text of its
                    // key; the dictionary value is used as the property name.
                    stringCSharp.Append(strIndent + "/// <summary>\r\n");
                    stringCSharp.Append(strIndent + "/// " + Text(kv.Key) + "\r\n");
                    stringCSharp.Append(strIndent + "/// </summary>\r\n");

                    // AuxTemp and AuxVol hold several readings, so they become List properties
                    // whose element type is a class named after the key, e.g. public List<AuxTemp>
                    // followed by the mapped name.
                    if (kv.Key == ChlStatus.AuxTemp || kv.Key == ChlStatus.AuxVol)
                    {
                        stringCSharp.Append(strIndent + "public List<" + kv.Key.ToString() + "> " + kv.Value);
                        // Recording the name here is what makes the element class exist in the
                        // output; without it the generated List type would not resolve.
                        listTable.Add(kv.Key.ToString());
                    }
                    else
                    {
                        // Other keys use the C# type name that CSharpText returns for the mapped
                        // DataTypes.
                        stringCSharp.Append(strIndent + "public " + CSharpText(dataType) + " " + kv.Value);
                    }
                    stringCSharp.Append(" { get; set; }\r\n");
                    stringCSharp.Append("\r\n");
                }
                // Closes the main class with a four-space-indented brace; the child classes below
                // must come after this and before the namespace closes.
                stringCSharp.Append(CSharpFileTail());

                // Each collected name becomes a sibling class in the TestCase namespace with two
                // string properties, name and value, whose summaries come from resources.
                int nCount = listTable.Count;
                for (int i = 0; i < nCount; i++)
                {
                    stringCSharp.Append("\r\n");
                    List<Tuple<string, string, string>> listAttribute = new List<Tuple<string, string, string>>();
                    listAttribute.Add(new Tuple<string, string, string>("string", "name", Resource.Name));
                    listAttribute.Add(new Tuple<string, string, string>("string", "value", Resource.value));
                    stringCSharp.Append(CreateCSharpChildClassStr(listTable[i], listAttribute));
                }
                // The unindented brace closes the namespace that CSharpClassFileHeadStr opened.
                stringCSharp.Append(CSharpFileTail(false));
                strSql = stringCSharp.ToString();
                return strSql;
            }
            catch (Exception ex)
            {
                // Logged, then the still-empty strSql is returned.
                Common.LogFile.LogErr(ex.ToString());
                return strSql;
            }
        }

        /// <summary>
        /// Create server-side mapping C# type class library
        /// </summary>
        /// <param name="strSoftwareName">Software Abbreviation</param>
        /// <param name="exportType">Save Type</param>
        /// <param name="dicTitle">dic:field name->Mapping of system enumeration fields</param>
        /// <param name="dicDataType">Data type mapping with system enumeration fields</param>
        /// <returns>Types of C# class libraries that have been generated</returns>
        public static string CreateCSharpFileStr(string strSoftwareName, ExportDataType exportType, Dictionary<DevInfo, string> dicTitle, Dictionary<DevInfo, DataTypes> dicDataType)
        {
            // Built like the ChlStatus overload, but every key maps to a scalar property, so no
            // child classes are produced and the two tails follow each other directly.
            string strSql = string.Empty;
            try
            {
                StringBuilder stringCSharp = new StringBuilder(CSharpClassFileWebApiExampleStr(strSoftwareName, exportType.ToString()));

                stringCSharp.Append(CSharpClassFileHeadStr());

                stringCSharp.Append(CSharpClassHeadStr(exportType.ToString(), Text(exportType)));
                string strIndent = "".PadLeft(2 * 4);
                // Properties appear in dicTitle enumeration order, each with the localized text of
                // its key as summary.
                foreach (KeyValuePair<DevInfo, string> kv in dicTitle)
                {
                    DataTypes dataType = DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(kv.Key))
                    {
                        dataType = dicDataType[kv.Key];
                    }
                    string strDataType = ToMysqlType(dataType);

                    stringCSharp.Append(strIndent + "/// <summary>\r\n");
                    stringCSharp.Append(strIndent + "/// " + Text(kv.Key) + "\r\n");
                    stringCSharp.Append(strIndent + "/// </summary>\r\n");
                    // The type comes from CSharpText on the mapped DataTypes, String when
                    // unmapped.
                    stringCSharp.Append(strIndent + "public " + CSharpText(dataType) + " " + kv.Value);
                    stringCSharp.Append(" { get; set; }\r\n");
                    stringCSharp.Append("\r\n");
                }
                // Class closing brace first, then namespace closing brace; the order of these two
                // calls matters for indentation and balance.
                stringCSharp.Append(CSharpFileTail());
                stringCSharp.Append(CSharpFileTail(false));
                strSql = stringCSharp.ToString();
                return strSql;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strSql;
            }
        }

        /// <summary>
        /// Create a type class library for the server that maps to C#
        /// </summary>
        /// <param name="strSoftwareName">Software Abbreviation</param>
        /// <param name="exportType">Save Type</param>
        /// <param name="dicTitle">dic:field name->Mapping of system enumeration fields</param>
        /// <param name="dicDataType">Data type mapping with system enumeration fields</param>
        /// <returns>Types of C# class libraries that have been generated</returns>
        public static string CreateCSharpFileStr(string strSoftwareName, ExportDataType exportType, Dictionary<StepSet, string> dicTitle, Dictionary<StepSet, DataTypes> dicDataType)
        {
            // Same structure as the DevInfo overload with StepSet keys; summaries come from
            // Text(StepSet) below, so a member without a case there gets an empty summary line.
            string strSql = string.Empty;
            try
            {
                StringBuilder stringCSharp = new StringBuilder(CSharpClassFileWebApiExampleStr(strSoftwareName, exportType.ToString()));

                stringCSharp.Append(CSharpClassFileHeadStr());

                stringCSharp.Append(CSharpClassHeadStr(exportType.ToString(), Text(exportType)));
                string strIndent = "".PadLeft(2 * 4);
                foreach (KeyValuePair<StepSet, string> kv in dicTitle)
                {
                    DataTypes dataType = DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(kv.Key))
                    {
                        dataType = dicDataType[kv.Key];
                    }
                    string strDataType = ToMysqlType(dataType);

                    stringCSharp.Append(strIndent + "/// <summary>\r\n");
                    stringCSharp.Append(strIndent + "/// " + Text(kv.Key) + "\r\n");
                    stringCSharp.Append(strIndent + "/// </summary>\r\n");
                    stringCSharp.Append(strIndent + "public " + CSharpText(dataType) + " " + kv.Value);
                    stringCSharp.Append(" { get; set; }\r\n");
                    stringCSharp.Append("\r\n");
                }
                stringCSharp.Append(CSharpFileTail());
                stringCSharp.Append(CSharpFileTail(false));
                strSql = stringCSharp.ToString();
                return strSql;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strSql;
            }
        }

        /// <summary>
        /// Create a type class library for the server that maps to C#
        /// </summary>
        public static string CreateCSharpFileStr(string strSoftwareName, ExportDataType exportType, Dictionary<DfType, string> dicTitle, Dictionary<DfType, DataTypes> dicDataType)
        {
            // Same scalar-only layout as the overloads above, keyed by DfType.
            string strSql = string.Empty;
            try
            {
                StringBuilder stringCSharp = new StringBuilder(CSharpClassFileWebApiExampleStr(strSoftwareName, exportType.ToString()));

                stringCSharp.Append(CSharpClassFileHeadStr());

                stringCSharp.Append(CSharpClassHeadStr(exportType.ToString(), Text(exportType)));
                string strIndent = "".PadLeft(2 * 4);
                foreach (KeyValuePair<DfType, string> kv in dicTitle)
                {
                    DataTypes dataType = DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(kv.Key))
                    {
                        dataType = dicDataType[kv.Key];
                    }
                    string strDataType = ToMysqlType(dataType);

                    stringCSharp.Append(strIndent + "/// <summary>\r\n");
                    stringCSharp.Append(strIndent + "/// " + Text(kv.Key) + "\r\n");
                    stringCSharp.Append(strIndent + "/// </summary>\r\n");
                    stringCSharp.Append(strIndent + "public " + CSharpText(dataType) + " " + kv.Value);
                    stringCSharp.Append(" { get; set; }\r\n");
                    stringCSharp.Append("\r\n");
                }
                stringCSharp.Append(CSharpFileTail());
                stringCSharp.Append(CSharpFileTail(false));
                strSql = stringCSharp.ToString();
                return strSql;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strSql;
            }
        }

        /// <summary>
        /// Create a type class library for the server that maps to C#
        /// </summary>
        /// <param name="strSoftwareName">Software Abbreviation</param>
        /// <param name="exportType">Save Type</param>
        /// <param name="dicTitle">dic:field name->Mapping of system enumeration fields</param>
        /// <param name="dicDataType">Data type mapping with system enumeration fields</param>
        /// <returns>Types of C# class libraries that have been generated</returns>
        public static string CreateCSharpFileStr(string strSoftwareName, ExportDataType exportType, Dictionary<Log, string> dicTitle, Dictionary<Log, DataTypes> dicDataType)
        {
            // Same scalar-only layout, keyed by Log.
            string strSql = string.Empty;
            try
            {
                StringBuilder stringCSharp = new StringBuilder(CSharpClassFileWebApiExampleStr(strSoftwareName, exportType.ToString()));

                stringCSharp.Append(CSharpClassFileHeadStr());

                stringCSharp.Append(CSharpClassHeadStr(exportType.ToString(), Text(exportType)));
                string strIndent = "".PadLeft(2 * 4);
                foreach (KeyValuePair<Log, string> kv in dicTitle)
                {
                    DataTypes dataType = DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(kv.Key))
                    {
                        dataType = dicDataType[kv.Key];
                    }
                    string strDataType = ToMysqlType(dataType);

                    stringCSharp.Append(strIndent + "/// <summary>\r\n");
                    stringCSharp.Append(strIndent + "/// " + Text(kv.Key) + "\r\n");
                    stringCSharp.Append(strIndent + "/// </summary>\r\n");
                    stringCSharp.Append(strIndent + "public " + CSharpText(dataType) + " " + kv.Value);
                    stringCSharp.Append(" { get; set; }\r\n");
                    stringCSharp.Append("\r\n");
                }
                stringCSharp.Append(CSharpFileTail());
                stringCSharp.Append(CSharpFileTail(false));
                strSql = stringCSharp.ToString();
                return strSql;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strSql;
            }
        }

        /// <summary>
        /// Create a Csharp class library
        /// </summary>
        /// <param name="typeInfo">System type</param>
        /// <param name="fieldTypeMapping">Property type mapping</param>
        /// <param name="fieldRemarkMapping">Attribute remark mapping</param>
        /// <returns>Classes of generated documents</returns>
        public static string CreateCSharpFileStr(Type typeInfo, Dictionary<string, Type> fieldTypeMapping = null, Dictionary<string, string> fieldRemarkMapping = null)
        {
            // Works by reflection instead of a dictionary: each public instance property of
            // typeInfo becomes one generated property.
            StringBuilder s = new StringBuilder();
            // Null mappings are replaced with empty dictionaries so the lookups below need no null
            // checks.
            fieldRemarkMapping = fieldRemarkMapping ?? new Dictionary<string, string>();
            fieldTypeMapping = fieldTypeMapping ?? new Dictionary<string, Type>();
            try
            {
                // Type.Name of a generic type with one type parameter ends in `1, e.g. Result`1;
                // removing it gives the class name Result. Other arities keep their suffix.
                string strClassName = typeInfo.Name.Replace("`1", "");
                // Passing null as the software name makes the banner use its default name.
                s.Append(CSharpClassFileWebApiExampleStr(null, strClassName));
                s.Append(CSharpClassFileHeadStr());

                // A Description attribute on the type becomes the class summary; without one the
                // summary reads Example.
                var attrComment = typeInfo.GetCustomAttribute(typeof(DescriptionAttribute), false) as DescriptionAttribute;
                if (attrComment != null)
                {
                    s.Append(CSharpClassHeadStr(strClassName, attrComment.Description));
                }
                else
                {
                    s.Append(CSharpClassHeadStr(strClassName, "Example"));
                }
                string strIndent = "".PadLeft(2 * 4);

                // These flags do not include DeclaredOnly, so public properties inherited from
                // base types are emitted too.
                var arr = typeInfo.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (var item in arr)
                {
                    string strFieldName = item.Name;
                    // The short type name is used without namespace, so it must resolve through
                    // the usings that CSharpClassFileHeadStr writes or inside the TestCase
                    // namespace.
                    string strDataType = item.PropertyType.Name;
                    // Default comment template at property indent; {0} receives the remark text.
                    string strRemarkFormat = strIndent + "/// <summary>\r\n" + strIndent + "/// {0}\r\n" + strIndent + "/// </summary>\r\n";
                    Type mappingType = null;
                    // An entry keyed by property name overrides the reflected type, again written
                    // by its short name.
                    if (fieldTypeMapping.TryGetValue(strFieldName, out mappingType))
                    {
                        strDataType = mappingType.Name;
                    }

                    string strCurRemark;
                    // Remark priority: an entry in fieldRemarkMapping first, then the property's
                    // Description attribute, then the text Example Field.
                    if (fieldRemarkMapping.TryGetValue(item.Name, out strCurRemark))
                    {
                        // A remark that already contains /// is taken as a complete comment block
                        // and inserted as is, with no indentation or summary tags added.
                        if (strCurRemark.Contains("///"))
                        {
                            strRemarkFormat = strCurRemark;
                        }
                        else
                        {
                            // Otherwise the remark fills the {0} slot of the default template.
                            strRemarkFormat = string.Format(strRemarkFormat, strCurRemark);
                        }
                    }
                    else
                    {
                        var attrCurComment = item.GetCustomAttribute(typeof(DescriptionAttribute), false) as DescriptionAttribute;
                        if (attrCurComment != null)
                        {
                            strRemarkFormat = string.Format(strRemarkFormat, attrCurComment.Description);
                        }
                        else
                        {
                            strRemarkFormat = string.Format(strRemarkFormat, "Example Field");
                        }
                    }
                    // A blank line before and after each property, so consecutive properties are
                    // separated by two empty lines.
                    s.Append("\r\n");
                    s.Append(strRemarkFormat);
                    s.Append(strIndent + "public " + strDataType + " " + strFieldName + " { get; set; }\r\n");
                    s.Append("\r\n");
                }
                // Class brace, then namespace brace, closing the two levels opened by the head
                // strings.
                s.Append(CSharpFileTail());
                s.Append(CSharpFileTail(false));
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CreateCSharpFileStr发生异常:" + ex);
            }
            // Returned outside the try, so after an exception the caller receives the text built
            // up to the failure, not an empty string.
            return s.ToString();
        }

        /// <summary>
        /// C# class library header Webapi example
        /// </summary>
        /// <param name="strSoftwareName">Software Abbreviation</param>
        /// <param name="strClassName">Class Name</param>
        /// <returns></returns>
        public static string CSharpClassFileWebApiExampleStr(string strSoftwareName, string strClassName)
        {
            // A null, empty or whitespace-only name falls back to DravoTor.
            string str = strSoftwareName;
            if (string.IsNullOrWhiteSpace(str))
            {
                str = "DravoTor";
            }
            StringBuilder strbuilder = new StringBuilder();

            strbuilder.Append("//****************************************************************************************************************\r\n");
            strbuilder.Append("// 功能描述(Description)  : " + str + " 软件接口上传          \r\n");
            // The first banner describes the upload endpoint as a JSON POST.
            strbuilder.Append("// WebAPI                 : Method = \"Post\"     Content-type = \"application/json\"          \r\n");
            strbuilder.Append("// 作者(Author)           : 示例电子有限公司 www.vendor.example｜+86-000-0000 0000       \r\n");
            // DateTime.Now is read on each call, so two runs over identical input produce
            // different text.
            strbuilder.Append("// 日期(Create Date)      : " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "     \r\n");
            strbuilder.Append("//****************************************************************************************************************\r\n");
            strbuilder.Append("\r\n");

            strbuilder.Append("//****************************************************************************************************************\r\n");
            strbuilder.Append("// 功能描述(Description)  : 解析Json字符串示例          \r\n");
            // The sample call names the class inside TestCase, the namespace
            // CSharpClassFileHeadStr opens, so the snippet matches the generated class.
            strbuilder.Append("// 代码(Code)             : var listData = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TestCase." + strClassName + ">>(strJson);\r\n");
            strbuilder.Append("// 参数(param)            : name = \"strJson\"    type = \"string\"                               \r\n");
            strbuilder.Append("// 返回值(returns)        : name = \"listData\"   type = \"List<TestCase." + strClassName + ">\"        \r\n");
            strbuilder.Append("// 作者(Author)           : 示例电子有限公司 www.vendor.example｜+86-000-0000 0000        \r\n");
            strbuilder.Append("// 日期(Create Date)      : " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "     \r\n");
            strbuilder.Append("//****************************************************************************************************************\r\n");
            strbuilder.Append("\r\n");
            strbuilder.Append("\r\n");
            return strbuilder.ToString();
        }

        /// <summary>
        /// Create XmlEnum List
        /// </summary>
        /// <param name="enumType">Enumeration Type</param>
        /// <param name="remark">comment</param>
        /// <param name="indent"> Indent string</param>
        public static string CreateXmlEnumValRemark(Type enumType, string remark = null, string indent = null)
        {
            // Produces an XML comment block for an enum: a summary, then a remarks section with
            // one para line per member.
            var strbuilder = new StringBuilder();

            // The default indent of eight spaces puts the block at property level inside a class.
            indent = indent ?? "".PadLeft(2 * 4);
            // An explicit remark, even an empty string, is used as given; only null falls back to
            // the enum's Description attribute and then to Example.
            if (remark == null)
            {
                var attrComment = enumType.GetCustomAttribute(typeof(DescriptionAttribute), false) as DescriptionAttribute;
                if (attrComment != null)
                {
                    remark = attrComment.Description;
                }
                else
                {
                    remark = "Example";
                }
            }

            // Unlike the other builders, this one ends lines with Environment.NewLine instead of a
            // literal CRLF.
            strbuilder.Append(indent + "/// <summary> " + Environment.NewLine);
            strbuilder.Append(indent + "/// " + remark + "  " + Environment.NewLine);
            strbuilder.Append(indent + "/// </summary>" + Environment.NewLine);
            strbuilder.Append(indent + "/// <remarks>" + Environment.NewLine);
            try
            {
                // The public static fields of an enum are exactly its members; the instance field
                // holding the underlying value is excluded by the Static flag.
                var arrFlagItem = enumType.GetFields(BindingFlags.Static | BindingFlags.Public);
                foreach (var itemFlag in arrFlagItem)
                {
                    // Enum members are static, so GetValue(null) returns the boxed member value.
                    var oItem = itemFlag.GetValue(null);
                    var attr = itemFlag.GetCustomAttribute(typeof(DescriptionAttribute), false);
                    // The two line formats differ: without Description a member reads Name =
                    // number, e.g. Open = 1; with one it reads number = description, e.g. 1 =
                    // Opened.
                    if (attr == null)
                    {
                        // Unboxing to int only succeeds when the enum's underlying type is int;
                        // otherwise it throws, the catch logs it, and the lines already written
                        // stay.
                        strbuilder.Append(string.Format("{0}/// <para>{1} = {2}</para>{3}", indent, oItem, (int)oItem, Environment.NewLine));
                    }
                    else
                    {
                        var strDescrip = ((attr as DescriptionAttribute)).Description;
                        strbuilder.Append(string.Format("{0}/// <para>{1} = {2}</para>{3}", indent, (int)oItem, strDescrip, Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CreateXmlEnumValRemark发生异常:" + ex);
            }

            // Appended outside the try, so the remarks section is closed even after a failure.
            strbuilder.Append(indent + "/// </remarks>" + Environment.NewLine);
            return strbuilder.ToString();
        }

        /// <summary>
        /// Opens the generated file with using directives and the start of the TestCase namespace,
        /// whose brace CSharpFileTail(false) later closes.
        /// </summary>
        public static string CSharpClassFileHeadStr()
        {
            StringBuilder strbuilder = new StringBuilder();
            strbuilder.Append("using System;\r\n");
            strbuilder.Append("using System.Collections.Generic;\r\n");
            strbuilder.Append("\r\n");
            strbuilder.Append("namespace TestCase\r\n");
            strbuilder.Append("{\r\n");
            return strbuilder.ToString();
        }

        /// <summary>
        /// Create a header comment for a C# class file
        /// </summary>
        /// <param name="strClassName">Class Name</param>
        /// <param name="strComment">Comment</param>
        /// <returns>Generated header comment string</returns>
        public static string CSharpClassHeadStr(string strClassName, string strComment)
        {
            // Four spaces: the class sits one level inside the namespace.
            string strIndent = "".PadLeft(4);
            StringBuilder strbuilder = new StringBuilder("");
            strbuilder.Append(strIndent + "/// <summary>\r\n");
            strbuilder.Append(strIndent + "/// " + strComment + "\r\n");
            strbuilder.Append(strIndent + "/// </summary>\r\n");
            // The class brace is left open; CSharpFileTail() closes it after the properties are
            // appended.
            strbuilder.Append(strIndent + "public class " + strClassName + "\r\n");
            strbuilder.Append(strIndent + "{\r\n");
            return strbuilder.ToString();
        }

        /// <summary>
        /// Emits a complete class including its closing brace; each tuple supplies type, property
        /// name and summary text, in that order. A null or empty list yields no class at all.
        /// </summary>
        public static string CreateCSharpChildClassStr(string strClassName, List<Tuple<string, string, string>> listAttribute)
        {
            if (listAttribute == null || listAttribute.Count <= 0)
            {
                return string.Empty;
            }
            StringBuilder build = new StringBuilder();
            string strIndentCur = "".PadLeft(4);
            string strIndentAttr = "".PadLeft(8);
            build.Append(strIndentCur + "public class " + strClassName + "\r\n");
            build.Append(strIndentCur + "{\r\n");
            foreach (var item in listAttribute)
            {
                // A blank or whitespace summary drops the comment block but still writes the
                // property.
                if (!string.IsNullOrWhiteSpace( item.Item3))
                {
                    build.Append(strIndentAttr + "/// <summary>\r\n");
                    build.Append(strIndentAttr + "/// " + item.Item3 + "\r\n");
                    build.Append(strIndentAttr + "/// </summary>\r\n"); 
                }
                build.Append(strIndentAttr + "public " + item.Item1 + " " + item.Item2 + " ");
                build.Append(" { get; set; }\r\n");
                build.Append("\r\n");
            }
            build.Append(strIndentCur + "}\r\n");
            return build.ToString();
        }

        /// <summary>
        /// Closes one brace level: by default the class, indented four spaces; with false the
        /// namespace, at column zero. Callers must call the class form first.
        /// </summary>
        public static string CSharpFileTail(bool bClass = true)
        {
            if (bClass)
            {
                StringBuilder Temp = new StringBuilder("".PadLeft(4));
                Temp.Append("}\r\n");
                return Temp.ToString();
            }
            else
            {
                return "}\r\n";
            }
        }

        /// <summary>
        /// Static properties over backing fields; assigning one replaces the array for every user
        /// of this class in the process.
        /// </summary>
        public static StepSet[] DefaultStepSetPrimaryKey { get => _defaultStepSetPrimaryKey; set => _defaultStepSetPrimaryKey = value; }
        public static StepSet[] DefaultStepSet { get => _defaultStepSet; set => _defaultStepSet = value; }

        /// <summary>
        /// Maps a StepSet member to its display label, mostly from localized resources; a member
        /// with no case returns an empty string, which then shows up as an empty summary line in
        /// generated files.
        /// </summary>
        public static string Text(StepSet t)
        {
            string str = string.Empty;
            switch (t)
            {
                case StepSet.Chl:
                    str = Resource.devUnitChll;
                    break;
                case StepSet.Barcode:
                    str = Resource.CellBarCode;
                    break;
                case StepSet.Index:
                    str = Resource.stepID;
                    break;
                case StepSet.Name:
                    str = Resource.stepName;
                    break;
                case StepSet.Time:
                    str = Resource.stepTime;
                    break;
                case StepSet.Vol:
                    str = Resource.volt;
                    break;
                case StepSet.Rate:
                    str = Resource.ratio;
                    break;
                case StepSet.Curr:
                    str = Resource.curr;
                    break;
                case StepSet.CutoffRate:
                    str = Resource.cutoffRatio;
                    break;
                case StepSet.CutoffCurr:
                    str = Resource.cutoffCurr;
                    break;
                case StepSet.Eng:
                    str = Resource.eng;
                    break;
                case StepSet.DV:
                    // A few labels are fixed text and do not change with the resource language.
                    str = "-ΔV";
                    break;
                case StepSet.Pow:
                    str = Resource.pow;
                    break;
                case StepSet.IR:
                    str = Resource.load;
                    break;
                case StepSet.Cap:
                    str = Resource.cutoffCap;
                    break;
                case StepSet.record:
                    str = Resource.record;
                    break;
                case StepSet.AuxRecord:
                    str = Resource.auxRecord;
                    break;
                case StepSet.MaxVi:
                    str = "Max Vi";
                    break;
                case StepSet.MinVi:
                    str = "Min Vi";
                    break;
                case StepSet.MaxTi:
                    str = "Max Ti";
                    break;
                case StepSet.MinTi:
                    str = "Min Ti";
                    break;
                case StepSet.record1:
                    // Numbered variants reuse one resource and append a digit, e.g. record2 yields
                    // the subRecord text followed by 2.
                    str = Resource.subRecord + "1";
                    break;
                case StepSet.record2:
                    str = Resource.subRecord + "2";
                    break;
                case StepSet.StartTime:
                    str = Resource.Teststarttime;
                    break;
                case StepSet.EndTime:
                    str = Resource.Testendtime;
                    break;
                case StepSet.Remark:
                    str = Resource.remark;
                    break;
                case StepSet.SN:
                    str = Resource.batterySn;
                    break;
                case StepSet.Creator:
                    str = Resource.creator;
                    break;
                case StepSet.BatteryMass:
                    str = Resource.batteryMas;
                    break;
                case StepSet.CutoffVolt:
                    str = Resource.cutoffVolt;
                    break;
                case StepSet.CycleStart:
                    str = Resource.startStep;
                    break;
                case StepSet.CycleNum:
                    str = Resource.cycleCount;
                    break;
                case StepSet.UploadTime:
                    str = Resource.UploadTime;
                    break;
                case StepSet.AutoParam:
                    str = Resource.customSet;
                    break;
                case StepSet.AutoParam2:
                    // Same pattern: the second custom setting is the customSet text with 2
                    // appended.
                    str = Resource.customSet + "2";
                    break;
                case StepSet.DevRemark:
                    str = Resource.DevRemarkName;
                    break;
                case StepSet.Supplier:
                    str = Resource.Supplier;
                    break;
                case StepSet.DevId:
                    str = Resource.devID;
                    break;
                case StepSet.UnitID:
                    str = Resource.unitID;
                    break;
                case StepSet.Channel_Code:
                    str = Resource.chlID;
                    break;
                case StepSet.Test_ID:
                    str = Resource.testID;
                    break;
                case StepSet.VoltH:
                    str = Resource.VoltH;
                    break;
                case StepSet.VoltL:
                    str = Resource.VoltL;
                    break;
                case StepSet.CurrH:
                    str = Resource.currH;
                    break;
                case StepSet.CurrL:
                    str = Resource.currL;
                    break;
                case StepSet.AuxTempH:
                    str = Resource.auxTempH;
                    break;
                case StepSet.AuxTempL:
                    str = Resource.auxTempL;
                    break;
                case StepSet.prtCapH:
                    str = Resource.capH;
                    break;
                case StepSet.PC_Name:
                    str = Resource.ComputerName;
                    break;
                case StepSet.data_no:
                    str = Resource.seqID;
                    break;
                case StepSet.StepRemark:
                    str = Resource.StepRemark;
                    break;
                // Unlisted members keep the empty default.
                default:
                    break;
            }
            return str;
        }
    }
}
