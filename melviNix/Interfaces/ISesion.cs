namespace melviNix.Interfaces
{
    /// <summary>
    /// Ends the web session of the web views.
    /// </summary>
    public interface ISesion
    {
        void CerrarSesion();
    }
}
