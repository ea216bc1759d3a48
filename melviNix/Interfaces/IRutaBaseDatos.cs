namespace melviNix.Interfaces
{
    /// <summary>
    /// The full path of a database file in the app's private folder.
    /// </summary>
    public interface IRutaBaseDatos
    {
        string GetRuta(string nombreArchivo);
    }
}
