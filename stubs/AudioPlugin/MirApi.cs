// Stand-in for the native MIR analyser's API (Daldalin audio plugin), written for this project: the version of the
// MIR data files it writes, the newest MirData reads (10 and up store curves as 16-bit samples).
namespace Daldalin.Audio
{
    public class MirApi
    {
        public static int GetCurVersion()
        {
            // Selectable's image stands on its own here; Unity's returns the target graphic as an
            // Image.
            return 10;
        }
    }
}
