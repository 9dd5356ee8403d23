/*
 * Plays a named sound file stored in the app's assets. The MediaPlayer reads the slice of the
 * package that the asset descriptor points at.
 */
using Android.Content.Res;
using Android.Media;
using EvnoTro.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(AudioAndroid))]
namespace EvnoTro.Droid
{
    /// <summary>
    /// Plays a sound from the app's assets ("error.mp3", "success.mp3").
    /// </summary>
    public class AudioAndroid : IAudio
    {
        public void PlayAudioFile(string fileName)
        {
            AssetFileDescriptor fd = global::Android.App.Application.Context.Assets.OpenFd(fileName);
            MediaPlayer player = new MediaPlayer();
            // The offset and length select just this asset inside the package file that the
            // descriptor opens.
            player.SetDataSource(fd.FileDescriptor, fd.StartOffset, fd.Length);
            player.Prepare();
            player.Start();
        }
    }
}
