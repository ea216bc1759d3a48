// Stand-in for the Java types of the Xamarin.Android binding the head uses: the system clock, a
// file path and the base of Android's exceptions.
using System;

namespace Java.Lang
{
    public class Exception : System.Exception
    {
        public Exception(string message)
            : base(message)
        {
        }
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}

namespace Java.IO
{
    public class File
    {
        public File(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public string AbsolutePath
        {
            get { return System.IO.Path.GetFullPath(Path); }
        }
    }
}
