namespace melviNix.Interfaces
{
    public interface IMessage
    {
        void ShortAlert(string message);
    }
}
