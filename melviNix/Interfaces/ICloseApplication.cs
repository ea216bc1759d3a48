namespace melviNix.Interfaces
{
    public interface ICloseApplication
    {
        /// <summary>
        /// The clock in milliseconds.
        /// </summary>
        long Intervalo();
    }
}
