// Stand-in for the phone's screen capture (Plugin.Screenshot), which the package registry does not serve.
// There is no screen here, so each capture saves a small blank PNG into the user's pictures folder.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Plugin.Screenshot
{
    public class CrossScreenshot
    {
        // A 1x1 white PNG.
        static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC");

        public static CrossScreenshot Current { get; } = new CrossScreenshot();

        /// <summary>Saves a new image file into the gallery and returns its full path.</summary>
        public Task<string> CaptureAndSaveAsync()
        {
            string gallery = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures, Environment.SpecialFolderOption.DoNotVerify);
            Directory.CreateDirectory(gallery);
            string path = Path.Combine(gallery, "Screenshot_" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(path, BlankPng);
            return Task.FromResult(path);
        }
    }
}
