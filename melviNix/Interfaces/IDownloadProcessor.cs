using Xamarin.Forms;

namespace melviNix.Interfaces
{
    public interface IDownloadProcessor
    {
        string DownloadFromUrl(Page page, string url);

        void OpenUri(string path);
    }
}
