using System;
using System.Linq;
using System.Windows.Data;

namespace Sage.PL.App.Interfaces.DynamicDataAccess
{
    /// <summary>
    /// Info kolumny ekraonowej:
    /// <para> Grid stanie dla DynamicColumns naprodukuje kolumny odpowiadające FieldName, FiledType</para>
    /// <para> Opcjonalnie może uwzględnić również ContentConverter</para>
    /// </summary>
    public class ColumnDescription : IColumnDynamicPropertyData, IDynamicPropertyData
    {
        public string FieldName { get; set; }
        public Type FieldType { get; set; }

        /// <summary>
        /// Nagłówek kolumny, domyślnie FildName, ale może być tłumaczenie 
        /// </summary>
        public string HeaderText { get; set; }

        public IValueConverter ContentConverter { get; set; }
        public IValueConverter HeaderConverter { get; set; }

        /// <summary>
        /// Default Ctor
        /// </summary>
        public ColumnDescription()
        {
            // Defaults a serializer keeps when the attributes are absent: visible, unsorted,
            // ascending, shown in the column chooser.
            IsVisible = true;
            SortIndex = null;
            SortDesc = false;
            UseTextFilterMode = false;
            ShowInColumnChooser = true;
        }

        [System.Xml.Serialization.XmlArrayItem("ColumnDecoration")]
        public GridDecorationDTO[] ColumnDecorations { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// Wartość sugerowana, WPF decyduje o szerokości
        /// </summary>
        public bool FixedWidth { get; set; }

        /// <summary>
        /// Wartość sugerowana, WPF decyduje o stałym umieszczeniu kolumny(opcjonalne left, right)
        /// </summary>
        public bool FixedColumn { get; set; }

        /// <summary>
        /// Szerokość bezwględna kolumny
        /// </summary>
        public double? Width { get; set; }
        public bool? IncludeInSerachPanel { get; set; }


        /// <summary>
        /// Wyrównanie w kolumnie, używane tylko w kolumnach stringowych (i datetime)
        /// </summary>
        public string HorizontalAlignment { get; set; }

        /// <summary>
        /// indeks sortowania kolumny
        /// </summary>
        public int? SortIndex { get; set; }

        /// <summary>
        ///  Czy sortowanie kolumny jest rosnąco (false) czy malejąco (true)
        /// </summary>
        public bool SortDesc { get; set; }

        /// <summary>
        /// Format wyświetlania, zależny od typu FieldName (daty, liczby etc)
        /// </summary>
        public string FormatString { get; set; }

        /// <summary>
        /// Używaj filtracji z opcjami Contains, StartsWith etc
        /// </summary>
        public bool UseTextFilterMode { get; set; }

        /// <summary>
        /// Szablon zawartości kolumny
        /// </summary>
        public string ColumnCellTemplate { get; set; }

        /// <summary>
        /// podpowiedź nagłówka kolumnu
        /// </summary>
        public string HeaderTooltip { get; set; }

        /// <summary>
        /// Alternatywna nazwa kolumny do sortowwania
        /// </summary>
        public string SortFieldName { get; set; }

        /// <summary>
        /// Dostępna w chooser columns
        /// </summary>
        public bool ShowInColumnChooser { get; set; }
    }

    public class ColumnDescriptionDTO : ColumnDescription
    {
        /// <summary>
        /// Written without version, culture or key, so saved layouts still load after assemblies
        /// are versioned. Example: for int? the result is "System.Nullable`1[[System.Int32,
        /// mscorlib]], mscorlib".
        /// </summary>
        public string FieldTypeName
        {
            get { return GetVersionlessAssemblyQualifiedNameOfType(FieldType); }
            set { FieldType = GetTypeOfString(value); }
        }

        public string ContentConverterName
        {
            get { return (ContentConverter == null) ? null : GetVersionlessAssemblyQualifiedName(ContentConverter); }
            // Type.GetType returns null for a type it cannot resolve, and Activator.CreateInstance
            // then throws; a converter needs a public parameterless constructor.
            set { ContentConverter = (string.IsNullOrEmpty(value)) ? null : (IValueConverter)Activator.CreateInstance(Type.GetType(value)); }
        }

        public string HeaderConverterName
        {
            get { return (HeaderConverter == null) ? null : GetVersionlessAssemblyQualifiedName(HeaderConverter); }
            set { HeaderConverter = (string.IsNullOrEmpty(value)) ? null : (IValueConverter)Activator.CreateInstance(Type.GetType(value)); }
        }

        private string GetVersionlessAssemblyQualifiedNameOfType(Type type)
        {
            if (type == null)
                return null;

            // The arguments are written recursively in brackets, the same shape as the form
            // Type.GetType accepts, so the value round-trips.
            if (type.IsGenericType)
            {
                var generics = type.GetGenericArguments();
                string genericsStr = string.Join(", ", generics.Select(k => $"[{GetVersionlessAssemblyQualifiedNameOfType(k)}]"));

                return $"{type.Namespace}.{type.Name}[{genericsStr}], {type.Assembly.GetName().Name}";
            }
            else
                return $"{type.FullName}, {type.Assembly.GetName().Name}";
        }

        private string GetVersionlessAssemblyQualifiedName(object obj)
        {
            if (obj == null)
                return null;

            return $"{obj.GetType().FullName}, {obj.GetType().Assembly.GetName().Name}";
        }

        /// <summary>
        /// Names such as "Int32" or "DateTime" are resolved as System.Int32 and System.DateTime.
        /// The list also holds "Empty" and "DBNull".
        /// </summary>
        static public string[] BaseTypeNames = Enum.GetNames(typeof(TypeCode));

        static public System.Collections.Generic.Dictionary<string, Type> TypeAliasToFullNameDictionay =
            new System.Collections.Generic.Dictionary<string, Type>()
            {
                    { "bool", typeof(bool)},
                    { "byte", typeof(byte)},
                    { "sbyte", typeof(sbyte)},
                    { "char", typeof(char)},
                    { "decimal", typeof(decimal)},
                    { "double", typeof(double)},
                    { "float", typeof(float)},
                    { "int", typeof(int)},
                    { "uint", typeof(uint)},
                    { "long", typeof(long)},
                    { "ulong", typeof(ulong)},
                    { "object", typeof(object)},
                    { "short", typeof(short)},
                    { "ushort", typeof(ushort)},
                    { "string", typeof(string)},
                    { "bool?", typeof(bool?)},
                    { "byte?", typeof(byte?)},
                    { "sbyte?", typeof(sbyte?)},
                    { "char?", typeof(char?)},
                    { "decimal?", typeof(decimal?)},
                    { "double?", typeof(double?)},
                    { "float?", typeof(float?)},
                    { "int?", typeof(int?)},
                    { "uint?", typeof(uint?)},
                    { "long?", typeof(long?)},
                    { "ulong?", typeof(ulong?)},
                    {"short?",typeof(short?)},
                    {"ushort?",typeof(ushort?)},
            };

        /// <summary>
        /// Konwersja string --> Type, dla przypadków problematycznych zwraca null
        /// </summary>
        private Type GetTypeOfString(string typeName)
        {
            Type type = null;
            try
            {
                if (TypeAliasToFullNameDictionay.ContainsKey(typeName))
                    type = TypeAliasToFullNameDictionay[typeName];
                else if (BaseTypeNames.Any(tc => tc == typeName))
                    type = Type.GetType($"System.{typeName}");
                else if (typeName.Contains("?"))
                {
                    // For "Guid?" this strips the "?" and resolves "Guid"; an unqualified name may
                    // not resolve and then leads to null. Reference types are returned unwrapped.
                    var type1 = Type.GetType(typeName.Replace("?", ""));
                    type = type1.IsValueType ? typeof(Nullable<>).MakeGenericType(new[] { type1 }) : type1;
                }
                else
                    type = Type.GetType(typeName);
            }
            catch { }
            return type;
        }
    }

    /// <summary>
    /// Class for endinc decoration
    /// </summary>
    [Serializable]
    public class GridDescriptionDTO
    {
        public string TableName { get; set; }

        ///<summary>
        ///Używać tableName w poleceniu SELECT zamiast TableName
        /// </summary>
        public string AlternateTableName { get; set; }

        /// <summary>
        /// wymagane w powiązaniu z AlternateTableName - specyfika baz SQL Server
        /// </summary>
        public string ShemaName { get; set; }

        ///<summary>
        ///Schematy kolumn
        /// </summary>
        public ColumnDescriptionDTO[] ColumnDescriptions { get; set; }

        [System.Xml.Serialization.XmlArrayItem("RowDecoration")]
        public GridDecorationDTO[] RowDecorations { get; set; }
    }

    /// <summary>
    /// Decoration Tabele, Kategoria, Kolumny, Wg. wartości wskazanej kolumny.
    /// </summary>
    public class GridDecorationDTO
    {
        [System.Xml.Serialization.XmlAttribute]
        public string DecorationType { get; set; }

        ///<summary>
        ///Data Validation Rule ID, conditional logic for a cell that is given below
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Rule { get; set; }
        
        /// <summary>
        /// Wskazanie czym kolorujemy; Text ~ litery, Background ~ komórki, Border ~obrys
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Color { get; set; }

        /// <summary>
        /// Nazwa parametru grupowania
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string GroupPropertyName { get; set; }
    }
}
