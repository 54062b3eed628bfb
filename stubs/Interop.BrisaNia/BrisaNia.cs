// Stand-in for the course-ware player control's COM interop (Interop.BrisaNia), which cannot be
// had here: only the members that AxInterop.BrisaNia calls.
using System.Runtime.InteropServices;

namespace BrisaNia
{
    [Guid("0e8b3c6a-4f0d-4d55-9b7e-5c1f0c2a8e11")]
    public interface Ilrflashplay
    {
        bool AutoSize { get; set; }
        bool Enabled { get; set; }
        bool Valid { get; set; }
        string FlashMovieFile { set; }
        string playpars { set; }
        string StudentNO { set; }
        string CardNO { set; }
        string CWID { set; }
        string marks { set; }
        string Markss { get; }
        void StartPlay();
        void CallFlashFunction(string parval);
    }

    [Guid("5a2f7d94-1c3e-4b8a-a6d2-3e9f4b7c0d25")]
    public interface _IlrflashplayEvents
    {
        void OnFlashCallData(string commands, string farg, string encode);
        void OnChangeFlashState(int statevalue);
    }
}
