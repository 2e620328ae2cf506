/*
 * Holds process-wide settings and field catalogues for the web server, plus two small adapters.
 * Globals works out directory and config-file paths once, when the type is initialized, from the
 * location of the executing assembly. It also keeps shared configuration objects in public static
 * fields. CreateField builds VesyField descriptors, and the two catalogue methods use it to list
 * the columns of the events and registration tables. Each entry gives a display title, a data type
 * and whether the field shows in the table, card and filter views. HttpLogger forwards ILogger
 * calls to Logger.Debug.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using Resulthelper;
using ScalesDbAccess;
using VesyWebServerNamespace.Configuration;

namespace VesyWebServerNamespace
{
    /// <summary>
    /// Wraps a Comparison&lt;T&gt; delegate so that it can be passed wherever an IComparer&lt;T&gt;
    /// object is required, such as to sorting methods that take a comparer.
    /// </summary>
    public class ComparisonComparer<T> :
    IComparer<T>
    {
        /// <summary>
        /// Stored as given; a null delegate is accepted here and fails with a
        /// NullReferenceException only when Compare is invoked.
        /// </summary>
        private readonly Comparison<T> comparison;

        public ComparisonComparer(Comparison<T> comparison)
        {
            this.comparison = comparison;
        }

        /// <summary>
        /// Explicit implementation, so Compare can be reached only through an IComparer&lt;T&gt;
        /// reference; the sign of the result is whatever the delegate returns.
        /// </summary>
        int IComparer<T>.Compare(T x, T y)
        {
            return comparison(x, y);
        }
    }

    /// <summary>
    /// Static field initializers run in textual order, so each path field must stay below the
    /// fields it is built from. Moving applicationRoot above executablePath, for example, would
    /// hand FileInfo a null path and make type initialization fail.
    /// </summary>
    public static class Globals
	{
        /// <summary>
        /// These are public, non-readonly fields shared across the process, so any code can replace
        /// the instances. Each is created once, when Globals is first used.
        /// </summary>
        public static ProxyConfig cfg = new ProxyConfig();
        public static ProxyConfig_EventFields cfg_EventFields = new ProxyConfig_EventFields();
        public static ProxyConfig_RegFields cfg_RegFields = new ProxyConfig_RegFields();

        public static string jQueryPath = "../Scripts/jquery-1.11.1.min.js";
        public static string jQueryUIJsPath = "//ajax.googleapis.com/ajax/libs/jqueryui/1.10.4/jquery-ui.min.js";
        public static string jQueryUICssPath = "//ajax.googleapis.com/ajax/libs/jqueryui/1.10.4/themes/smoothness/jquery-ui.css";

        /// <summary>
        /// Location is the full file path of the assembly that contains Globals; every directory
        /// below is derived from it.
        /// </summary>
        private static string executablePath = Assembly.GetExecutingAssembly().Location;
        public static string ExecutablePath { get { return executablePath; } }

        /// <summary>
        /// Directory of the assembly file with any trailing slash or backslash trimmed, so that
        /// each suffix below adds exactly one separator.
        /// </summary>
        private static string applicationRoot = new FileInfo(executablePath).Directory.FullName.TrimEnd('\\', '/');
        public static string ApplicationRoot { get { return applicationRoot; } }

        private static string applicationDirectoryBase = applicationRoot + "/";
        public static string ApplicationDirectoryBase { get { return applicationDirectoryBase; } }

        private static string htmlDirectoryBase = applicationRoot + "/Html/";
        public static string HtmlDirectoryBase { get { return htmlDirectoryBase; } }

        private static string thumbsDirectoryBase = applicationRoot + "/Thumbs/";
        public static string ThumbsDirectoryBase { get { return thumbsDirectoryBase; } }

        private static string ptzProfilesDirectoryBase = applicationRoot + "/PTZProfiles/";
        public static string PTZProfilesDirectoryBase { get { return ptzProfilesDirectoryBase; } }

        /// <summary>
        /// Config files sit one level above the application directory. With the assembly in
        /// C:\App\bin, this gives C:\App\bin/\..\Config.cfg, which Windows resolves to
        /// C:\App\Config.cfg. The mixed separators are kept as written.
        /// </summary>
        private static string configFilePath = applicationDirectoryBase +"\\..\\Config.cfg";
        public static string ConfigFilePath { get { return configFilePath; } }
        private static string configFilePath_EventFields = applicationDirectoryBase + "\\..\\Config_EventFields.cfg";
        public static string ConfigFilePath_EventFields { get { return configFilePath_EventFields; } }
        private static string configFilePath_RegFields = applicationDirectoryBase + "\\..\\Config_RegFields.cfg";
        public static string ConfigFilePath_RegFields { get { return configFilePath_RegFields; } }

        private static string wwwDirectoryBase = applicationRoot + "/PagesHtml/";
        public static string WWWDirectoryBase { get { return wwwDirectoryBase; } }

        public static string Version = "1.5";

        /// <summary>
        /// Copies each argument onto the VesyField property of the same name. The three booleans
        /// choose, in order, whether the field appears in the table, in the card and in the filter.
        /// </summary>
        public static VesyField CreateField( string FieldName,string SelectFieldNameFull,string SelectFieldNameShort,
                                             string FieldTitle, VesyFieldDataType FieldDataType, 
                                             bool ShowInTable, bool ShowInCard, bool ShowInFilter)
            {
                return new VesyField()
                {
                    FieldName=FieldName,
                    SelectFieldNameFull=SelectFieldNameFull,
                    SelectFieldNameShort=SelectFieldNameShort,
                    FieldTitle=FieldTitle,
                    FieldDataType=FieldDataType,
                    ShowInTable=ShowInTable,
                    ShowInCard=ShowInCard,
                    ShowInFilter=ShowInFilter
                };

            }
        /// <summary>
        /// Builds a new list on every call, so a caller may reorder or change it without affecting
        /// other callers. Every entry passes the bare column name as all three name arguments. Only
        /// MARKA_TS and NOMER_TS are offered in the filter, while CODE, GRAPHIC_OSY and
        /// GRAPHIC_OSY_2 are hidden from every view.
        /// </summary>
        public static List<VesyField> Create_DB_EventsFields()
        {
            return new List<VesyField>()
            {
                CreateField("CODE","CODE","CODE","Код",VesyFieldDataType.Text,false,false,false),
                CreateField("DATE","DATE","DATE","Дата",VesyFieldDataType.Date,true,true,false),
                CreateField("TIME","TIME","TIME","Время",VesyFieldDataType.Time,true,true,false),
                CreateField("TYP_EVENT","TYP_EVENT","TYP_EVENT","Событие",VesyFieldDataType.Text,true,true,false),
                CreateField("TARA","TARA","TARA","Тара",VesyFieldDataType.Number,true,true,false),
                CreateField("BRUTTO","BRUTTO","BRUTTO","Брутто",VesyFieldDataType.Number,true,true,false),
                CreateField("NETTO","NETTO","NETTO","Нетто",VesyFieldDataType.Number,true,true,false),
                CreateField("DOC_NUMB","DOC_NUMB","DOC_NUMB","Номер документа",VesyFieldDataType.Text,false,true,false),
                CreateField("DOC_DATE","DOC_DATE","DOC_DATE","Дата документа",VesyFieldDataType.Text,false,true,false),
                CreateField("DOC_TARA","DOC_TARA","DOC_TARA","Тара (по документу)",VesyFieldDataType.Number,false,true,false),
                CreateField("DOC_BRUTTO","DOC_BRUTTO","DOC_BRUTTO","Брутто (по документу)",VesyFieldDataType.Number,false,true,false),
                CreateField("DOC_NETTO","DOC_NETTO","DOC_NETTO","Нетто (по док.)",VesyFieldDataType.Number,false,true,false),
                CreateField("OTKLON","OTKLON","OTKLON","Отклонение",VesyFieldDataType.Number,false,true,false),

                CreateField("DATE_TARA","DATE_TARA","DATE_TARA","Дата тарирования",VesyFieldDataType.Date,false,true,false),
                CreateField("TIME_TARA","TIME_TARA","TIME_TARA","Время тарирования",VesyFieldDataType.Time,false,true,false),
                CreateField("DATE_BRUTTO","DATE_BRUTTO","DATE_BRUTTO","Дата бруттирования",VesyFieldDataType.Date,false,true,false),
                CreateField("TIME_BRUTTO","TIME_BRUTTO","TIME_BRUTTO","Время бруттирования",VesyFieldDataType.Time,false,true,false),

                CreateField("SORNOST","SORNOST","SORNOST","Сорность",VesyFieldDataType.Number3,false,true,false),
                CreateField("VLAGNOST","VLAGNOST","VLAGNOST","Влажность",VesyFieldDataType.Number3,false,true,false),
                CreateField("PLOTNOST","PLOTNOST","PLOTNOST","Плотность",VesyFieldDataType.Number3,false,true,false),

                CreateField("TYP_BRUTTO_NAME","TYP_BRUTTO_NAME","TYP_BRUTTO_NAME","Тип Брутто",VesyFieldDataType.Text,true,true,false),
                CreateField("TYP_TARA_NAME","TYP_TARA_NAME","TYP_TARA_NAME","Тип Тары",VesyFieldDataType.Text,true,true,false),
                CreateField("MARKA_TS","MARKA_TS","MARKA_TS","Марка",VesyFieldDataType.Text,false,true,true),
                CreateField("NOMER_TS","NOMER_TS","NOMER_TS","Номер ТС",VesyFieldDataType.Text,true,true,true),
                CreateField("PHOTO","PHOTO","PHOTO","Фото первого взвешивания",VesyFieldDataType.File_Photo,false,true,false),
                CreateField("GRAPHIC_VES","GRAPHIC_VES","GRAPHIC_VES","График первого взвешивания",VesyFieldDataType.File_Graphic,false,true,false),
                CreateField("GRAPHIC_OSY","GRAPHIC_OSY","GRAPHIC_OSY","График оси первого взвешивания",VesyFieldDataType.File_Graphic,false,false,false),

                CreateField("PHOTO2","PHOTO2","PHOTO2","Фото второго взвешивания",VesyFieldDataType.File_Photo,false,true,false),
                CreateField("GRAPHIC_VES_2","GRAPHIC_VES_2","GRAPHIC_VES_2","График второго взвешивания",VesyFieldDataType.File_Graphic,false,true,false),
                CreateField("GRAPHIC_OSY_2","GRAPHIC_OSY_2","GRAPHIC_OSY_2","График оси второго взвешивания",VesyFieldDataType.File_Graphic,false,false,false),


            };
        }

        /// <summary>
        /// Also returns a fresh list on every call. Here SelectFieldNameFull is a table-qualified
        /// expression followed by its output alias, as in sp_reg.massa MASSA. SelectFieldNameShort
        /// is the same expression without the alias. DATE, TIME and USER are double-quoted so that
        /// SQL reads them as identifiers rather than keywords. EVENS_REG is the only field offered
        /// in the filter.
        /// </summary>
        public static List<VesyField> Create_DB_RegFields()
        {
            return new List<VesyField>()
            {
                 CreateField("CODE","sp_reg.code AS CODE","sp_reg.code","Код",VesyFieldDataType.Text,false,false,false),
                 CreateField("CODE_EVENTS_REG","SP_EVENTS_REG.code CODE_EVENTS_REG","SP_EVENTS_REG.code","Код события",VesyFieldDataType.Text,false,true,false),
                 CreateField("REG_DATE","sp_reg.\"DATE\" REG_DATE","sp_reg.\"DATE\"","Дата",VesyFieldDataType.Date,true,true,false),
                 CreateField("REG_TIME","sp_reg.\"TIME\" REG_TIME","sp_reg.\"TIME\"","Время",VesyFieldDataType.Time,true,true,false),
                 CreateField("TYPEVENS_REG","SP_TYPEVENTS_REG.name TYPEVENS_REG","SP_TYPEVENTS_REG.name","Тип события",VesyFieldDataType.Text,true,true,false),
                 CreateField("EVENS_REG","SP_EVENTS_REG.name EVENS_REG","SP_EVENTS_REG.name","Событие",VesyFieldDataType.Text,true,true,true),
                 CreateField("DATA_END","sp_reg.data_end DATA_END","sp_reg.data_end","Дата окончания",VesyFieldDataType.Date,false,true,false),
                 CreateField("TIME_END","sp_reg.time_end TIME_END","sp_reg.time_end","Время окончания",VesyFieldDataType.Time,false,true,false),

                 CreateField("COMMENTS","sp_reg.comments COMMENTS","sp_reg.comments","Комментарий",VesyFieldDataType.Text,false,true,false),
                 CreateField("MASSA","sp_reg.massa MASSA","sp_reg.massa","Вес",VesyFieldDataType.Number,true,true,false),
                 CreateField("USER_NAME","sp_reg.\"USER\" USER_NAME","sp_reg.\"USER\"","Пользователь",VesyFieldDataType.Text,true,true,false),
                 CreateField("VESYNAME","sp_reg.vesyname VESYNAME","sp_reg.vesyname","Весы",VesyFieldDataType.Text,false,true,false),
                 CreateField("COMP","sp_reg.comp COMP","sp_reg.comp","Имя компьютера",VesyFieldDataType.Text,false,true,false),
                 CreateField("CONNECTION","sp_reg.connection CONNECTION","sp_reg.connection","Соединение",VesyFieldDataType.Number,false,true,false),
                 CreateField("GRAPHIC_VES","sp_reg.graphic_ves GRAPHIC_VES","sp_reg.graphic_ves","График",VesyFieldDataType.File_Graphic,false,true,false),
                 CreateField("GRAPHIC_OSY","sp_reg.graphic_osy GRAPHIC_OSY","sp_reg.graphic_osy","График оси",VesyFieldDataType.File_Graphic,false,false,false),
                 CreateField("PHOTO","","","Фото",VesyFieldDataType.File_Photo,false,true,false),

            };

        }
    }


    /// <summary>
    /// Реализация интерфейса логгера
    /// </summary>
    class HttpLogger : ILogger
    {
        /// <summary>
        /// Forwards to Logger.Debug, so exceptions with their extra text are logged at debug level.
        /// The explicit implementation makes this callable only through an ILogger reference.
        /// </summary>
        void ILogger.Log(Exception ex, string additionalInformation)
        {
            Logger.Debug(ex, additionalInformation);
        }

        /// <summary>
        /// Plain messages take the same debug-level path as the exception overload.
        /// </summary>
        void ILogger.Log(string str)
        {
            Logger.Debug(str);
        }
    }
}
