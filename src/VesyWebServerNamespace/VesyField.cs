namespace VesyWebServerNamespace
{
    /// <summary>
    /// One column of a field catalog, as Globals.CreateField builds it.
    /// </summary>
    public class VesyField
    {
        public string FieldName { get; set; }
        public string SelectFieldNameFull { get; set; }
        public string SelectFieldNameShort { get; set; }
        public string FieldTitle { get; set; }
        public VesyFieldDataType FieldDataType { get; set; }
        public bool ShowInTable { get; set; }
        public bool ShowInCard { get; set; }
        public bool ShowInFilter { get; set; }
    }
}
