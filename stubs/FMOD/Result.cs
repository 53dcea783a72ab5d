// Plain stand-in for the FMOD Studio legacy (1.x) plug-in, written for this project (not the plug-in's code):
// the result code of the low-level calls.
namespace FMOD
{
    public enum RESULT
    {
        OK,
        ERR_INVALID_HANDLE,
        ERR_EVENT_NOTFOUND,
    }
}
