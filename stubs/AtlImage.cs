// Stand-in for ATL's CImage static support (the image library's start-up and its release at exit)
// and for the CString destructor as ResetElement; the image library is a renderer's, so its
// start-up only records that it is running.
internal unsafe partial class Module1
{
    internal static bool imageSupportStarted;
    internal static bool imageDefaultsSet;

    internal static void InitializeImageSupport()
    {
        imageSupportStarted = true;
    }

    internal static void InitializeImageDefaults()
    {
        imageDefaultsSet = true;
    }

    internal static void ReleaseStaticResources()
    {
        imageSupportStarted = false;
        imageDefaultsSet = false;
    }

    /// <summary>The CString destructor; the string code is DestroyElementString.</summary>
    internal static void ResetElement(ATL.ElementBase* element)
    {
        DestroyElementString(element);
    }
}
