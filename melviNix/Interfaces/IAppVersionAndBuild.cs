namespace melviNix.Interfaces
{
    public interface IAppVersionAndBuild
    {
        string GetVersionNumber();

        void OpenAppStore(string appId);
    }
}
