namespace VesyWebServerNamespace
{
    /// <summary>
    /// Data type of a catalog column.
    /// </summary>
    public enum VesyFieldDataType
    {
        Text,
        Number,
        Number3,
        Date,
        Time,
        File_Photo,
        File_Graphic
    }
}
