// Stand-in for the phone features of Xamarin.Essentials, whose served netstandard build only
// throws: the version is the running program's, and clipboard, speech and sharing write one
// line saying what the phone does with the text.
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static Version Version => Assembly.GetEntryAssembly().GetName().Version;
    }

    public static class Clipboard
    {
        public static Task SetTextAsync(string text)
        {
            Console.WriteLine("clipboard: " + text);
            return Task.CompletedTask;
        }
    }

    public static class TextToSpeech
    {
        public static Task SpeakAsync(string text)
        {
            Console.WriteLine("speak: " + text);
            return Task.CompletedTask;
        }
    }

    public class ShareTextRequest
    {
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            Console.WriteLine("share (" + request.Title + "): " + request.Text);
            return Task.CompletedTask;
        }
    }
}
