namespace melviNix.Interfaces
{
    public interface IEstaInstalada
    {
        bool IsAppInstalled(string packageName);
    }
}
